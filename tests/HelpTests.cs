using UnityEngine;
using Xunit;

public class HelpTests : GameTest
{
	[Fact]
	public void Escape_on_the_help_window_shows_the_menu_and_resets_the_button_press()
	{
		Play("click abtn_hellp");
		mainmenu.is_btn_press = true;

		Play("key escape");

		Assert.NotNull(Find("mainmenu"));
		Assert.Null(Find("help"));
		Assert.True(mainmenu.is_btn_press);
		Play("wait 0.5");
		Assert.False(mainmenu.is_btn_press);
	}
}
