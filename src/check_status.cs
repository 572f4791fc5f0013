/*
 * Shows the tournament stage by using "tounament_status" as an index into tex, which needs one
 * entry per stage value.
 */
using System;
using UnityEngine;

[Serializable]
public class check_status : MonoBehaviour {
	public int status;
	public Texture2D[] tex;

public virtual void Start () {
		GetComponent<GUITexture> ().texture = tex [PlayerPrefs.GetInt ("tounament_status")];
}

public virtual void Update () {
}
}
