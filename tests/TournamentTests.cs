/*
 * Checks the tournament overview and its group. Group reads the four stored numbers group_t_0 to
 * group_t_3. tounament_status is the current round, which picks the opponent from the group and
 * the progress picture, and is_tounament_team_set marks that a group is stored.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TournamentTests : GameTest
{
	static int[] Group() => Enumerable.Range(0, 4).Select(i => PlayerPrefs.GetInt("group_t_" + i)).ToArray();

	[Fact]
	public void Play_status_draws_the_group_and_shows_the_first_opponent()
	{
		PlayerPrefs.SetInt("tounament_status", 2);
		// btn_status resets a stored round of 2 to 0 and takes the opponent from group_t_0.
		Play("click abtn_tournament", "wait 1", "click btn_status", "wait 1");

		Assert.Equal("tounament_2", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("is_tounament_team_set"));
		Assert.Equal(0, PlayerPrefs.GetInt("tounament_status"));
		Assert.Equal(Group()[0], PlayerPrefs.GetInt("flag_oplayer_no"));
		Assert.Equal("progress 0", Picture("progress"));
	}

	[Fact]
	public void The_group_is_four_different_teams_none_the_players()
	{
		Play("click abtn_tournament", "wait 1");
		play_Match status = Find("btn_status").GetComponent<play_Match>();
		// set_tounament is called directly 20 times for each player team from 0 to 9, so every
		// draw is checked for four distinct teams in range that exclude the player.
		for (int player = 0; player < 10; player++)
			for (int draw = 0; draw < 20; draw++)
			{
				PlayerPrefs.SetInt("flag_player_no", player);
				status.set_tounament();
				int[] group = Group();
				Assert.Equal(4, group.Distinct().Count());
				Assert.DoesNotContain(player, group);
				Assert.All(group, team => Assert.InRange(team, 0, 9));
			}
	}

	[Fact]
	public void Overview_shows_the_player_and_the_opponent_of_the_current_round()
	{
		// Round 1 selects group_t_1, which is 7. With player 4 this gives France against
		// Netherlands and stores 7 as the opponent.
		PlayerPrefs.SetInt("is_tounament_team_set", 1);
		PlayerPrefs.SetInt("tounament_status", 1);
		PlayerPrefs.SetInt("group_t_1", 7);
		PlayerPrefs.SetInt("flag_player_no", 4);

		Play("click abtn_tournament", "wait 1");

		Assert.Equal("flag France", Picture("tflag_player"));
		Assert.Equal("France", Text("tflag_player"));
		Assert.Equal("flag Netherlands", Picture("tflag_opponent"));
		Assert.Equal("Netherlands", Text("tflag_opponent"));
		Assert.Equal(7, PlayerPrefs.GetInt("flag_oplayer_no"));
		Assert.Equal("progress 1", Picture("progress"));
	}

	[Fact]
	public void New_tournament_clears_the_group_and_a_tournament_match_is_marked()
	{
		PlayerPrefs.SetInt("is_tounament_team_set", 1);
		Play("click abtn_tournament", "wait 1", "click btn_new", "wait 1");
		Assert.Equal(0, PlayerPrefs.GetInt("is_tounament_team_set"));
		Assert.Equal("tounament_1", Application.loadedLevelName);
		// The flag is set again by hand, so btn_tmatch is pressed with a group stored. That press
		// sets is_tournament to 2 and loads select stadium.
		PlayerPrefs.SetInt("is_tounament_team_set", 1);

		Play("click btn_back", "wait 1", "click abtn_tournament", "wait 1", "click btn_tmatch");

		Assert.Equal(2, PlayerPrefs.GetInt("is_tournament"));
		Assert.Equal("select stadium", Application.loadedLevelName);
	}
}
