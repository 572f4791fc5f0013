/*
 * Handles main menu buttons, each instance choosing its action by the btnType string. Hover or
 * touch swaps btns_gui between btns_texture[0] and [1] and plays the click sound if enabled. A
 * release on the button calls btns_action, which hides the main window and shows the play or shop
 * window, or quits.
 */
using UnityEngine;

[System.Serializable]
public class btns_mainmenu : MonoBehaviour
 {
	
	public string btnType;
	[System.NonSerialized]
	public static string ClickOnButtns;
	public Texture2D[] btns_texture;
	public GUITexture btns_gui;
	public AudioClip ButtonClickSound;
	
	public GameObject mainmenu_window;
	public GameObject playmenu_window;
	public GameObject shop_window;
	
	
	public void OnMouseEnter (){	
		if(PlayerPrefs.GetInt("sound") == 1)
			GetComponent<AudioSource>().PlayOneShot(ButtonClickSound);
		if(IsMobile() == false)
			btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
	}

	public void OnMouseExit (){
		if(IsMobile() == false)
			btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
	}
	
	public void OnMouseUp (){
		if(IsMobile() == false)
			btns_action();
	}
	
	public void Start (){
		// On the first launch the stored marker is 0, so sound is switched on once and never reset
		// on later runs.
		if(PlayerPrefs.GetInt("is_first_time_game_star") == 0)
		{
			PlayerPrefs.SetInt("is_first_time_game_star",1);
			PlayerPrefs.SetInt("sound",1);
		}
	}
	
	public void btns_action()
	{
		// Any btnType other than these three strings does nothing.
		if(btnType == "play")
		{
			mainmenu_window.SetActiveRecursively(false);
			playmenu_window.SetActiveRecursively(true);
			
		}
		else if(btnType == "shop")
		{
			mainmenu_window.SetActiveRecursively(false);
			shop_window.SetActiveRecursively(true);
		}
		
		else if(btnType == "quit")
		{
			Application.Quit();
			Debug.Log("quit");
		}
	}

	
	public void Update (){
	
		if(Input.touchCount > 0){
			for(var i = 0; i < Input.touchCount; i++){
				Touch touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began){
					if(GetComponent<GUITexture>().HitTest(touch.position)){
						if(PlayerPrefs.GetInt("sound") == 1)
						GetComponent<AudioSource>().PlayOneShot(ButtonClickSound);	
						btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
					}
				}
				if(touch.phase == TouchPhase.Ended){
					if(GetComponent<GUITexture>().HitTest(touch.position))
					{
						
						btns_action();
						
					}
					btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
				}		
			}
		}
		// Escape quits from every instance on any platform.
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}
	
	public bool IsMobile()
	{
		if(Application.platform == RuntimePlatform.Android)
			return true;
		
		return false;
	}

}
