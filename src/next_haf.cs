/*
 * Runs the end-of-match screen. Start shows both team flags from the saved indexes. winner
 * compares "score_player" with "score_opponent" to set the result text, the sound and
 * is_player_winer. manage_window then reads that flag to show Next or Replay and to move
 * "tounament_status", so winner must run first.
 */
using System;
using UnityEngine;

[Serializable]
public class next_haf : MonoBehaviour {
	
	public GUITexture flag_player;
	public GUITexture flag_opponent;
	public Texture2D[] flag_texture;
	public String[] name_flag;
	public GUIText text_status;
	 
	public GameObject gameover_window;
	public GameObject next_btn;
	public GameObject replay_btn;
	
	public AudioSource winSound;
	public AudioSource lose_wid;
	/// <summary>
	/// The flag is static, so it keeps its last value across scene loads until winner sets it
	/// again.
	/// </summary>
	[NonSerialized]
	public static bool is_player_winer = true;
	public virtual void Start () {
	  flag_player.texture  = flag_texture[(PlayerPrefs.GetInt("flag_player_no"))];
	  flag_opponent.texture = flag_texture[(PlayerPrefs.GetInt("flag_oplayer_no"))];
	
	}
	
public virtual void winner () {
	if(PlayerPrefs.GetInt("score_player") > PlayerPrefs.GetInt("score_opponent")){
		text_status.text = name_flag[PlayerPrefs.GetInt("flag_player_no")] + "  Is Winer";
		is_player_winer = true;
			winSound.GetComponent<AudioSource>().Play();
	}
	else
		if(PlayerPrefs.GetInt("score_player") < PlayerPrefs.GetInt("score_opponent")){
		text_status.text = name_flag[PlayerPrefs.GetInt("flag_oplayer_no")] + "  Is Winer";
		is_player_winer = false;
		lose_wid.GetComponent<AudioSource>().Play();
	}
	else{
		// A draw counts as a loss for tournament progress, but it plays the win sound.
		text_status.text = "WithDraw !";
		is_player_winer = false;
		winSound.GetComponent<AudioSource>().Play();
	}
}

public virtual void manage_window () {
	// A quick match always offers Replay and leaves the tournament keys alone.
	if(PlayerPrefs.GetInt("is_Quickmatch")	== 1){
	gameover_window.active = true;
	replay_btn.active = true;
	next_btn.active = false;
	}
	
	else
		if(is_player_winer)
		{
			// Example: a win at stage 2 raises the stage to 3 and shows Next, while a win at stage
			// 3 resets the stage and team-set keys to 0 and shows Replay.
			if(PlayerPrefs.GetInt ("tounament_status") <= 2)
			{
			  	gameover_window.active = true;
				replay_btn.active = false;
				next_btn.active = true;
				PlayerPrefs.SetInt("tounament_status",PlayerPrefs.GetInt("tounament_status") + 1);
			}
			else
			{
				gameover_window.active = true;
				replay_btn.active = true;
				next_btn.active = false;
				PlayerPrefs.SetInt("tounament_status",0);
				PlayerPrefs.SetInt("is_tounament_team_set",0);
			}
		
		}
	    else
		{
			// A loss at stage 0 still advances to stage 1 and shows Next; a loss at any later
			// stage resets the tournament.
			if(PlayerPrefs.GetInt ("tounament_status") <= 0)
			{
			  	gameover_window.active = true;
				replay_btn.active = false;
				next_btn.active = true;
				 PlayerPrefs.SetInt("tounament_status",PlayerPrefs.GetInt("tounament_status") + 1);
			}
			else
			{	
				gameover_window.active = true;
				replay_btn.active = true;
				next_btn.active = false;
				PlayerPrefs.SetInt("tounament_status",0);
				PlayerPrefs.SetInt("is_tounament_team_set",0);
			}

		}
	
}
}
