/*
 * Lets the player step through teams with arrow buttons, one component per arrow, each choosing
 * its side and direction through btn. All arrows share the static indices flag_player_no and
 * flag_oplayer_no, so a press on one arrow is seen by the others. Each step saves the index to
 * PlayerPrefs, then updates the flag, country name and shirt texture from the arrays at that same
 * index. Touch input is handled in Update on any platform and mouse callbacks only off Android;
 * both paths end in ActionUp.
 */
using UnityEngine;

[System.Serializable]
public class arrow_football : MonoBehaviour {
	
	public Texture2D normal_texture;
	public Texture2D selectr_texture;
	public AudioSource btn_sound;
	public Arrow_ btn = Arrow_.next_player; 

	
	/// <summary>
	/// Static, so every arrow instance reads and writes the same selection; the stepping methods
	/// keep the two indices apart.
	/// </summary>
	[System.NonSerialized]
	public static int flag_player_no;
	[System.NonSerialized]
	public static int flag_oplayer_no;
	
	public GUITexture gui_Flag;
	public Texture2D[] tex_Flag;
	
	public GUIText gui_country_player;
	public GUIText gui_country_oplayer;
	public string[] text_country;
	
	/// <summary>
	/// Per-instance state for the shirt change: ActionUp only acts while this is ddefault.
	/// </summary>
	private atn_playermation atn_player = atn_playermation.ddefault;
	private atn_oplayermation atn_oplayer = atn_oplayermation.oddefault;
	public Renderer player;
	public Renderer opoPlayer;
	
	public Texture[] shirtTex;
	public bool is_tounament = false;
	private int abc;

	public GUITexture arrow_back;
	public GUITexture arrow_next;
	
	private GameObject cylnder_player;
	private GameObject cylnder_oplayer;
	private GameObject model_player;
	private GameObject model_oplayer;
	
	
	
	
	public void Start (){
		cylnder_player = GameObject.Find("model_player");
		cylnder_oplayer = GameObject.Find("model_opponent");
		model_player = GameObject.Find("ch_player");
		model_oplayer = GameObject.Find("ch_oplayer");
		
		
		// GetInt returns 0 for a key never saved, so a first run starts both sides on index 0 of
		// every array.
		flag_player_no = PlayerPrefs.GetInt("flag_player_no");
		flag_oplayer_no = PlayerPrefs.GetInt("flag_oplayer_no");
	
		gui_country_oplayer.text = text_country[flag_oplayer_no];
		gui_country_player.text = text_country[flag_player_no];
		
		// In a tournament only the player's shirt is applied, and the
		// opponent index is overwritten after its country text was already shown.
		if(is_tounament)
		{
			changePlayerTexture(flag_player_no);
			flag_oplayer_no = 20;
		}
		else
		{
			changeOpoPlayerTexture(flag_oplayer_no);
			changePlayerTexture(flag_player_no);
		
			// Only the next-arrow instance of each side sets the shared flag image, so this
			// GUITexture shows that side's flag.
			if(btn == Arrow_.next_oplayer)
				gui_Flag.texture = tex_Flag[flag_oplayer_no];
		}
		
		if(btn == Arrow_.next_player)
			gui_Flag.texture = tex_Flag[flag_player_no];
	}
	
	public void play_btn_sound()
	{
		if(PlayerPrefs.GetInt("sound") == 1)
			btn_sound.Play();
	}
	
	
	
	public void Update (){
	
		
		if(Input.touchCount > 0){
			for(var i = 0; i < Input.touchCount; i++){
				Touch touch = Input.GetTouch(i);
				if(touch.phase == TouchPhase.Began){
					// A touch that begins on the arrow highlights it and plays the click; the step
					// itself waits for the release.
					if(GetComponent<GUITexture>().HitTest(touch.position)){
						GetComponent<GUITexture>().texture = selectr_texture;
						play_btn_sound();
					}
				}
				if(touch.phase == TouchPhase.Ended){
					if(GetComponent<GUITexture>().HitTest(touch.position))
						ActionUp();
					// Reset on every ended touch, even one released outside the arrow, so a press
					// dragged off leaves no highlight.
					GetComponent<GUITexture>().texture = normal_texture;
				}		
			}
		}
		
		//--------play
		
		switch (atn_player)
		{   case atn_playermation.ddefault:
			break;
			case atn_playermation.player_in :
			atn_player = atn_playermation.ddefault;
			break;
			// player_out reapplies the shirt and moves to player_in, which falls back to ddefault
			// on the next frame.
			case atn_playermation.player_out :
			changePlayerTexture(flag_player_no);
			atn_player = atn_playermation.player_in;
			break;
		}
		
		//--------OPponents
		
		switch (atn_oplayer)
		{   case atn_oplayermation.oddefault:
			break;
			case atn_oplayermation.oplayer_in :
			atn_oplayer = atn_oplayermation.oddefault;
			break;
			case atn_oplayermation.oplayer_out :
			changeOpoPlayerTexture(flag_oplayer_no);
			atn_oplayer = atn_oplayermation.oplayer_in;
			break;
		}
		
		
		// Only the next_player arrow listens for Escape, so the scene load is started from one
		// instance.
		if((btn == Arrow_.next_player) && IsMobile())
		{
			if(Input.GetKeyDown(KeyCode.Escape))
				Application.LoadLevel("mainmenu");
		}
	}
	
	
	
