/*
 * Drives one menu GUITexture button whose Statuss value picks its action. Touch or mouse input
 * swaps textures, plays an optional click, and on release starts ActionUp. ActionUp writes match
 * and tournament flags to PlayerPrefs, shows the loading window, and loads the next scene. For the
 * Play_Status button, set_tounament first draws four opponent numbers into group_t_0 to group_t_3,
 * excluding the player's own. The static flag_player_no is shared by all instances, and both Start
 * and set_tounament refresh it from PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class play_Match : MonoBehaviour {
	
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	
	
	public AudioSource btn_sound;

    public Statuss btn = Statuss.Play_quick_match ;	
	/// <summary>
	/// Activated just before a scene load so it is on screen while the next scene loads.
	/// </summary>
	public GameObject Loaing_window;
	[System.NonSerialized]
	public static int flag_player_no = 0;
	public void Start () {
		flag_player_no = PlayerPrefs.GetInt("flag_player_no");
	}
	
	/// <summary>
	/// Draws four distinct numbers from 0 to 9, each different from flag_player_no, and stores them
	/// as the tournament group.
	/// </summary>
	public void set_tounament () {
		int one = 0;
		int two = 0;
		int tre = 0;
		int fur = 0;
		flag_player_no = PlayerPrefs.GetInt("flag_player_no");
		// Random.Range with int arguments excludes the upper bound, so draws fall in 0 to 9.
		one = Random.Range(0, 10);
		while(flag_player_no == one){one = Random.Range(0, 10); }
		// two starts at 0 and is redrawn only on a clash; e.g. with flag 3 and one 7, zero is kept
		// without drawing.
		while(flag_player_no == two || one == two){two = Random.Range(0, 10); }
		while(flag_player_no == tre || tre == one || tre == two){tre = Random.Range(0, 10); }
		// At most four of the ten values are excluded here, so each loop can always end.
		while(flag_player_no == fur || fur == one || fur == two || fur == tre){fur = Random.Range(0, 10); }
		Debug.Log("  p1=" + one + "  p2="+two+ "  p3="+tre+"  p4="+fur +"  "+flag_player_no);
		
		PlayerPrefs.SetInt("group_t_" + 0 , one );
		PlayerPrefs.SetInt("group_t_" + 1 , two );
		PlayerPrefs.SetInt("group_t_" + 2 , tre );
		PlayerPrefs.SetInt("group_t_" + 3 , fur );
		
		
		// Marks the group as drawn and restarts tournament progress at 0.
		PlayerPrefs.SetInt("is_tounament_team_set",1);
		PlayerPrefs.SetInt("tounament_status",0);
	}/////////////+++++++++~~~~~~~~~~~~~///////////
    public void play_btn_sound(){
		if(PlayerPrefs.GetInt("sound")==1){btn_sound.Play();}
    }///// btn sound;
	public void Update () {
      if( Input.touchCount > 0 ) {
          for( int i = 0; i < Input.touchCount; i ++ ) {
            Touch myTouch = Input.GetTouch(i);
				
				if( myTouch.phase == TouchPhase.Began ) {
					if( GetComponent<GUITexture>().HitTest( myTouch.position )) 
					{
						GetComponent<GUITexture>().texture= selectr_texture;
						play_btn_sound();
					}
				}
				if( myTouch.phase == TouchPhase.Ended ) 
				{
					// Only a release over the button fires the action, while any ended touch
					// restores the normal texture.
					if( GetComponent<GUITexture>().HitTest( myTouch.position )) StartCoroutine(ActionUp ());
					GetComponent<GUITexture>().texture= normal_texture; 
				}
				
		 }
	   }// end touch only. (for mobile devices)
	   // Escape quits the app only from the Play_quick_match button.
	   if (btn == Statuss.Play_quick_match && Input.GetKeyDown(KeyCode.Escape))		Application.Quit();
    }////////////// end update;
	public void OnMouseEnter(){ if(!IsMobile()){GetComponent<GUITexture>().texture= selectr_texture; play_btn_sound();}	}/// hover over btn;
	public void OnMouseExit(){ if(!IsMobile()){GetComponent<GUITexture>().texture= normal_texture;}	}/////////// hover out of btn;
	/// <summary>
	/// Mouse input is ignored on Android, leaving touches to Update.
	/// </summary>
	public void OnMouseUp(){if(!IsMobile()) StartCoroutine(ActionUp ()); 	}
///////////////////// on mouse up;

public IEnumerator ActionUp() {
  switch(btn){
  
  case Statuss.Play_quick_match:
				Loaing_window.active = true; 
				Application.LoadLevel ("Football_Match 2");
				PlayerPrefs.SetInt("is_match_start",1);
			break;
	// Waits a second, draws a fresh group, then loads the tournament scene.
	case Statuss.Play_Status:
				yield return new WaitForSeconds (1);	
				set_tounament ();
				Loaing_window.active = true; 
				Application.LoadLevel("tounament_2");
			break;
	case Statuss.Play_Tmatch:
				Loaing_window.active = true; 
				PlayerPrefs.SetString("isHalfTime","False");
				// is_tournament is stored as 2 here and as 0 for a quick match.
				PlayerPrefs.SetInt("is_tournament",2);
				PlayerPrefs.SetInt("is_match_start",1);
				Application.LoadLevel ("select stadium");
			break;
	case Statuss.Play_Qmatch:
				Loaing_window.active = true;
				PlayerPrefs.SetInt("is_tournament",0); 
				PlayerPrefs.SetInt("is_match_start",1);
				Application.LoadLevel ("Football_Match 2");
			break;
		
	case Statuss.Back:
				yield return new WaitForSeconds (1);						
				Loaing_window.active = true;
				Application.LoadLevel ("mainmenu");
  				break;
  	// Clears the team-set flag and progress so that a new group can be drawn later.
  	case Statuss.New_tounament:
				yield return new WaitForSeconds (1);
				PlayerPrefs.SetInt("is_tounament_team_set",0);
				PlayerPrefs.SetInt("tounament_status",0);
				Application.LoadLevel ("tounament_1");
  				break;
	
	}//// end switch.
}////////// end actionup();
///////////////////// on mouse up;

public bool IsMobile(){if(Application.platform == RuntimePlatform.Android){return true; }else{ return false; }}
}///////// end mono class;
