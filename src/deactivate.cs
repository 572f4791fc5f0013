/*
 * Closes this panel and shows mainMenu on a click or on Escape. Escape also sends "reset" to the
 * active object named "abtn_hellp".
 */
using System;
using UnityEngine;

[Serializable]
public class deactivate : MonoBehaviour {
	public GameObject mainMenu;
	public virtual void OnMouseUp() {
	gameObject.active = false;
	mainMenu.active = true;
}
public virtual void Update () {
	if (Input.GetKeyDown(KeyCode.Escape))
	{
		mainMenu.active = true;
		// mainmenu declares a reset method that clears is_btn_press after half a second.
		GameObject.Find("abtn_hellp").SendMessage("reset");
		gameObject.active = false;
		
	}
		 
}
}
