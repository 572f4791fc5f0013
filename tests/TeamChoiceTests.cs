/*
 * Checks the team choice level. The arrows step flag_player_no and flag_oplayer_no through team
 * numbers 0 to 9 and skip the other side's number. Names and shirts are compared with
 * Levels.teams.
 */
using UnityEngine;
using Xunit;

public class TeamChoiceTests : GameTest
{
	[Fact]
	public void Next_player_arrow_steps_past_the_opponent_and_shows_that_team()
	{
		// From the defaults 0 and 2, the first click goes from 0 to 1 and the second skips the
		// opponent's 2 to land on 3.
		Play("click abtn_QuickPlay", "wait 1", "click arrow_next_player", "click arrow_next_player");

		Assert.Equal(3, PlayerPrefs.GetInt("flag_player_no"));
		Assert.Equal("flag Spain", Picture("flag_player"));
		Assert.Equal("Spain", Text("country_player"));
		Assert.Equal("shirt Spain", Shirt("player"));
	}

	/// <summary>
	/// Player 8 cannot move onto 9, which the opponent holds, so it stays at 8. Back from player 3
	/// skips 2 to reach 1. Opponent Next from 4 skips the player's 4 to reach 5. Opponent Back from
	/// 1 would land on the player's 0, so it stays at 1.
	/// </summary>
	[Theory]
	[InlineData("arrow_next_player", 8, 9, 8, 9)]
	[InlineData("arrow_back_player", 1, 0, 1, 0)]
	[InlineData("arrow_back_player", 3, 2, 1, 2)]
	[InlineData("arrow_next_oplayer", 4, 3, 4, 5)]
	[InlineData("arrow_back_oplayer", 0, 1, 0, 1)]
	public void Arrows_skip_the_other_sides_team_but_not_past_either_end(string arrow, int player, int opponent, int playerAfter, int opponentAfter)
	{
		PlayerPrefs.SetInt("flag_player_no", player);
		PlayerPrefs.SetInt("flag_oplayer_no", opponent);

		Play("click abtn_QuickPlay", "wait 1", "click " + arrow);

		Assert.Equal(playerAfter, PlayerPrefs.GetInt("flag_player_no"));
		Assert.Equal(opponentAfter, PlayerPrefs.GetInt("flag_oplayer_no"));
		Assert.Equal(Levels.teams[opponentAfter], Text("country_opponent"));
		Assert.Equal("shirt " + Levels.teams[opponentAfter], Shirt("opponent"));
	}

	[Fact]
	public void In_a_tournament_the_player_steps_onto_any_team_and_only_the_players_shirt_is_shown()
	{
		// In a tournament two clicks go from 0 to 1 to 2 with nothing skipped, and no opponent
		// object exists.
		Play("click abtn_tournament", "wait 1", "click arrow_next_player", "click arrow_next_player");

		Assert.Equal(2, PlayerPrefs.GetInt("flag_player_no"));
		Assert.Equal("shirt Italy", Shirt("player"));
		Assert.Null(Find("opponent"));
	}

	[Fact]
	public void Escape_on_android_goes_back_to_the_main_menu()
	{
		// On Linux escape leaves the level unchanged. After the switch to Android the same key
		// loads mainmenu.
		Play("click abtn_QuickPlay", "wait 1", "key escape");
		Assert.Equal("Quickplay", Application.loadedLevelName);
		Application.platform = RuntimePlatform.Android;

		Play("key escape");

		Assert.Equal("mainmenu", Application.loadedLevelName);
	}
}
