using UnityEngine;
using Xunit;

public class TeamChoiceTests : GameTest
{
	[Fact]
	public void Next_player_arrow_steps_past_the_opponent_and_shows_that_team()
	{
		Play("click abtn_QuickPlay", "wait 1", "click arrow_next_player", "click arrow_next_player");

		Assert.Equal(3, PlayerPrefs.GetInt("flag_player_no"));
		Assert.Equal("flag Spain", Picture("flag_player"));
		Assert.Equal("Spain", Text("country_player"));
		Assert.Equal("shirt Spain", Shirt("player"));
	}
}
