/*
 * Shows the flag and name for one side of a tournament match. The opponent is read from the key
 * "group_t_" plus the current "tounament_status", then written to "flag_oplayer_no", so scripts
 * that read that key show this opponent.
 */
using System;
using UnityEngine;

[Serializable]
public class flag_tounament_set : MonoBehaviour {
	public bool is_player_team = true;
	public Texture2D[] Flag;
	private int teamno;
	private int group_set;
	public GUIText country_name;

	public String[] names;

public virtual void Start () {
		
		if (is_player_team)
			teamno = PlayerPrefs.GetInt ("flag_player_no");
		else {

			group_set = PlayerPrefs.GetInt ("tounament_status");
			// Example: at stage 2 the key read is "group_t_2".
			teamno = PlayerPrefs.GetInt ("group_t_" + group_set);

			PlayerPrefs.SetInt ("flag_oplayer_no", teamno);

		}
	GetComponent<GUITexture>().texture = Flag[teamno];
	country_name.text = names[teamno];
	}

public virtual void Update () {
}
}
