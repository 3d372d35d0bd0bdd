// The start. It does the engine's part: writes the chosen level as the Home menu does, creates
// MainMenu_ as the Home scene does, builds the GamePlay scene in code (the objects and fields that
// the scripts read, set as Unity would load them from the scene), runs its first frame, then runs
// one command a line from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Runs the game without the engine's editor. Begin stores the level, loads Home so that MainMenu_
/// exists, then loads GamePlay. Loading GamePlay runs BuildGamePlay, registered in Engine.Scenes,
/// which fills the static fields game, guard, zone, character_Health and fps_Player. Main then
/// passes each line of standard input to Run, which acts through those fields and ends with a
/// zero-length Frame. Frame keeps the last printed scene name and dialogue lines in the screen
/// dictionary and prints only what changed. Show reads the goals by reflection, turning
/// Levels_Objectives.Positions names into field names through Word.
/// </summary>
public static class Program {

	/// <summary>
	/// Each level's message, as translateToChinese knows it, and the goals it names.
	/// </summary>
	static readonly string[,] Levels = {
		{ "A Angry Gorilla Is Crazy In Jungle & Is Attacking\nOn Animals!!! Shoot It Down. Beware Of Gorilla \nAttacks & Show Your Shooting Skills!\nFollow The Red Target Indications In Map.",
			"gorilla 1" },
		{ "A Wild Tiger Is Chasing A Deer...\nMove Ahead & Save The Deer By Hunting A Tiger! \nDon't Let The Tiger Escape.\nFollow The Red Target Indications In Map.",
			"tiger 1" },
		{ "A Safari Cheetah Is Attacking On Your Friend...\nHunt It Down!!! Move Qucikly To Save Your Friend.\nFollow The Red Target Indications In Map.",
			"cheetah 1" },
		{ "A Lion Is Following A Zebra For Its Prey!\nUnleash Your Shooting Skills By Hunting Wild Lion \nTo Save The Zebra.\nFollow The Red Target Indications In Map.",
			"lion 1" },
		{ "Its Time For Deer Hunting!!! Hunt 2 Wild Deers\n& 1 Elephant.\nFollow The Red Target Indications In Map.",
			"deer 2 elephant 1" },
		{ "Go For Hunting Adventure & Hunt 2 Zebras & 1 Buffalo!\nFollow The Red Target Indications In Map.",
			"zebra 2 buffalo 1" },
		{ "Survive At The Safari Jungle & Hunt 2 Giraffe \n& 1 Dangerous Heyna. \nFollow The Red Target Indications In Map.",
			"giraffe 2 heyna 1" },
		{ "Show Your Brutal Attacking Skills To Hunt Down\n2 Lioness & 2 Hippopotamus!!!\nFollow The Red Target Indications In Map.",
			"lioness 2 hipo 2" },
		{ "Go For Hunting Adventure & Hunt 2 Buffaloes & 2 Tigers!\nFollow The Red Target Indications In Map.",
			"buffalo 2 tiger 2" },
		{ "Show Your Safari Hunting Skills & Shoot 1 Giraffe, \n2 Zebras & 1 Deer.\nFollow The Red Target Indications In Map.",
			"giraffe 1 zebra 2 deer 1" },
		{ "Hunt Down 1 Wild Deer, 1 Zebra, 1 Lioness, 1 Cheetah\n & 1 Angry Gorilla!\nFollow The Red Target Indications In Map.",
			"deer 1 zebra 1 lioness 1 cheetah 1 gorilla 1" },
		{ "Save Yourself & Shoot 1 Wild Lion, 1 Heyna\n& 2 Hippopotamus!\nFollow The Red Target Indications In Map.",
			"lion 1 heyna 1 hipo 2" },
		{ "Shoot 2 Wild Zebras, 1 Buffalo & 2 Wild Tigers!\nFollow The Red Target Indications In Map.",
			"zebra 2 buffalo 1 tiger 2" },
		{ "Shoot 1 Safari Elephant, 1 Gorilla, 1 Giraffe & 1 Cheetah!\nFollow The Red Target Indications In Map.",
			"elephant 1 gorilla 1 giraffe 1 cheetah 1" },
		{ "Shoot 2 Wild Deers, 1 Zebra, 1 Heyna & 1 Hippopotamus!\nFollow The Red Target Indications In Map.",
			"deer 2 zebra 1 heyna 1 hipo 1" },
		{ "Shoot 2 Zebras & 2 Gorillas!\nFollow The Red Target Indications In Map.",
			"zebra 2 gorilla 2" },
		{ "Shoot 1 Wild Lion, 1 Lioness, 1 Tiger & 1 Cheetah!\nFollow The Red Target Indications In Map.",
			"lion 1 lioness 1 tiger 1 cheetah 1" },
		{ "Shoot 1 Wild Zebra, 1 Giraffe, 1 Gorrila & 1 Heyna!\nFollow The Red Target Indications In Map.",
			"zebra 1 giraffe 1 gorilla 1 heyna 1" },
		{ "Shoot 2 Giraffes & 2 Elephants!\nFollow The Red Target Indications In Map.",
			"giraffe 2 elephant 2" },
		{ "Shoot 1 Wild Deer, 1 Giraffe, 1 Lioness\n& 1 Hippopotamus!\nFollow The Red Target Indications In Map.",
			"deer 1 giraffe 1 lioness 1 hipo 1" },
	};
	/// <summary>
	/// wait runs whole frames of this length, for example "wait 2" gives 20 frames of 0.1 s; a wait
	/// under half a step runs no frame.
	/// </summary>
	const float Step = 0.1f;

