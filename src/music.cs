/*
 * Plays or stops this object's AudioSource according to the "sound" preference when Start runs.
 * pauseMusic receives the "pauseMusic" message that mainmenu sends before loading a match.
 */
using System;
using UnityEngine;

[Serializable]
public class music : MonoBehaviour {
	
public virtual void Start () {
musiconoff();
}
public virtual void Update () {
	
}

public virtual void musiconoff () {
	if(PlayerPrefs.GetInt("sound")==1)
	  GetComponent<AudioSource>().Play();
	else
      GetComponent<AudioSource>().Stop();
		 
}

/// <summary>
/// Pause keeps the playback position, whereas Stop in musiconoff does not.
/// </summary>
public virtual void pauseMusic () {
	GetComponent<AudioSource>().Pause();
}
}
