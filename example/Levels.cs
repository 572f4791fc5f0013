// The scenes' part of the engine's host: for each level that the scripts load, its objects with the
// project's own components and their public fields wired, as the Unity scene holds them. Textures
// and sounds are named blank placeholders.
using System.Linq;
using UnityEngine;

/// <summary>
/// Every builder makes its objects through Make, which adds them to GameObject.all. Loop.Load
/// empties that list before it calls Build, so each level holds only what one Build call makes
/// here.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Order is shared: flags, shirts and uniforms are built from this array, so index i of each,
	/// and of teams as handed to the scripts, names the same team.
	/// </summary>
	public static readonly string[] teams = { "Brazil", "Germany", "Italy", "Spain", "France", "Argentina", "England", "Netherlands", "Portugal", "Uruguay" };
	/// <summary>
	/// Static, so the same two textures go to every button script in every level, while the objects
	/// themselves are rebuilt on each load.
	/// </summary>
	static readonly Texture2D normal = Tex("button"), selected = Tex("button selected");
	static readonly Texture2D[] flags = Teams("flag"), shirts = Teams("shirt"), uniforms = Teams("uniform");
	static readonly AudioClip click = new AudioClip { name = "click" };
	/// <summary>
	/// Never reset between levels, so screen rectangles keep moving right across loads and no two
	/// buttons made in one run overlap.
	/// </summary>
	static int slot;

	static Texture2D Tex(string name) => new Texture2D { name = name };
	static Texture2D[] Teams(string kind) => teams.Select(team => Tex(kind + " " + team)).ToArray();
	static Texture2D[] Pictures(params string[] names) => names.Select(Tex).ToArray();

	/// <summary>
	/// The parent is set before SetActive, and activeInHierarchy follows the parent chain. An
	/// active child of an inactive window therefore stays hidden, and GameObject.Find cannot see
	/// it, until the window is turned on.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	static GUITexture Picture(string name, GameObject parent = null) => Make(name, parent).AddComponent<GUITexture>();
	static GUIText Text(string name, GameObject parent = null) => Make(name, parent).AddComponent<GUIText>();

	/// <summary>A button: a GUITexture on a screen rectangle of its own, and a speaker for its click.</summary>
	static GameObject Button(string name, GameObject parent = null)
	{
		GUITexture gui = Picture(name, parent);
		gui.texture = normal;
		// Post-increment: the first button in a run covers x 0 to 10 and the third x 20 to 30, so
		// Game's touch at the third's centre, x 25, hits only that one.
		gui.pixelInset = new Rect(slot++ * 10, 0, 10, 10);
		// Menu, Play and PauseButton read this AudioSource back with GetComponent for their
		// scripts' sound, so it has to be added here first.
		gui.gameObject.AddComponent<AudioSource>();
		return gui.gameObject;
	}

	static Renderer Model(string name)
	{
		Renderer renderer = Make(name).AddComponent<Renderer>();
		// Game's State prints materials[1], so each model needs two materials, index 1 being the
		// shirt.
		renderer.materials = new[] { new Material { name = "skin" }, new Material { name = "shirt" } };
		return renderer;
	}

	/// <summary>
	/// The loading object is made, inactive, for every level before the switch; a name with no case
	/// builds only that object.
	/// </summary>
	public static void Build(string level)
	{
		GameObject loading = Make("loading", null, false);
		switch (level)
		{
			case "splash":
				Make("splash").AddComponent<splash>();
				break;
			case "mainmenu":
				MainMenu(loading);
				break;
			case "Quickplay":
				TeamChoice(false);
				GameObject menu = Make("quickplay_menu");
				Menu("btn_play", Status.Play_quick_match, menu, loading);
				Menu("btn_back", Status.Back, menu, loading);
				break;
			case "select stadium":
				GameObject grounds = Make("grounds");
				// Each ground button is named by its enum value, e.g. Ground_1, which is the name
				// Game's click and touch commands look up.
				foreach (Status ground in new[] { Status.Ground_1, Status.Ground_2, Status.Ground_3, Status.Ground_4 })
					Menu(ground.ToString(), ground, grounds, loading);
				Music();
				break;
			case "tounament_1":
				// true leaves out the opponent flag, model and arrows; the tournament buttons then
				// sit at top level with no parent.
				TeamChoice(true);
				Play("btn_status", Statuss.Play_Status, loading);
				Play("btn_back", Statuss.Back, loading);
				break;
			case "tounament_2":
				TournamentFlag("tflag_player", true);
				TournamentFlag("tflag_opponent", false);
				GameObject progress = Make("progress");
				progress.AddComponent<GUITexture>();
				// AddComponent runs Awake at once, so adding the GUITexture first means it already
				// exists when check_status wakes.
				progress.AddComponent<check_status>().tex = Pictures("progress 0", "progress 1", "progress 2", "progress 3");
				Play("btn_tmatch", Statuss.Play_Tmatch, loading);
				Play("btn_new", Statuss.New_tounament, loading);
				Play("btn_back", Statuss.Back, loading);
				break;
			case "setting":
				Menu("btn_back", Status.Back, Make("setting_menu"), loading);
				// Texture order is the stored value: arrow_setting shows textures[value] for times
				// and mode (0 to 2 here) and textures[1 - sound] for the speaker, so sound 1 shows
				// speaker on.
				SettingRow(_setting.Times, Pictures("time 3 min", "time 5 min", "time 10 min"));
				SettingRow(_setting.Mode, Pictures("mode easy", "mode normal", "mode hard"));
				SettingRow(_setting.Speaker, Pictures("speaker on", "speaker off"));
				break;
			case "shop_football":
				Shop(loading);
				break;
			case "Football_Match 2":
				Match();
				break;
		}
	}

	static void MainMenu(GameObject loading)
	{
		GameObject menu = Make("mainmenu");
		GameObject help = Button("help");
		// Made through Button and then hidden, so help still takes a screen slot but starts out of
		// view; deactivate gets the menu object.
		help.SetActive(false);
		help.AddComponent<deactivate>().mainMenu = menu;
		Menu("abtn_QuickPlay", Status.Quick_Match, menu, loading);
		Menu("abtn_tournament", Status.Tournament, menu, loading);
		Menu("abtn_setting", Status.Setting, menu, loading);
		// Menu returns its script so that one more field can be set; only this button gets the
		// help window.
		Menu("abtn_hellp", Status.Helps, menu, loading).Help_window = help;
		Menu("abtn_more", Status.MoreGames, menu, loading);
		Menu("btn_rating", Status.Rating, menu, loading);
		Menu("btn_adfree", Status.AdFree, menu, loading);
		Menu("btn_new_tounament", Status.New_tounament, menu, loading);
		btns_sound sound = Button("btn_sound").AddComponent<btns_sound>();
		sound.btns_texture = Pictures("sound on", "sound off");
		sound.btns_gui = sound.GetComponent<GUITexture>();
		sound.ButtonClickSound = click;
		Music();
	}

	static mainmenu Menu(string name, Status btn, GameObject parent, GameObject loading)
	{
		GameObject go = Button(name, parent);
		go.AddComponent<Animation>();
		mainmenu script = go.AddComponent<mainmenu>();
		script.btn = btn;
		script.normal_texture = normal;
		script.selectr_texture = selected;
		script.as_button = go.GetComponent<AudioSource>();
		script.Loaing_window = loading;
		return script;
	}

	static void Music()
	{
		GameObject go = Make("Music");
		go.AddComponent<AudioSource>();
		go.AddComponent<music>();
	}

	static void TeamChoice(bool tournament)
	{
		// In tournament mode the opponent flag and model are null, yet the opponent country text
		// is still made and passed on.
		GUITexture flagPlayer = Picture("flag_player"), flagOpponent = tournament ? null : Picture("flag_opponent");
		GUIText countryPlayer = Text("country_player"), countryOpponent = Text("country_opponent");
		Renderer player = Model("player"), opponent = tournament ? null : Model("opponent");
		Arrow_[] arrows = tournament ? new[] { Arrow_.next_player, Arrow_.back_player } : new[] { Arrow_.next_player, Arrow_.back_player, Arrow_.next_oplayer, Arrow_.back_oplayer };
		foreach (Arrow_ btn in arrows)
		{
			GameObject go = Button("arrow_" + btn);
			arrow_football script = go.AddComponent<arrow_football>();
			script.btn = btn;
			script.normal_texture = normal;
			script.selectr_texture = selected;
			script.btn_sound = go.GetComponent<AudioSource>();
			// Player arrows get the player flag and the other two the opponent flag; in tournament
			// mode only player arrows exist, so the null flag reaches no script.
			script.gui_Flag = btn == Arrow_.next_player || btn == Arrow_.back_player ? flagPlayer : flagOpponent;
			script.tex_Flag = flags;
			script.text_country = teams;
			script.shirtTex = shirts;
			script.gui_country_player = countryPlayer;
			script.gui_country_oplayer = countryOpponent;
			script.player = player;
			script.opoPlayer = opponent;
			script.is_tounament = tournament;
		}
	}

	/// <summary>
	/// With no parent the button is top level and shows at once; the shop passes play_window, so
	/// there it starts hidden.
	/// </summary>
	static play_Match Play(string name, Statuss btn, GameObject loading, GameObject parent = null)
	{
		GameObject go = Button(name, parent);
		play_Match script = go.AddComponent<play_Match>();
		script.btn = btn;
		script.normal_texture = normal;
		script.selectr_texture = selected;
		script.btn_sound = go.GetComponent<AudioSource>();
		script.Loaing_window = loading;
		return script;
	}

	static void TournamentFlag(string name, bool player)
	{
		GameObject go = Make(name);
		go.AddComponent<GUITexture>();
		flag_tounament_set script = go.AddComponent<flag_tounament_set>();
		script.is_player_team = player;
		script.Flag = flags;
		script.names = teams;
		script.country_name = go.AddComponent<GUIText>();
	}

	static void SettingRow(_setting btn, Texture2D[] textures)
	{
		// The picture is named after the setting, e.g. Times, and its arrows Times_next and
		// Times_back. Both arrows share the textures and the picture, as arrow_setting keeps one
		// static value per setting.
		GUITexture shown = Picture(btn.ToString());
		foreach (Key key in new[] { Key.next, Key.back })
		{
			arrow_setting script = Button(btn + "_" + key).AddComponent<arrow_setting>();
			script.btn = btn;
			script.keys = key;
			script.normal_texture = normal;
			script.selectr_texture = selected;
			script.btn_sound = click;
			script.textures = textures;
			script.gui_texture = shown;
		}
	}

	static void Shop(GameObject loading)
	{
		// Only main_window starts active, so buttons in the other three windows stay inactive, and
		// Loop.Frame skips them, until a script turns their window on.
		GameObject main = Make("main_window"), play = Make("play_window", null, false);
		GameObject shop = Make("shop_window", null, false), environment = Make("environment_window", null, false);
		foreach (string type in new[] { "play", "shop", "quit" })
		{
			btns_mainmenu script = Button("btn_" + type, main).AddComponent<btns_mainmenu>();
			script.btnType = type;
			script.btns_texture = new[] { normal, selected };
			script.btns_gui = script.GetComponent<GUITexture>();
			script.ButtonClickSound = click;
			script.mainmenu_window = main;
			script.playmenu_window = play;
			script.shop_window = shop;
		}
		btns_sound1 sound = Button("btn_sound", main).AddComponent<btns_sound1>();
		sound.btns_texture = Pictures("sound on", "sound off");
		sound.btns_gui = sound.GetComponent<GUITexture>();
		sound.ButtonClickSound = click;
		Menu("btn_play_tounament", Status.Play_tounament, play, loading);
		Play("btn_quick_match", Statuss.Play_quick_match, loading, play);
		Play("btn_qmatch", Statuss.Play_Qmatch, loading, play);
		// Each Environment button sits in one window and names the other: btn_environment lives in
		// shop_window and points to environment_window, and btn_shop_items the reverse.
		Environment("btn_environment", shop, environment, main);
		Environment("btn_shop_items", environment, shop, main);
	}

	/// <summary>A shop button that swaps its own window for the other one.</summary>
	static void Environment(string name, GameObject window, GameObject other, GameObject main)
	{
		btns_mshp script = Button(name, window).AddComponent<btns_mshp>();
		script.levelToLoad = "environment";
		script.btns_texture = new[] { normal, selected };
		script.btns_gui = script.GetComponent<GUITexture>();
		script.ButtonClickSound = click;
		script.totalPoints = script.gameObject.AddComponent<GUIText>();
		script.mainmenu_window = main;
		script.other_window = other;
		script.itsself_window = window;
	}

	static void Match()
	{
		// Runs for the player, then the opponent, giving each a flag_ object with GUITexture, flag
		// and GUIText, and a team_ model with clothchange.
		foreach (bool player in new[] { true, false })
		{
			string side = player ? "player" : "opponent";
			GameObject go = Make("flag_" + side);
			go.AddComponent<GUITexture>();
			flag script = go.AddComponent<flag>();
			script.is_player_team = player;
			script.Flag = flags;
			script.name_ = teams;
			script.text_gui = go.AddComponent<GUIText>();
			clothchange cloth = Model("team_" + side).gameObject.AddComponent<clothchange>();
			cloth.is_player_team = player;
			cloth.uniform = uniforms;
		}
		GameObject window = Make("pause_window", null, false);
		GameObject ad = Make("airpush");
		ad.AddComponent<AdWall>();
		// btn_pause alone is top level and visible; the other pause buttons sit in the hidden
		// window, and all four get that window as window_owned.
		PauseButton("btn_pause", PauseStatus.Pause, null, window);
		PauseButton("btn_resume", PauseStatus.Resume, window, window);
		PauseButton("btn_mainmenu", PauseStatus.Mainmenu, window, window).airpushObj = ad;
		PauseButton("btn_next_half", PauseStatus.Next_half, window, window);
		GameObject over = Make("gameover", null, false);
		// result itself is top level and active, while the flags, text and the next and replay
		// buttons it gets live under the hidden gameover object.
		next_haf result = Make("result").AddComponent<next_haf>();
		result.flag_player = Picture("result_flag_player", over);
		result.flag_opponent = Picture("result_flag_opponent", over);
		result.flag_texture = flags;
		result.name_flag = teams;
		result.text_status = Text("result_text", over);
		result.gameover_window = over;
		result.next_btn = PauseButton("btn_next", PauseStatus.Next, over, over).gameObject;
		result.replay_btn = PauseButton("btn_replay", PauseStatus.Replay, over, over).gameObject;
		result.winSound = Make("win_sound").AddComponent<AudioSource>();
		result.lose_wid = Make("lose_sound").AddComponent<AudioSource>();
		GameObject kickoff = Make("kickoff");
		Make("kickoff_ball", kickoff);
		kickoff.AddComponent<TimedObjectDestructor>().detachChildren = true;
	}

	/// <summary>
	/// parent sets where the button sits and whether it starts hidden, while window is what the
	/// script gets; they differ for btn_pause, which has no parent.
	/// </summary>
	static pause PauseButton(string name, PauseStatus btn, GameObject parent, GameObject window)
	{
		GameObject go = Button(name, parent);
		pause script = go.AddComponent<pause>();
		script.btn = btn;
		script.normal_texture = normal;
		script.selectr_texture = selected;
		script.btn_sound = go.GetComponent<AudioSource>();
		script.window_owned = window;
		return script;
	}
}