	// The GamePlay scene now loaded, for the commands.
	public static GameController game;
	public static Rendom_NevMesh guard;
	public static AreaBoundary zone;
	public static FPS_Player_Health character_Health;
	public static FPSPlayer fps_Player;
	/// <summary>
	/// The "scene" key holds the last printed scene name; every other key is a dialogue's name
	/// mapped to its last printed line, or to null while it is inactive. A missing key reads as
	/// null, so an object that starts inactive prints nothing.
	/// </summary>
	static readonly Dictionary<string, string> screen = new Dictionary<string, string> ();

	public static void Main (string[] args) {
		// The level comes from the first argument, default 1, and must fall in 1 to 20, the rows
		// of Levels, because SurvivalLevelsManager.Start indexes Levels with it minus one.
		Begin (args.Length > 0 ? int.Parse (args [0]) : 1);
		for (string line; (line = Console.ReadLine ()) != null;)
			Run (line.Trim ());
	}

	/// <summary>
	/// The builder must be registered before GamePlay loads. The Frame between the two loads lets
	/// MainMenu_ wake and mark itself kept; without it the GamePlay load would clear the menu. The
	/// level is stored before that load because BuildGamePlay and SurvivalLevelsManager.Start both
	/// read it.
	/// </summary>
	public static void Begin (int level) {
		Engine.Scenes ["GamePlay"] = BuildGamePlay;
		SceneManager.LoadScene ("Home");
		if (!MainMenu_.instance)
			new GameObject ("MainMenu").AddComponent<MainMenu_> ();
		PlayerPrefs.SetInt ("Level", level);
		Frame (0f);
		SceneManager.LoadScene ("GamePlay");
		// This frame wakes and starts the built scene, so the chosen level's objective is switched
		// on before the first command.
		Frame (0f);
	}

	/// <summary>
	/// Runs a frame, then prints the scene and the dialogues and canvases that came up or closed in it.
	/// </summary>
	static void Frame (float seconds) {
		Engine.Frame (seconds);
		string scene = SceneManager.GetActiveScene ().name;
		if (screen.GetValueOrDefault ("scene") != scene)
			Console.WriteLine ("scene " + scene);
		screen ["scene"] = scene;
		// game is null until GamePlay is first built, so in Home only the scene name prints. Once
		// GamePlay is left, the fields still point at the cleared objects, which read as inactive
		// and so print as closed.
		if (game == null)
			return;
		foreach (GameObject ui in Screen ()) {
			// A change to any text inside an open dialogue changes its line, so the dialogue
			// prints again as up.
			string now = ui.activeInHierarchy ? Line (ui) : null;
			if (now != screen.GetValueOrDefault (ui.name))
				Console.WriteLine (now != null ? "up: " + now : "closed: " + ui.name);
			screen [ui.name] = now;
		}
	}

