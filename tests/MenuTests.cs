/*
 * Checks the main menu the game opens on and the shop menu reached with toShop. The tests follow
 * how presses, hovers, keys and the platform change the stored prefs, the active objects, the
 * console output and the loaded level. Console output is captured with Output before the commands
 * under test. Setting Application.platform to Android decides whether click or touch works a
 * button.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void Start_loads_the_main_menu_and_stores_the_first_run_defaults()
	{
		// No command has run yet, so these values are the ones written on start from cleared
		// prefs.
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("flag_player_no"));
		Assert.Equal(2, PlayerPrefs.GetInt("flag_oplayer_no"));
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal(1, PlayerPrefs.GetInt("is_match_start"));
	}

	[Fact]
	public void Quick_match_shows_loading_a_second_later_hides_the_menu_and_loads_the_team_choice()
	{
		// loading is taken from GameObject.all rather than from Find. Both handles are kept so
		// that their activeSelf can be read after the menu is hidden.
		GameObject menu = Find("mainmenu"), loading = GameObject.all.Single(go => go.name == "loading");
		// At half a second the menu is still active. The hide and the level load come at the full
		// second.
		Play("click abtn_QuickPlay", "wait 0.5");
		Assert.True(menu.activeSelf);

		Play("wait 0.5");

		Assert.False(menu.activeSelf);
		Assert.True(loading.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("is_Quickmatch"));
		Assert.Equal("Quickplay", Application.loadedLevelName);
	}

	/// <summary>
	/// Each row is a command list separated by the | character. A stored is_tounament_team_set of 1
	/// sends the tournament button to tounament_2 instead of tounament_1. The three play window
	/// buttons lead to tounament_1 or the match level.
	/// </summary>
	[Theory]
	[InlineData("click abtn_tournament|wait 1", "tounament_1")]
	[InlineData("prefs is_tounament_team_set 1|click abtn_tournament|wait 1", "tounament_2")]
	[InlineData("click abtn_setting|wait 1", "setting")]
	[InlineData("click btn_new_tounament|wait 1", "shop_football")]
	[InlineData("click btn_new_tounament|wait 1|click btn_play|click btn_play_tounament", "tounament_1")]
	[InlineData("click btn_new_tounament|wait 1|click btn_play|click btn_quick_match", "Football_Match 2")]
	[InlineData("click btn_new_tounament|wait 1|click btn_play|click btn_qmatch", "Football_Match 2")]
	[InlineData("click abtn_QuickPlay|wait 1|click btn_back", "mainmenu")]
	public void Buttons_load_their_levels(string commands, string level)
	{
		Play(commands.Split('|'));

		Assert.Equal(level, Application.loadedLevelName);
	}

	[Fact]
	public void A_second_click_is_ignored_while_a_press_is_running_and_escape_quits()
	{
		// The help click arrives while the tournament press is still running, so the help window
		// never appears. Escape on the main menu then sets hasQuit.
		Play("click abtn_tournament", "click abtn_hellp");
		Assert.Null(Find("help"));

		Play("key escape");

		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void Hover_shows_the_selected_texture_and_plays_the_click_only_with_sound_on()
	{
		// Sound is switched off between the two hovers, so abtn_setting plays its click while
		// abtn_more stays silent.
		Play("send abtn_setting OnMouseEnter", "prefs sound 0", "send abtn_more OnMouseEnter");

		Assert.Equal("button selected", Picture("abtn_setting"));
		Assert.True(Playing("abtn_setting"));
		Assert.False(Playing("abtn_more"));
	}

	[Fact]
	public void Rating_and_more_games_open_the_store_pages_and_ad_free_does_nothing()
	{
		var output = Output();

		Play("click btn_rating", "click abtn_more", "click btn_adfree");

		// Across the three clicks exactly two open url lines for the store appear, and the level
		// stays mainmenu.
		Assert.Equal(2, Regex.Matches(output.ToString(), "open url: https://play.google.com/store/").Count);
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void Help_hides_the_menu_and_a_click_on_the_help_window_brings_it_back()
	{
		Play("click abtn_hellp");
		Assert.Null(Find("mainmenu"));
		Assert.NotNull(Find("help"));

		Play("click help");

		Assert.NotNull(Find("mainmenu"));
		Assert.Null(Find("help"));
	}

	[Fact]
	public void Escape_on_the_help_window_shows_the_menu_and_resets_the_button_press()
	{
		Play("click abtn_hellp");
		// is_btn_press is set by hand to show that escape clears it only after half a second, not
		// at once.
		mainmenu.is_btn_press = true;

		Play("key escape");

		Assert.NotNull(Find("mainmenu"));
		Assert.Null(Find("help"));
		Assert.True(mainmenu.is_btn_press);
		Play("wait 0.5");
		Assert.False(mainmenu.is_btn_press);
	}

	[Fact]
	public void Out_animations_play_on_the_five_buttons_only_for_quick_match_tournament_and_setting()
	{
		var output = Output();

		// Sending btn_animtions to the help button writes nothing. Sending it to abtn_setting
		// plays the out animations of all five menu buttons in this order.
		Play("send abtn_hellp btn_animtions");
		Assert.Empty(output.ToString());
		Play("send abtn_setting btn_animtions");

		Assert.Equal(new[] { "out_quickplay", "out_tournametn", "out_setting", "out_help", "out_more" },
			Regex.Matches(output.ToString(), @"plays (out_\w+)").Select(match => match.Groups[1].Value));
	}

	[Fact]
	public void Music_plays_with_sound_on_and_stops_when_the_setting_is_applied_with_sound_off()
	{
		Assert.True(Playing("Music"));

		// musiconoff is sent directly after sound is cleared, so the stop is checked without
		// pressing any button.
		Play("prefs sound 0", "send Music musiconoff");

		Assert.False(Playing("Music"));
	}

	[Fact]
	public void Sound_button_flips_the_sound_and_its_picture()
	{
		// Starting from the default sound of 1, each click switches the pref between 0 and 1 and
		// swaps the picture.
		Play("click btn_sound");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound off", Picture("btn_sound"));

		Play("click btn_sound");

		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound on", Picture("btn_sound"));
	}

	[Fact]
	public void On_android_a_touch_works_the_button_and_a_click_does_not()
	{
		// Under Android the click leaves sound at its default of 1, and only the touch changes it
		// to 0.
		Application.platform = RuntimePlatform.Android;

		Play("click btn_sound");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Play("touch btn_sound");

		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("sound off", Picture("btn_sound"));
	}

	[Fact]
	public void Shop_menu_play_shows_the_play_window_and_escape_quits()
	{
		Play(toShop);
		// Play replaces main_window with the play window. Escape here quits instead of going back.
		Play("click btn_play");
		Assert.Null(Find("main_window"));
		Assert.NotNull(Find("btn_play_tounament"));

		Play("key escape");

		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void Shop_shows_the_points_swaps_windows_and_escape_goes_back_to_the_main_window()
	{
		// A total_points of 25 shows on the environment button as : 25. Escape from the
		// environment window brings back the window holding btn_shop without quitting.
		PlayerPrefs.SetInt("total_points", 25);
		Play(toShop);
		Play("click btn_shop");
		Assert.Equal(": 25", Text("btn_environment"));

		Play("click btn_environment");
		Assert.Null(Find("shop_window"));
		Assert.NotNull(Find("environment_window"));
		Play("key escape");

		Assert.Null(Find("environment_window"));
		Assert.NotNull(Find("btn_shop"));
		Assert.False(Application.hasQuit);
	}
}
