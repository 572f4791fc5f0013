/*
 * Checks the setting level, where each Next or Back arrow changes one stored pref (times, mode or
 * sound) and the picture of its row. Times is held between 0 and 2, and Android escape returns to
 * the main menu.
 */
using UnityEngine;
using Xunit;

public class SettingTests : GameTest
{
	[Fact]
	public void Arrows_store_time_mode_and_sound_and_show_their_pictures()
	{
		Play("click abtn_setting", "wait 1", "click Times_next", "click Mode_next", "click Speaker_next");

		Assert.Equal(1, PlayerPrefs.GetInt("times"));
		Assert.Equal("time 5 min", Picture("Times"));
		Assert.Equal(1, PlayerPrefs.GetInt("mode"));
		Assert.Equal("mode normal", Picture("Mode"));
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.Equal("speaker off", Picture("Speaker"));
	}

	[Fact]
	public void Times_stay_within_the_pictures_at_both_ends()
	{
		// Back at times 0 stays at 0. Three Next clicks from 0 stop at 2, the last picture, time
		// 10 min.
		Play("click abtn_setting", "wait 1", "click Times_back");
		Assert.Equal(0, PlayerPrefs.GetInt("times"));

		Play("click Times_next", "click Times_next", "click Times_next");

		Assert.Equal(2, PlayerPrefs.GetInt("times"));
		Assert.Equal("time 10 min", Picture("Times"));
	}

	[Fact]
	public void Stored_sound_off_shows_the_speaker_off_and_back_switches_it_on()
	{
		// The stored times 2 and sound 0 are read when the level opens, so the pictures match them
		// before any click. Speaker_back from 0 gives 1.
		PlayerPrefs.SetInt("times", 2);
		Play("prefs sound 0", "click abtn_setting", "wait 1");
		Assert.Equal("time 10 min", Picture("Times"));
		Assert.Equal("speaker off", Picture("Speaker"));

		Play("click Speaker_back");

		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		Assert.Equal("speaker on", Picture("Speaker"));
	}

	[Fact]
	public void Escape_on_android_goes_back_to_the_main_menu()
	{
		Application.platform = RuntimePlatform.Android;

		Play("touch abtn_setting", "wait 1", "key escape");

		Assert.Equal("mainmenu", Application.loadedLevelName);
	}
}
