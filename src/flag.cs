/*
 * Shows one team's flag and name from the saved team indexes, with is_player_team choosing the
 * side. When "isHalfTime" is "True" the side is flipped first, so after half time each flag object
 * shows the other team.
 */
using System;
using UnityEngine;

[Serializable]
public class flag : MonoBehaviour {
	public bool is_player_team = true;
	public Texture2D[] Flag;
	private int teamno;
	public GUIText text_gui;
	public String[] name_;
	public virtual void Start () {
		
		// A missing key defaults to "False", so the sides stay as set.
		if(PlayerPrefs.GetString("isHalfTime","False")  == "True") changeSides();
		
		if(is_player_team)
			teamno =  PlayerPrefs.GetInt("flag_player_no");
		else	
			teamno =  PlayerPrefs.GetInt("flag_oplayer_no");
		
		
	// teamno indexes both name_ and Flag, so the two arrays must line up.
	text_gui.text = "" + name_[teamno];
	GetComponent<GUITexture>().texture = Flag[teamno];
		
	}

public virtual void Update () {
}

public virtual void changeSides () {
	if(is_player_team)
		is_player_team = false;
	else
		is_player_team = true;

}
}
