using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PauseTests : GameTest
{
	[Fact]
	public void Main_menu_button_shows_the_ad_wall_resumes_time_and_loads_the_menu_a_second_later()
	{
		Play("click abtn_QuickPlay", "wait 1", "click btn_play", "click Ground_1", "click btn_pause");
		StringWriter output = new StringWriter();
		Console.SetOut(output);

		Play("click btn_mainmenu", "wait 0.5");

		Assert.Contains("ad wall", output.ToString());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Football_Match 2", Application.loadedLevelName);
		Play("wait 0.5");
		Assert.Equal("mainmenu", Application.loadedLevelName);
	}
}
