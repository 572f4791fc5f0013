using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TeamChoiceTests
{
	static readonly string[] teams = { "Brazil", "Germany", "Italy", "Spain", "France" };

	static void Click(GameObject button)
	{
		foreach (string message in new[] { "OnMouseEnter", "OnMouseUp", "OnMouseExit" })
			button.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		Loop.Frame();
	}

	[Fact]
	public void Next_player_arrow_steps_past_the_opponent_and_shows_that_team()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("flag_player_no", 0);
		PlayerPrefs.SetInt("flag_oplayer_no", 2);
		Loop.buildLevel = level => { };
		Loop.Load("Quickplay");
		Renderer player = new GameObject("player").AddComponent<Renderer>();
		player.materials = new[] { new Material(), new Material() };
		GUITexture flag = new GameObject("flag").AddComponent<GUITexture>();
		GUIText country = new GameObject("country").AddComponent<GUIText>();
		GameObject arrow = new GameObject("next_player");
		arrow.AddComponent<GUITexture>();
		arrow_football script = arrow.AddComponent<arrow_football>();
		script.btn = Arrow_.next_player;
		script.gui_Flag = flag;
		script.gui_country_player = script.gui_country_oplayer = country;
		script.player = script.opoPlayer = player;
		script.text_country = teams;
		script.tex_Flag = teams.Select(team => new Texture2D { name = "flag " + team }).ToArray();
		script.shirtTex = teams.Select(team => new Texture2D { name = "shirt " + team }).ToArray();
		Loop.Frame();

		Click(arrow);
		Click(arrow);

		Assert.Equal(3, PlayerPrefs.GetInt("flag_player_no"));
		Assert.Equal("flag Spain", flag.texture.name);
		Assert.Equal("Spain", country.text);
		Assert.Equal("shirt Spain", player.materials[1].mainTexture.name);
	}
}
