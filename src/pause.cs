/*
 * Drives one in-game GUITexture button whose btn value picks its action. A touch or mouse press
 * swaps in the selected texture and may play a click. Releasing over the button starts the
 * ActionUp coroutine. ActionUp pauses or resumes by toggling window_owned and Time.timeScale, or
 * sets match flags in PlayerPrefs and loads another scene. Scene-loading branches first restore
 * timeScale to 1 and then wait one second.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pause : MonoBehaviour {

	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	
	public AudioSource btn_sound;
	
	/// <summary>
	/// Each button instance is set to one value, and ActionUp switches on it.
	/// </summary>
	public PauseStatus btn = PauseStatus.Resume ;	

	public GameObject window_owned;	
	public GameObject excpObj;
	/// <summary>
	/// Receives a "showWall" message just before returning to the main menu.
	/// </summary>
	public GameObject airpushObj;
	
	public void Start () {
    }///////////// first;
    public void play_btn_sound(){
		// PlayerPrefs returns 0 for a missing "sound" key, so clicks stay silent until it is set
		// to 1.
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
					// Only a release inside the button fires the action, but any ended touch
					// resets the texture.
					if( GetComponent<GUITexture>().HitTest( myTouch.position )) StartCoroutine(ActionUp ());
					GetComponent<GUITexture>().texture= normal_texture; 
				}
				
		 }
	   }// end touch only. (for mobile devices)
    }////////////// end update;
	/// <summary>
	/// The mouse handlers are skipped on Android so that the touch path alone handles presses
	/// there.
	/// </summary>
	public void OnMouseEnter(){ if(!IsMobile()){GetComponent<GUITexture>().texture= selectr_texture; play_btn_sound();}	}/// hover over btn;
	public void OnMouseExit(){ if(!IsMobile()){GetComponent<GUITexture>().texture= normal_texture;}	}/////////// hover out of btn;
	public void OnMouseUp(){if(!IsMobile()) StartCoroutine(ActionUp ()); 	}
///////////////////// on mouse up;

public IEnumerator ActionUp() {
  switch(btn){
  
  case PauseStatus.Resume:
				Time.timeScale = 1;
				window_owned.active = false;
  				break;
	case PauseStatus.Pause:
			        // Pausing is refused once is_game_over is nonzero.
			        if(PlayerPrefs.GetInt("is_game_over")==0){
							window_owned.active = true;
							Time.timeScale = 0; 
							window_owned.active = true;
					}
  				break;
	
	case PauseStatus.Mainmenu:
			airpushObj.SendMessage("showWall");
			// WaitForSeconds counts scaled time, so at timeScale 0 the wait below would never
			// finish.
			Time.timeScale = 1; 
			yield return new WaitForSeconds (1);
			PlayerPrefs.SetInt("is_match_start",1);
			Application.LoadLevel ("mainmenu");
  				break;
	case PauseStatus.Next:
			Time.timeScale = 1; 
			yield return new WaitForSeconds (1);
			PlayerPrefs.SetInt("is_match_start",1);
			Application.LoadLevel ("tounament_2");

  				break;
	case PauseStatus.Next_half:
			Time.timeScale = 1; 
			yield return new WaitForSeconds (1);
			// Clears the game-over and match-start flags and stores isHalfTime "True" before the
			// match scene reloads.
			PlayerPrefs.SetInt("is_game_over",0);
			PlayerPrefs.SetInt("is_match_start",0);
			PlayerPrefs.SetString("isHalfTime","True");
			if(PlayerPrefs.GetInt("levelname",0)==0){
				Application.LoadLevel ("Football_Match 2");
			}else {
				Application.LoadLevel ("Football_Match 2");
			}
			
  				break;
	case PauseStatus.Replay:
			Time.timeScale = 1; 
			yield return new WaitForSeconds (1);
			// When is_Quickmatch is 1 the match scene reloads with isHalfTime "False"; otherwise
			// tounament_1 loads.
			if(PlayerPrefs.GetInt("is_Quickmatch")==1){
				Time.timeScale = 1; 
						PlayerPrefs.SetInt("is_match_start",1);
						
							if(PlayerPrefs.GetInt("levelname",0)==0){
								Application.LoadLevel ("Football_Match 2");
								PlayerPrefs.SetString("isHalfTime","False");
							}else {
								Application.LoadLevel ("Football_Match 2");
								PlayerPrefs.SetString("isHalfTime","False");
							}
			}else{
						PlayerPrefs.SetInt("is_match_start",1);
						Application.LoadLevel ("tounament_1");

			}
  				break;
	
	
	
	}//// end switch.
}////////// end actionup();



/// <summary>
/// Returns true unconditionally.
/// </summary>
public bool IsFree(){
	return true;
}
	/// <summary>
	/// True only on Android; every other platform counts as non-mobile.
	/// </summary>
	public bool IsMobile(){if(Application.platform == RuntimePlatform.Android){return true; }else{ return false; }}
}///////// end pause class;