	public void changePlayerTexture(int tex)
	{
		// Material slot 1 carries the shirt; shirtTex is indexed like tex_Flag, so it must be at
		// least as long.
		player.materials[1].mainTexture = shirtTex[tex];
	}
	
	
	public void changeOpoPlayerTexture(int tex)
	{
		opoPlayer.materials[1].mainTexture = shirtTex[tex];
	}
	
	public void OnMouseEnter (){
		
		if(IsMobile() == false)
		{
			play_btn_sound();
			GetComponent<GUITexture>().texture = selectr_texture;
		}
	}
	
	public void OnMouseExit (){
		
		if(IsMobile() == false)
			GetComponent<GUITexture>().texture = normal_texture;
	}
	
	public void OnMouseUp (){
		if(IsMobile() == false)
			ActionUp();
	}
	
	public void next_player()
	{
	
		// Steps forward but never onto the opponent's index: if the next slot is taken it jumps
		// two, unless the taken slot is the last one. With 5 flags, player 1 and opponent 2 gives
		// 3; player 3 and opponent 4 leaves 3.
		if(flag_player_no < (tex_Flag.Length - 1))
		{
			if((flag_player_no + 1) != flag_oplayer_no)
				flag_player_no += 1;
			else
			{
				if((flag_player_no + 1) != (tex_Flag.Length - 1))
					flag_player_no += 2;
			}
		}
	
	
		PlayerPrefs.SetInt("flag_player_no",flag_player_no);
		gui_Flag.texture = tex_Flag[flag_player_no];
	}
	
	public void back_player()
	{
		// Mirror of next_player: with the opponent at 2, player 3 moves to 1; with the opponent at
		// 0, player 1 stays.
		if(flag_player_no > 0)
		{
			if((flag_player_no - 1) != flag_oplayer_no)
				flag_player_no -= 1;
			else
			{
				if((flag_player_no - 1) != 0)
					flag_player_no -= 2;
			}
		}
		
		
		PlayerPrefs.SetInt("flag_player_no",flag_player_no);
		gui_Flag.texture = tex_Flag[flag_player_no];
	}
	
	public void next_opponent()
	{
		// Same skip rule as next_player with the two sides swapped.
		if(flag_oplayer_no < (tex_Flag.Length - 1))
		{
			if((flag_oplayer_no + 1) != flag_player_no)
				flag_oplayer_no += 1;
			else
			{
				if((flag_oplayer_no + 1) != (tex_Flag.Length - 1))
					flag_oplayer_no += 2;
			}
		}
	
		PlayerPrefs.SetInt("flag_oplayer_no",flag_oplayer_no);
		gui_Flag.texture = tex_Flag[flag_oplayer_no];
	}
	
	public void back_opponent()
	{
		if(flag_oplayer_no > 0)
		{
			if((flag_oplayer_no - 1) != flag_player_no)
				flag_oplayer_no -= 1;
			else
			{
				if((flag_oplayer_no - 1) != 0)
					flag_oplayer_no -= 2;
			}
		}
		
		
		PlayerPrefs.SetInt("flag_oplayer_no",flag_oplayer_no);
		gui_Flag.texture = tex_Flag[flag_oplayer_no];
	}
	
	public void ActionUp()
	{
		switch(btn)
		{
			case Arrow_.next_player :
			{
				if(atn_player == atn_playermation.ddefault)
				{
					// A press at the last index does nothing here; when the opponent blocks the
					// step, next_player leaves the index as it is and the shirt and name are only
					// refreshed.
					if(flag_player_no < (tex_Flag.Length - 1))
					{
						
						next_player();
						changePlayerTexture(flag_player_no);
						gui_country_player.text = text_country[flag_player_no];
					}
				}
			}
			break;
			
			case Arrow_.back_player :
			{
				if(atn_player == atn_playermation.ddefault)
				{
					if(flag_player_no > 0)
					{
						back_player();
						changePlayerTexture(flag_player_no);
						gui_country_player.text = text_country[flag_player_no];
					}
				}
			}
			break;
			
			case Arrow_.next_oplayer :
			{
				if(atn_oplayer == atn_oplayermation.oddefault)
				{
					if(flag_oplayer_no < (tex_Flag.Length - 1))
					{
						next_opponent();
						changeOpoPlayerTexture(flag_oplayer_no);
						gui_country_oplayer.text = text_country[flag_oplayer_no];
					}
				}
			}
			break;
			
			case Arrow_.back_oplayer :
			{
				if(atn_oplayer == atn_oplayermation.oddefault)
				{
					if(flag_oplayer_no > 0)
					{
						back_opponent();
						changeOpoPlayerTexture(flag_oplayer_no);
						gui_country_oplayer.text = text_country[flag_oplayer_no];
					}
				}
			}
			break;
		}
	}
	
	public bool IsMobile()
	{
		// Only Android counts as mobile; every other platform uses the mouse callbacks.
		if(Application.platform == RuntimePlatform.Android)
			return true;
		
		return false;
	}
}
