/*
 * Drives the settings screen's arrow buttons for match time, game mode and sound. Each instance
 * picks its setting with btn and its direction with keys. The current values sit in static fields
 * shared by the next and back arrows of each setting, are loaded from PlayerPrefs in Start and
 * saved after each press, and the chosen index also selects the picture shown in gui_texture.
 */
using UnityEngine;

[System.Serializable]
public class arrow_setting : MonoBehaviour {
	
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	public AudioClip btn_sound;
	public _setting btn = _setting.Times;
	public Key keys = Key.next;
	
	/// <summary>
	/// Static so the next and back arrows of one setting step the same value.
	/// </summary>
	[System.NonSerialized]
	public static int no_times;
	[System.NonSerialized]
	public static int no_mode;
	[System.NonSerialized]
	public static int no_speaker;
	
	public Texture2D[] textures;
	public GUITexture gui_texture;
	private int abc;
	
	public void Start (){
		defaults();
	
	}
	public void play_btn_sound()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
			GetComponent<AudioSource>().PlayOneShot(btn_sound);
	}
	
	public void Update (){
	
	
			if(Input.touchCount > 0){
				for(var i = 0; i < Input.touchCount; i++){
					Touch touch = Input.GetTouch(i);
					if(touch.phase == TouchPhase.Began){
						if(GetComponent<GUITexture>().HitTest(touch.position))
						{
							GetComponent<GUITexture>().texture = selectr_texture;
							play_btn_sound();
						}
					}
					if(touch.phase == TouchPhase.Ended){
						if(GetComponent<GUITexture>().HitTest(touch.position))
							ActionUp();
						GetComponent<GUITexture>().texture = normal_texture;
					}		
				}
			}
		
		// Only the Times instances react to Escape, so the return to the main menu is tied to one
		// settings row.
		if((btn == _setting.Times) && IsMobile())
		{
			if(Input.GetKeyDown(KeyCode.Escape))
				Application.LoadLevel("mainmenu");
		}
	}
	
	
	public void OnMouseEnter (){
		if(IsMobile() == false)
		{
			GetComponent<GUITexture>().texture = selectr_texture;
			play_btn_sound();
		}
	}
	
	public void OnMouseExit (){
		if(IsMobile() == false){
			GetComponent<GUITexture>().texture = normal_texture;
		}
	}
	
	public void OnMouseUp (){
		if(IsMobile() == false)
			ActionUp();
	}
	
	public void ActionUp()
	{
		switch(btn){
			case _setting.Times :
				settime();
			break;
			
			case _setting.Mode :
				setmode();
			break;
			
			case _setting.Speaker :
				setspeaker();
			break;
		}
	}
	
	public void defaults()
	{
		switch(btn)
		{
			case _setting.Times :
				no_times =PlayerPrefs.GetInt("times");
				gui_texture.texture = textures[no_times];
			break;
			
			case _setting.Mode :
				no_mode = PlayerPrefs.GetInt("mode");
				gui_texture.texture = textures[no_mode];
			break;
			
			case _setting.Speaker :
				no_speaker = PlayerPrefs.GetInt("sound");
				// The picture is inverted from the stored flag: sound 1 shows texture 0 and sound
				// 0 shows texture 1.
				gui_texture.texture = textures[1-no_speaker];
			break;
		
		}
		
	}
	
	
	public void settime()
	{
		switch(keys){
			case Key.next :
				// Clamped to the texture range, so presses at either end leave the value and
				// picture unchanged but still save.
				if(no_times < (textures.Length - 1))
                   no_times += 1;
			break;
			
			case Key.back :
				if(no_times > 0)
                   no_times -= 1;
			break;
		}
		PlayerPrefs.SetInt("times",no_times);
		gui_texture.texture = textures[no_times];
	}
	
	public void setmode()
	{
		switch(keys){
			case Key.next :
				if(no_mode < (textures.Length - 1))
                   no_mode += 1;
			break;
			
			case Key.back :
				if(no_mode > 0)
                   no_mode -= 1;
			break;
		}
		PlayerPrefs.SetInt("mode",no_mode);
		gui_texture.texture = textures[no_mode];
	}
	
	public void setspeaker()
	{
		switch(keys){
			case Key.next :
			{
				// The picture index moves within the texture range, while the saved flag is set
				// outright: next always stores sound off (0) and back sound on (1), matching the
				// inverted mapping in defaults.
				if(no_speaker < (textures.Length - 1))
                   no_speaker += 1;
				PlayerPrefs.SetInt("sound",0);
			}
			break;
			
			case Key.back :
			{
				if(no_speaker > 0)
                   no_speaker -= 1;
				PlayerPrefs.SetInt("sound",1);
			}
			break;
		}
		gui_texture.texture = textures[no_speaker];
	}
	
	public bool IsMobile()
	{
		if(Application.platform == RuntimePlatform.Android)
			return true;
		
		return false;
	}
}
