/*
 * Switches the "sound" preference between 1 and 0 and shows btns_texture[0] for on and
 * btns_texture[1] for off. On the first run, marked by "is_first_time_game_star" being 0, Start
 * sets sound to 1 and then picks the texture. Desktop clicks go through OnMouseUp and Android
 * touches through Update, and both apply the same toggle.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_sound1 : MonoBehaviour {
	[NonSerialized]
	public static string ClickOnButtns;

	public Texture2D[] btns_texture;

	public GUITexture btns_gui;

	public AudioClip ButtonClickSound;

	public virtual void OnMouseUp () {
		// The else binds to the inner if, so the whole toggle only runs when IsMobile is false.
		if (!IsMobile())
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			PlayerPrefs.SetInt("sound", 0);
		 	btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
		 }
		else{
		 	PlayerPrefs.SetInt("sound", 1);
		 	btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
		 }

}

public virtual void Start () {
		if(PlayerPrefs.GetInt("is_first_time_game_star") == 0)
		{
				
				PlayerPrefs.SetInt("is_first_time_game_star",1);
				PlayerPrefs.SetInt("sound", 1);
		
		}
		  
		
		if(PlayerPrefs.GetInt("sound")==1)
			btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
		else
		 	btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
}

public virtual void Update () {
		if (Input.touchCount > 0)
		{

		    for (int i = 0; i < Input.touchCount; i++)
				{
		        Touch touch = Input.GetTouch(i);
				
				if (touch.phase == TouchPhase.Began)
				{
		            if (GetComponent<GUITexture>().HitTest(touch.position)) {
						// The clip plays on touch-down against the current value, so a touch that
						// turns sound off is still heard.
						if (PlayerPrefs.GetInt ("sound") == 1)
							GetComponent<AudioSource> ().PlayOneShot (ButtonClickSound);
					}
				}
				
				
				 if (touch.phase == TouchPhase.Ended){
					if (GetComponent<GUITexture>().HitTest(touch.position)) 
						{
					    // Example: with sound at 0, a release over the button stores 1 and shows
					    // btns_texture[0].
					    if(PlayerPrefs.GetInt("sound") == 1)
						 {
							PlayerPrefs.SetInt("sound", 0);
							 btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
                           	}
					    else{
                            	PlayerPrefs.SetInt("sound", 1);
							 	btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
							}
						
                       }
				
				}
				
				
			}
		}	

}

    public virtual bool IsMobile()
    {
        return (Application.platform == RuntimePlatform.Android);
    }
}
