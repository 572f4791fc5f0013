using UnityEngine;
using Xunit;

public class StadiumTests : GameTest
{
	[Fact]
	public void Ground_button_stores_its_level_pauses_the_music_and_loads_the_match()
	{
		Play("click abtn_QuickPlay", "wait 1", "click btn_play");
		AudioSource music = Find("Music").GetComponent<AudioSource>();
		Assert.True(music.isPlaying);

		Play("click Ground_3");

		Assert.Equal(3, PlayerPrefs.GetInt("levelname"));
		Assert.False(music.isPlaying);
		Assert.Equal("Football_Match 2", Application.loadedLevelName);
	}
}