	static GameObject[] Screen () {
		// The order in which changes print and in which Show lists open dialogues.
		return new[] { game.Tutorial, game.ObjectiveDialogue, game.PauseDialogue, game.FailDialogue, game.MAinCanvas, game.GeneralCanvas };
	}

	static string Line (GameObject ui) {
		// The texts come in GetComponentsInChildren order, the object's own first and then each
		// child depth-first. ObjectiveDialogue therefore gives Title, Message, then ObjectiveText.
		return ui.name + string.Concat (ui.transform.GetComponentsInChildren<Text> ().Select (t => " | " + t.text));
	}

	/// <summary>
	/// Runs one command, then a frame of no time, so that what it started is awake.
	/// </summary>
	public static void Run (string command) {
		// Only the first space splits. In "enter Player" the command is "enter" and the argument
		// is "Player", and everything after the first space stays in the argument.
		string[] words = command.Split (' ', 2);
		string arg = words.Length > 1 ? words [1] : "";
		switch (words [0]) {
		case "":
			return;
		case "wait":
			for (int i = (int)Math.Round (float.Parse (arg, CultureInfo.InvariantCulture) / Step); i > 0; i--)
				Frame (Step);
			break;
		case "hunt":
			// The argument is an animal name in lower case such as "deer". Any other name counts
			// nothing and raises no event.
			game.All_Levels.Animal_Hunted (arg);
			break;
		case "shoot":
			// Each behaviour on the guard with a one-parameter ApplyDamage gets it.
			// Health_Bar_Decreas drops from 100 to 90 and sets getHit_.
			guard.gameObject.SendMessage ("ApplyDamage", 10f);
			break;
		case "enter":
			// A new tagged object is made for every enter or exit and stays in the scene.
			zone.gameObject.SendMessage ("OnTriggerEnter", Tagged (arg));
			break;
		case "exit":
			zone.gameObject.SendMessage ("OnTriggerExit", Tagged (arg));
			break;
		case "show":
			Show ();
			break;
		case "ObjectiveDialogueOk_Button_Click":
			// This goes through Button.Click, so an inactive or non-interactable button does
			// nothing, unlike calling the method directly through the default case.
			game.ObjectiveDialogue_Ok_Btn.Click ();
			break;
		case "SwitchControls":
			// SwitchControl_Btn is held as an Image; its Button sits on the same object.
			game.SwitchControl_Btn.GetComponent<Button> ().Click ();
			break;
		default:
			// Any public instance method declared on GameController itself with no parameters can
			// be called by its exact name. DeclaredOnly keeps inherited ones such as GetComponent
			// out. An unknown command returns before the frame.
			MethodInfo method = typeof (GameController).GetMethod (words [0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (method == null) {
				Console.WriteLine ("unknown command: " + command);
				return;
			}
			method.Invoke (game, null);
			break;
		}
		// A zero-length frame advances no time but runs Awake, OnEnable and Start for what the
		// command switched on, and resumes coroutines that yielded no wait.
		Frame (0f);
	}

	static Collider Tagged (string tag) {
		GameObject o = new GameObject (tag);
		o.tag = tag;
		// Trigger messages take a Collider; only its object's tag carries meaning.
		return o.AddComponent<Collider> ();
	}

	static void Show () {
		string scene = SceneManager.GetActiveScene ().name;
		Console.WriteLine ("scene " + scene + ", timeScale " + Time.timeScale + ", LevelEnd " + PlayerPrefs.GetString ("LevelEnd"));
		if (scene != "GamePlay")
			return;
		foreach (GameObject ui in Screen ())
			if (ui.activeInHierarchy)
				Console.WriteLine ("up: " + Line (ui));
		string goals = "";
		// GetComponentsInChildren here returns only active objectives, so this is the first active
		// one in child order.
		Levels_Objectives objective = game.All_Levels.GetComponentsInChildren<Levels_Objectives> ().First ();
		foreach (string animal in Animals ())
			if ((bool)Get (objective, "IsFight_" + Word (animal) + "_Target"))
				goals += " " + animal + " " + ((Text)Get (game.All_Levels, "Total_" + animal + "_t")).text + "/" + Get (objective, Word (animal) + "_Target");
		Console.WriteLine ("mode " + (game.Fps_Player.activeInHierarchy ? "fps" : "character") + ", goals" + goals);
		Animator anim = guard.GetComponent<Animator> ();
		// attack takes precedence over walk when both are set.
		Console.WriteLine ("guard at " + guard.transform.position + (anim.GetBool ("attack") ? " attacking" : anim.GetBool ("walk") ? " walking" : ""));
		Console.WriteLine ("health: character " + character_Health.Health + ", fps player " + fps_Player.hitPoints);
	}

	static string[] Animals () {
		// The first Positions name is dropped; the rest are the animal words used by hunt and by
		// the goal strings.
		return Enum.GetNames (typeof (Levels_Objectives.Positions)).Skip (1).ToArray ();
	}

	/// <summary>
	/// The animal as Levels_Objectives spells it in its field names.
	/// </summary>
	static string Word (string animal) {
		// "hipo" becomes "Hipo", while "gorilla" is given the "Gorrila" spelling.
		return animal == "gorilla" ? "Gorrila" : char.ToUpper (animal [0]) + animal.Substring (1);
	}

	static object Get (object o, string field) {
		// Only public instance fields are found; an unknown name makes GetField return null and
		// this line throw.
		return o.GetType ().GetField (field).GetValue (o);
	}

	static void Set (object o, string field, object value) {
		o.GetType ().GetField (field).SetValue (o, value);
	}

	static GameObject Place (string name, Vector3 position) {
		GameObject o = new GameObject (name);
		o.transform.position = position;
		return o;
	}

	static GameObject Child (GameObject parent, string name, bool active = true) {
		GameObject child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		child.SetActive (active);
		return child;
	}

	static GameObject Hidden (string name) {
		GameObject o = new GameObject (name);
		o.SetActive (false);
		return o;
	}

	/// <summary>
	/// goals holds name and count pairs. "deer 2 elephant 1" sets IsFight_Deer_Target true,
	/// Deer_Target 2 and Icon_Position_1 to deer, then the same for Elephant with Icon_Position_2.
	/// An odd word count runs past the array. The objective is made inactive, so it wakes only when
	/// activated.
	/// </summary>
	static Levels_Objectives Objective (SurvivalLevelsManager manager, string name, string msg, string goals) {
		Levels_Objectives objective = Child (manager.gameObject, name, false).AddComponent<Levels_Objectives> ();
		objective.game_Controller = game;
		objective.msg = msg;
		string[] words = goals.Split (' ');
		for (int i = 0; i < words.Length; i += 2) {
			Set (objective, "IsFight_" + Word (words [i]) + "_Target", true);
			Set (objective, Word (words [i]) + "_Target", int.Parse (words [i + 1]));
			Set (objective, "Icon_Position_" + (i / 2 + 1), Enum.Parse<Levels_Objectives.Positions> (words [i]));
		}
		return objective;
	}

	static void BuildGamePlay () {
		game = new GameObject ("GameController").AddComponent<GameController> ();
		// Four spawn points, 10 units from the origin on each axis.
		game.fps_pos = new[] { Place ("fps_pos", new Vector3 (10, 0, 0)), Place ("fps_pos", new Vector3 (0, 0, 10)),
			Place ("fps_pos", new Vector3 (-10, 0, 0)), Place ("fps_pos", new Vector3 (0, 0, -10)) };
		// Each jeep point is its spawn point moved 3 units along z, in the same order.
		game.jeep_pos = game.fps_pos.Select (p => Place ("jeep_pos", p.transform.position + new Vector3 (0, 0, 3))).ToArray ();
		game.MAinCanvas = new GameObject ("MAinCanvas");
		game.GeneralCanvas = new GameObject ("GeneralCanvas");
		game.GeneralCanvas_Objects = new[] { Child (game.GeneralCanvas, "Goal_Bar", false), Child (game.GeneralCanvas, "Timer", false) };
		game.PauseDialogue = Hidden ("PauseDialogue");
		game.Tutorial = Hidden ("Tutorial");
		// Child 0 holds the title and the next-objective message, child 1 is the OK button.
		game.ObjectiveDialogue = Hidden ("ObjectiveDialogue");
		GameObject panel = Child (game.ObjectiveDialogue, "Panel");
		Child (panel, "Title").AddComponent<Text> ().text = "Objective";
		Child (panel, "Message").AddComponent<Text> ();
		game.ObjectiveDialogue_Ok_Btn = Child (game.ObjectiveDialogue, "Ok_Btn").AddComponent<Button> ();
		// Both the button and the ObjectiveDialogueOk_Button_Click command reach GameController
		// through this listener.
		game.ObjectiveDialogue_Ok_Btn.onClick.AddListener (game.ObjectiveDialogueOk_Button_Click);
		// Level_wise_Targets finds this by name with transform.Find, so the name must stay as it
		// is.
		Child (game.ObjectiveDialogue, "ObjectiveText").AddComponent<Text> ();
		game.FailDialogue = Hidden ("FailDialogue");
		Child (game.FailDialogue, "Background");
		Child (game.FailDialogue, "Water_Text").AddComponent<Text> ();
		Child (game.FailDialogue, "Message_Text").AddComponent<Text> ();

		GameObject character = new GameObject ("ThirdpersonPlayer");
		character.tag = "Player";
		character.AddComponent<Animator> ();
		// Kept in a static field so that Show can print its Health.
		character_Health = character.AddComponent<FPS_Player_Health> ();
		character_Health.game_Controller = game;
		character_Health.Health_Bar = new GameObject ("Character_Health_Bar").AddComponent<Image> ();
		game.ThirdpersonPlayer_ = character;
		game.Character_Objects = new[] { character, new GameObject ("Character_Camera"), new GameObject ("Character_Model"), new GameObject ("Character_Controls") };
		game.Fps_Main = Hidden ("Fps_Main");
		game.Fps_Player = Child (game.Fps_Main, "Fps_Player");
		fps_Player = game.Fps_Player.AddComponent<FPSPlayer> ();
		game.Fps_Objects = new[] { game.Fps_Main, Hidden ("Fps_Controls") };
		game.Jeep = new GameObject ("Jeep");
		game.Jeep.tag = "Vehicle";
		// The mission's first SwitchControls flips this, so the mission opens on foot.
		game.Is_Character_Or_FPs = true;

		// SurvivalLevelsManager.FadeAnim looks up the animation state by this clip's name; the
		// indexer creates the state on first use.
		game.fade_Bg = Hidden ("Fade_Bg").AddComponent<Animation> ();
		game.fade_Bg.clip = new AnimationClip { name = "Fade" };
		game.SwitchControl_Btn = new GameObject ("SwitchControl_Btn").AddComponent<Image> ();
		game.SwitchControl_Btn.gameObject.AddComponent<Button> ().onClick.AddListener (game.SwitchControls);
		game.Gun_Image = new Sprite { name = "Gun" };
		game.Character_Image = new Sprite { name = "Character" };
		game.JeepMini_Map = Hidden ("JeepMini_Map");
		game.mini_map = Hidden ("MiniMap").AddComponent<MapCanvasController> ();
		game.mini_map.Map_Camera = Place ("Map_Camera", new Vector3 (0, 50, 0)).transform;
		game.mini_map.Fps_Player = game.Fps_Player;
		game.mini_map.Character_Player = character;
		new GameObject ("Crosshair(Clone)");
		game.deathSound = new AudioClip { name = "deathSound" };

		SurvivalLevelsManager manager = game.All_Levels = new GameObject ("All_Levels").AddComponent<SurvivalLevelsManager> ();
		manager.gameObject.AddComponent<AudioSource> ();
		manager.game_Controller = game;
		// The goal icons and their labels.
		foreach (FieldInfo f in typeof (SurvivalLevelsManager).GetFields ())
			if (f.FieldType == typeof (GameObject))
				f.SetValue (manager, new GameObject (f.Name));
			else if (f.FieldType == typeof (Text)) {
				// Every public GameObject field of the manager gets an empty object named after
				// it, and every Text field gets a label reading "0", which is the count Show
				// prints before any change.
				Text label = new GameObject (f.Name).AddComponent<Text> ();
				label.text = "0";
				f.SetValue (manager, label);
			}
		// Five icon slots 40 units apart; level 11 names five animals, the most of any level.
		manager.icon_Pos = Enumerable.Range (0, 5).Select (i => Place ("icon_Pos", new Vector3 (40 * i, -200, 0))).ToArray ();
		// One hidden minimap marker per animal, in Positions order after the first name.
		manager.All_Animals_MiniMaps = Animals ().Select (a => Hidden (a + "_MiniMap")).ToArray ();
		// One objective per row of Levels, 20 in all, named Level_1 to Level_20.
		manager.Levels = new GameObject [Levels.GetLength (0)];
		for (int i = 0; i < manager.Levels.Length; i++)
			manager.Levels [i] = Objective (manager, "Level_" + (i + 1), Levels [i, 0], Levels [i, 1]).gameObject;
		// Level 2 opens with its start activity, the canvases hidden until it ends.
		Levels_Objectives level2 = manager.Levels [1].GetComponent<Levels_Objectives> ();
		level2.Is_Start_Activity = true;
		level2.Extra_Act_Off_Time = 3f;
		level2.ExtraActivity = Child (level2.gameObject, "Tiger_Chase_Activity");
		level2.ExtraActivity_H_Canvas = new[] { game.MAinCanvas, game.GeneralCanvas };
		// This reads the level that Begin stored before loading GamePlay.
		if (PlayerPrefs.GetInt ("Level") == 2)
			foreach (GameObject canvas in level2.ExtraActivity_H_Canvas)
				canvas.SetActive (false);
		// Level 3 goes on to a second objective.
		manager.Levels [2].GetComponent<Levels_Objectives> ().isNextObjective =
			Objective (manager, "Level_3_Next", "Your Friend Is Safe! Now Hunt 1 Wild Deer.\nFollow The Red Target Indications In Map.", "deer 1").gameObject;

		// One guard, near every spawn point, with three patrol points and its zone.
		GameObject guard_Obj = Place ("Guard", new Vector3 (0, 0, 5));
		// With no path finding, Engine.Frame moves this agent straight toward its destination at
		// 3.5 units a second.
		guard_Obj.AddComponent<NavMeshAgent> ();
		guard_Obj.AddComponent<Animator> ();
		guard_Obj.AddComponent<AudioSource> ();
		guard_Obj.AddComponent<Health_Bar_Decreas> ().Health_Bar = new GameObject ("Guard_Health_Bar").AddComponent<Image> ();
		guard = guard_Obj.AddComponent<Rendom_NevMesh> ();
		// Three patrol points around the origin, each a placed object whose Transform the guard
		// reads.
		guard.points = new[] { new Vector3 (5, 0, 5), new Vector3 (-5, 0, 5), new Vector3 (0, 0, -5) }.Select (p => Place ("Patrol_Point", p).transform).ToArray ();
		guard.Is_Simple_Patrol = true;
		guard.Fps_Player = game.Fps_Player;
		guard.Character_Player = character;
		guard.fps_health_for_Simple_Chrt = character_Health;
		guard.Stoping_Distance = 2f;
		guard.Player_Health_Dec_Val = 10f;
		// enter and exit send their trigger messages to this object, which is tied to the guard
		// through Object_.
		zone = new GameObject ("Guard_Zone").AddComponent<AreaBoundary> ();
		zone.gameObject.AddComponent<Collider> ();
		zone.Object_ = guard;
	}
}
