/*
 * Drives a menu button that answers both mouse and touch. Hovering or touching it plays the click
 * clip when the "sound" preference is 1, and swaps its GUITexture between btns_texture[0] (normal)
 * and btns_texture[1] (highlighted). Releasing over it calls btns_action, which chooses what to do
 * from levelToLoad. Start shows the saved total_points, and Escape hides itsself_window and shows
 * mainmenu_window. On Android the mouse callbacks do nothing, and the touch loop in Update handles
 * input instead.
 */
using System;
using UnityEngine;

[Serializable]
public class btns_mshp : MonoBehaviour {
	public string levelToLoad;
	[NonSerialized]
	public static string ClickOnButtns;

	public Texture2D[] btns_texture;

	public GUITexture btns_gui;

	public AudioClip ButtonClickSound;
    private int total_points;
    public GUIText totalPoints;

    public GameObject mainmenu_window;
    public GameObject other_window;
    public GameObject itsself_window;
	/// <summary>
	/// The click plays when the pointer arrives over the button, not on release.
	/// </summary>
	public virtual void OnMouseEnter() {
		if (PlayerPrefs.GetInt ("sound") == 1)
		GetComponent<AudioSource> ().PlayOneShot (ButtonClickSound);
		if (!IsMobile())
		btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
	}

	public virtual void OnMouseExit() {
		if (!IsMobile())
		btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
	}

	public virtual void OnMouseUp() {
		if (!IsMobile())
		btns_action();
	}

	/// <summary>
	/// levelToLoad is compared exactly, so "environment" must match in case; that value hides
	/// itsself_window and shows other_window.
	/// </summary>
	public virtual void btns_action() {
		if (levelToLoad == "environment"){

            itsself_window.SetActiveRecursively(false);
            other_window.SetActiveRecursively(true);
		
		}
		else
			if (levelToLoad == "football"){
		}
		else
			if (levelToLoad == "shoes"){
		}
		else
			if (levelToLoad == "shirt"){
		}

	
	
	
	}

	public virtual void Start() {
        // A missing key reads as 0, so a first run shows ": 0".
        total_points = PlayerPrefs.GetInt("total_points");
        totalPoints.text = ": " + total_points;
	}

	public virtual void Update() {
		// Each touch is checked on its own; a touch that begins and ends over the button
		// highlights it and then runs btns_action.
		if (Input.touchCount > 0) {
		    for (int i = 0; i < Input.touchCount; i++) {
		        Touch touch = Input.GetTouch(i);
				
				if (touch.phase == TouchPhase.Began){
		            if (GetComponent<GUITexture>().HitTest(touch.position)) {
						if (PlayerPrefs.GetInt ("sound") == 1)
							GetComponent<AudioSource> ().PlayOneShot (ButtonClickSound);
					    btns_gui.GetComponent<GUITexture>().texture = btns_texture[1];
					}
					
				}
				
				 if (touch.phase == TouchPhase.Ended){
					if (GetComponent<GUITexture>().HitTest(touch.position)) {
					  btns_action();
				   }
				   
				   // Every ended touch resets the texture, even one that ended outside the button,
				   // so a finger dragged off does not leave it highlighted.
				   btns_gui.GetComponent<GUITexture>().texture = btns_texture[0];
				}
				
				
			}
		}
        // Escape is checked by every instance of this component, so each one runs the same window
        // swap.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            itsself_window.SetActiveRecursively(false);
            mainmenu_window.SetActiveRecursively(true);
        }
	}

	public virtual bool IsMobile() {
		return (Application.platform == RuntimePlatform.Android);
	}
}
