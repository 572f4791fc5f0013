/*
 * Paints a team uniform. The team index comes from "flag_player_no" or "flag_oplayer_no",
 * depending on is_player_team, and uniform[teamno] becomes the main texture of the renderer's
 * second material.
 */
using System;
using UnityEngine;

[Serializable]
public class clothchange : MonoBehaviour {
	public bool is_player_team = true;
	public Texture2D[] uniform;
	private int teamno;
	private Texture mat;
	

		
public virtual void Start () {
		
		if(is_player_team)
			teamno =  PlayerPrefs.GetInt("flag_player_no");
		else	
			teamno =  PlayerPrefs.GetInt("flag_oplayer_no");
	
	gameObject.GetComponent<Renderer>().materials[1].mainTexture = uniform[teamno];
	
	}

public virtual void Update() {
}
}
