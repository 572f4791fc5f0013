/*
 * Handles one menu button whose btn value decides what it does. The ActionUp coroutine loads a
 * scene, opens a store page, shows help or starts a stadium match. Along the way it writes the
 * PlayerPrefs keys "is_Quickmatch", "is_match_start", "isHalfTime" and "levelname". Mouse hover
 * and release drive the button on desktop, and the touch loop in Update does so on Android. The
 * static is_btn_press is shared by every button; once an action sets it, further desktop clicks
 * are blocked until Start or reset clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mainmenu : MonoBehaviour {
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	public Status btn = Status.Play_quick_match;
	[NonSerialized]
	public static bool is_btn_press;
	public GameObject Loaing_window;
	public AudioSource as_button;
	public GameObject Help_window;
	
	public virtual void Start () {
		// Static fields survive scene loads, so each new scene's buttons clear the flag here.
		is_btn_press = false;
		PlayerPrefs.SetInt("is_match_start",1);
		// A missing flag_player_no marks a first run, which stores player team 0, opponent team 2
		// and sound on.
		if(PlayerPrefs.HasKey("flag_player_no")==false)
		{
			PlayerPrefs.SetInt("flag_player_no",0);
			PlayerPrefs.SetInt("flag_oplayer_no",2);
			PlayerPrefs.SetInt("sound",1);
		}
	}
	
    public virtual void play_btn_sound()
    {
      if(PlayerPrefs.GetInt("sound")==1)
          as_button.Play();
    }
	public virtual void Update () {
		if (Input.touchCount > 0) {
		    for (int i = 0; i < Input.touchCount; i++) {
		        Touch touch = Input.GetTouch(i);
				
				if (touch.phase == TouchPhase.Began){
		            if (GetComponent<GUITexture>().HitTest(touch.position)) {
						GetComponent<GUITexture>().texture = selectr_texture;
					  	play_btn_sound();
					}
				}
				
				
				 if (touch.phase == TouchPhase.Ended){
					// Unlike OnMouseUp, a touch release does not check is_btn_press.
					if (GetComponent<GUITexture>().HitTest(touch.position)) {
					  	StartCoroutine(ActionUp());
				   }
				   GetComponent<GUITexture>().texture = normal_texture;
				}
				
				
			}
		}
		 // Only an instance whose btn is Tournament quits, so other buttons ignore Escape.
		 if (btn == Status.Tournament && Input.GetKeyDown(KeyCode.Escape))
         {
			Application.Quit();
         }
	}
	
public virtual void OnMouseEnter() {
	if(!IsMobile()){
			GetComponent<GUITexture>().texture = selectr_texture;
			play_btn_sound();
	}
}

public virtual void OnMouseExit() {
	if(!IsMobile())
		GetComponent<GUITexture>().texture = normal_texture;
}

public virtual void OnMouseUp() {
	if(!is_btn_press){
	if(!IsMobile())
	StartCoroutine(ActionUp());
	}
}

public virtual IEnumerator ActionUp() {
	switch (btn) {
	case Status.Quick_Match: 
		
		// Loaing_window appears only after this one-second wait.
		yield return new WaitForSeconds(1);
		Loaing_window.active = true;
		PlayerPrefs.SetInt("is_Quickmatch",1);
		is_btn_press = true;
	    // Deactivating the parent stops this coroutine at its next yield, but none follows, so
	    // LoadLevel still runs.
	    transform.parent.gameObject.SetActive(false);
	    Application.LoadLevel("Quickplay");
		break;
	case Status.Play_quick_match: 
		is_btn_press = true;
		Loaing_window.active = true;
		transform.parent.gameObject.SetActive(false);
		// The PlayerPrefs writes that follow still run in this same step.
		Application.LoadLevel("select stadium");	
		PlayerPrefs.SetInt("is_match_start",1);
		PlayerPrefs.SetInt("is_Quickmatch",1);
		// Clearing half time keeps the flag scripts in the next match from flipping sides.
		PlayerPrefs.SetString("isHalfTime","False");
		break;
	case Status.Play_tounament: 
		is_btn_press = true;
		PlayerPrefs.SetInt("is_match_start",1);
		Loaing_window.active = true;
		transform.parent.gameObject.SetActive(false);
		PlayerPrefs.SetInt("is_Quickmatch",0);
			// "is_tounament_team_set" at 0 loads tounament_1; any other value loads tounament_2.
			if(PlayerPrefs.GetInt("is_tounament_team_set") == 0)
				Application.LoadLevel("tounament_1");
			else
				Application.LoadLevel("tounament_2");

		break;
	
	case Status.Tournament: 
		is_btn_press = true;
		yield return new WaitForSeconds(1);
		Loaing_window.active = true;
		PlayerPrefs.SetInt("is_Quickmatch",0);
		PlayerPrefs.SetInt("is_match_start",1);
		transform.parent.gameObject.SetActive(false);
		if(PlayerPrefs.GetInt("is_tounament_team_set") == 0)
			Application.LoadLevel("tounament_1");
		else
			Application.LoadLevel("tounament_2");
		break;
	// Back leaves is_btn_press unchanged.
	case Status.Back: 
		Loaing_window.active = true;
		transform.parent.gameObject.SetActive(false);
		Application.LoadLevel("mainmenu");
		break;
		
	case Status.New_tounament: 
		is_btn_press = true;
		yield return new WaitForSeconds(1);
		Loaing_window.active = true;
		transform.parent.gameObject.SetActive(false);
		Application.LoadLevel("shop_football");
		break;
	case Status.Setting: 
		yield return new WaitForSeconds(1);
		Loaing_window.active = true;
	  	transform.parent.gameObject.SetActive(false);
		is_btn_press = true;
		Application.LoadLevel("setting");
		print("dfd");
		break;
	case Status.Rating: 
		// Opens a store page and leaves both the scene and is_btn_press unchanged.
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.footballgame");
		break;
	case Status.MoreGames: 
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
		break;
	case Status.Helps: 
		// Shows Help_window without loading a scene.
		transform.parent.gameObject.SetActive(false);
		Help_window.active = true;
		break;
		
	case Status.AdFree: 
		break;
	case Status.Ground_1: 
		
		// The four ground cases differ only in the "levelname" value stored; each pauses the
		// "Music" object and loads the same match scene.
		GameObject.Find("Music").SendMessage("pauseMusic");
		Loaing_window.active = true;
		
		PlayerPrefs.SetInt("levelname",0);
		
		Application.LoadLevel("Football_Match 2");
		break;
	case Status.Ground_2: 
		
		PlayerPrefs.SetInt("levelname",1);
		
		GameObject.Find("Music").SendMessage("pauseMusic");
		Loaing_window.active = true;
		Application.LoadLevel("Football_Match 2");
		break;
	case Status.Ground_3: 
		
		PlayerPrefs.SetInt("levelname",3);
		
		GameObject.Find("Music").SendMessage("pauseMusic");
		Loaing_window.active = true;
		Application.LoadLevel("Football_Match 2");
		break;
	case Status.Ground_4: 
	
		PlayerPrefs.SetInt("levelname",4);
		
		GameObject.Find("Music").SendMessage("pauseMusic");
		Loaing_window.active = true;
		Application.LoadLevel("Football_Match 2");
		break;
	}
	
}
	
	public virtual void btn_animtions() {
		
		// The out animations play only for these three btn values, on five buttons found by path
		// under "mainmenu".
		if ((btn == Status.Quick_Match || btn == Status.Tournament || btn == Status.Setting)) {
			GameObject.Find("mainmenu/abtn_QuickPlay").gameObject.GetComponent<Animation>().Play("out_quickplay");
			GameObject.Find("mainmenu/abtn_tournament").gameObject.GetComponent<Animation>().Play("out_tournametn");
			GameObject.Find("mainmenu/abtn_setting").gameObject.GetComponent<Animation>().Play("out_setting");
			GameObject.Find("mainmenu/abtn_hellp").gameObject.GetComponent<Animation>().Play("out_help");
			GameObject.Find("mainmenu/abtn_more").gameObject.GetComponent<Animation>().Play("out_more");
		}
	
	}
	
	public virtual bool IsMobile() {
		return (Application.platform == RuntimePlatform.Android);
	}
	
	public virtual bool IsFree() {
		return true;
	}

	/// <summary>
	/// Clicks arriving during this half-second wait are still ignored.
	/// </summary>
	public virtual IEnumerator reset() {
        yield return new WaitForSeconds(0.5f);
        is_btn_press = false;
   }
}
