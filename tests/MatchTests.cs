/*
 * Exercises the match level through the shared base class. Most tests reach the match with the
 * toMatch commands, then set stored values with prefs commands and send result messages to reach
 * the pause, half-time and result states. The assertions read PlayerPrefs, Time.timeScale, the
 * loaded level name, and what Find, Picture, Text, Shirt and Playing report about named objects.
 * Every test starts from cleared prefs because the base constructor deletes them and restarts the
 * game. The tests run one at a time because they share static game state.
 */
using UnityEngine;
using Xunit;

public class MatchTests : GameTest
{
	[Fact]
	public void Ground_button_stores_its_level_pauses_the_music_and_loads_the_match()
	{
		Play("click abtn_QuickPlay", "wait 1", "click btn_play");
		AudioSource music = Find("Music").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);

		// Ground_3 is pressed rather than Ground_1, so a stored levelname of 3 shows that the
		// number comes from the button. The music handle taken before the press is reused to check
		// that the music paused.
		Play("click Ground_3");

		Assert.Equal(3, PlayerPrefs.GetInt("levelname"));
		Assert.False(music.isPlaying);
		Assert.Equal("Football_Match 2", Application.loadedLevelName);
	}

	[Fact]
	public void Each_side_shows_its_flag_country_and_uniform()
	{
		// These are set before any command so the match reads them. With the defaults 0 and 2, the
		// sides show Brazil and Italy, as the later tests expect.
		PlayerPrefs.SetInt("flag_player_no", 3);
		PlayerPrefs.SetInt("flag_oplayer_no", 5);

		Play(toMatch);

		Assert.Equal("flag Spain", Picture("flag_player"));
		Assert.Equal("Spain", Text("flag_player"));
		Assert.Equal("flag Argentina", Picture("flag_opponent"));
		Assert.Equal("Argentina", Text("flag_opponent"));
		Assert.Equal("uniform Spain", Shirt("team_player"));
		Assert.Equal("uniform Argentina", Shirt("team_opponent"));
	}

	[Fact]
	public void Pause_stops_time_only_while_the_game_is_not_over_and_resume_restarts_it()
	{
		Play(toMatch);
		// With is_game_over at 1 the pause button opens nothing. Resetting it to 0 lets the same
		// button open the window and stop time.
		Play("prefs is_game_over 1", "click btn_pause");
		Assert.Null(Find("pause_window"));

		Play("prefs is_game_over 0", "click btn_pause");
		Assert.NotNull(Find("pause_window"));
		Assert.Equal(0, Time.timeScale);
		Play("click btn_resume");

		Assert.Null(Find("pause_window"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Main_menu_button_shows_the_ad_wall_resumes_time_and_loads_the_menu_a_second_later()
	{
		Play(toMatch);
		Play("click btn_pause");
		// Output is captured after the pause so that only what the main menu press writes is
		// collected.
		var output = Output();

		// At half a second the ad wall line is written and time runs again, but the level is
		// unchanged. Only after a further half second, a full second from the click, does mainmenu
		// load.
		Play("click btn_mainmenu", "wait 0.5");

		Assert.Contains("ad wall", output.ToString());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Football_Match 2", Application.loadedLevelName);
		Play("wait 0.5");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}

	[Fact]
	public void Next_half_swaps_the_flags_not_the_uniforms_and_replay_starts_again()
	{
		Play(toMatch);
		// After the next half the flags swap, so the player shows Italy and the opponent Brazil,
		// while the player's uniform stays Brazil. A replay afterwards sets isHalfTime back to
		// False and returns Brazil to the player's flag.
		Play("click btn_pause", "click btn_next_half", "wait 1");

		Assert.Equal("True", PlayerPrefs.GetString("isHalfTime"));
		Assert.Equal(0, PlayerPrefs.GetInt("is_game_over"));
		Assert.Equal("flag Italy", Picture("flag_player"));
		Assert.Equal("Brazil", Text("flag_opponent"));
		Assert.Equal("uniform Brazil", Shirt("team_player"));
		Play("send result winner", "send result manage_window", "click btn_replay", "wait 1");

		Assert.Equal("False", PlayerPrefs.GetString("isHalfTime"));
		Assert.Equal("flag Brazil", Picture("flag_player"));
	}

	[Fact]
	public void A_quick_match_won_names_the_winner_plays_the_win_sound_and_offers_a_replay()
	{
		Play(toMatch);
		// With a 2 to 1 score the text has two spaces before Is Winer. A quick match offers
		// btn_replay but not btn_next.
		Play("prefs score_player 2", "prefs score_opponent 1", "send result winner", "send result manage_window");

		Assert.Equal("Brazil  Is Winer", Text("result_text"));
		Assert.True(Playing("win_sound"));
		Assert.Equal("flag Brazil", Picture("result_flag_player"));
		Assert.Equal("flag Italy", Picture("result_flag_opponent"));
		Assert.NotNull(Find("btn_replay"));
		Assert.Null(Find("btn_next"));
	}

	/// <summary>
	/// At 0 to 1 the opponent, Italy, is named with the lose sound. A 1 to 1 draw shows WithDraw !
	/// and plays the win sound.
	/// </summary>
	[Theory]
	[InlineData(0, 1, "Italy  Is Winer", "lose_sound")]
	[InlineData(1, 1, "WithDraw !", "win_sound")]
	public void A_loss_or_a_draw_is_told_with_its_sound(int player, int opponent, string text, string sound)
	{
		Play(toMatch);
		Play("prefs score_player " + player, "prefs score_opponent " + opponent, "send result winner", "send result manage_window");

		Assert.Equal(text, Text("result_text"));
		Assert.True(Playing(sound));
	}

	/// <summary>
	/// The opponent's score is never set, so it stays 0. A 1 to 0 win in round 2 moves to round 3
	/// and keeps the group. The same win in round 3 clears both values. A 0 to 0 result in round 0
	/// still advances to round 1, but in round 1 it clears both values.
	/// </summary>
	[Theory]
	[InlineData(1, 2, true, 3, 1)]
	[InlineData(1, 3, false, 0, 0)]
	[InlineData(0, 0, true, 1, 1)]
	[InlineData(0, 1, false, 0, 0)]
	public void A_tournament_goes_on_after_a_win_up_to_the_last_round_and_after_a_loss_only_in_the_first_else_starts_anew(int goals, int round, bool next, int roundAfter, int groupAfter)
	{
		Play(toMatch);
		// is_Quickmatch 0 makes this a tournament match, and is_tounament_team_set 1 marks that a
		// group is stored.
		Play("prefs is_Quickmatch 0", "prefs is_tounament_team_set 1", "prefs tounament_status " + round, "prefs score_player " + goals);

		Play("send result winner", "send result manage_window");

		Assert.Equal(next, Find("btn_next") != null);
		Assert.Equal(!next, Find("btn_replay") != null);
		Assert.Equal(roundAfter, PlayerPrefs.GetInt("tounament_status"));
		Assert.Equal(groupAfter, PlayerPrefs.GetInt("is_tounament_team_set"));
		Play(next ? "click btn_next" : "click btn_replay", "wait 1");
		Assert.Equal(next ? "tounament_2" : "tounament_1", Application.loadedLevelName);
	}

	[Fact]
	public void The_kick_off_object_is_destroyed_a_second_after_it_wakes_and_leaves_its_children()
	{
		// The kickoff object exists right after loading and is gone a second later, while
		// kickoff_ball can still be found.
		Play(toMatch);
		Assert.NotNull(Find("kickoff"));

		Play("wait 1");

		Assert.Null(Find("kickoff"));
		Assert.NotNull(Find("kickoff_ball"));
	}
}
