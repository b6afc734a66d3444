// The host's part, which Unity plays in the real game: builds the three scenes with their objects
// and inspector fields, runs the frames and reads the player's commands (see README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Game
{
	/// <summary>
	/// Length of one frame in seconds: each input command runs one such frame, and `wait` cuts its
	/// time into them, so `wait 1` runs 50 frames.
	/// </summary>
	const float FrameTime = 0.02f;

	/// <summary>
	/// Registration order is the build order, because EngineHost.loadedLevel and
	/// Application.LoadLevel (int) index this list: PlayScreen is 0, Loading 1 and the driving
	/// scene 2.
	/// </summary>
	static Game ()
	{
		EngineHost.scenes.Add (new ("PlayScreen", PlayScreenScene));
		EngineHost.scenes.Add (new ("Loading", LoadingScene));
		EngineHost.scenes.Add (new ("demo_scene_1 (SimpliCity Pack)", GameScene));
	}

	public static void Main ()
	{
		Run ("load PlayScreen");
		string line;
		while (!EngineHost.quit && (line = Console.ReadLine ()) != null)
			Run (line);
	}

	// One command; each but wait and show is the player's input in one frame.
	public static void Run (string line)
	{
		// The first word is the command and the rest stays whole, so `load demo_scene_1
		// (SimpliCity Pack)` keeps its spaces. An empty line gives the command "" and is ignored
		// without a message.
		var words = line.Trim ().Split (' ', 2);
		string command = words [0], name = words.Length > 1 ? words [1] : "";
		// A scene name that was never registered skips this branch, and since no later branch
		// takes `load`, it ends as unknown.
		if (command == "load" && EngineHost.scenes.Any (s => s.Key == name))
			EngineHost.Load (name);
		else if (command == "click")
			Click (name);
		else if (command == "key")
			EngineHost.keys.Add (name);
		else if (command == "hit" || command == "enter" || command == "exit")
			Touch (command, name);
		else if (command == "wait" && double.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds)) {
			// Whole frames run until the time is used up, then one shorter frame: `wait 0.05` runs
			// 0.02, 0.02 and about 0.01. The 1e-9 floor keeps the rounding left by repeated
			// subtraction from adding a near-empty frame.
			for (; seconds > 1e-9; seconds -= FrameTime)
				EngineHost.Frame ((float)Math.Min (FrameTime, seconds));
			// `wait`, `show` and unrecognized lines return before the shared frame below, so they
			// add no input frame.
			return;
		} else if (command == "show") {
			Show ();
			return;
		} else {
			if (command != "")
				Console.WriteLine ("unknown: " + line);
			return;
		}
		// Load clears EngineHost.objects and the builder creates new ones, so a different first
		// object after the frame means the frame loaded a scene. Keys from `key` are held for
		// exactly this one frame, because they are cleared right after it.
		var scene = EngineHost.objects.FirstOrDefault ();
		EngineHost.Frame (FrameTime);
		EngineHost.keys.Clear ();
		// Without this extra frame, the new scene's Start methods would wait for the next command.
		if (EngineHost.objects.FirstOrDefault () != scene)
			EngineHost.Frame (FrameTime); // the first frame of the scene this one loaded
	}

	/// <summary>
	/// Creation order decides between objects with the same name: the earliest one wins.
	/// </summary>
	static GameObject Find (string name) => EngineHost.objects.FirstOrDefault (o => o.name == name);

	/// <summary>
	/// Walks up the parents to the nearest object with a Canvas. Every button the builders make has
	/// one above it, so the walk stops before a root.
	/// </summary>
	static Canvas CanvasOf (GameObject o) => o.GetComponent<Canvas> () ?? CanvasOf (o.transform.parent.gameObject);

	static void Click (string name)
	{
		var o = Find (name);
		var button = o ? o.GetComponent<Button> () : null;
		// The button's object and all its parents must be active, the button interactable and its
		// canvas enabled. A disabled canvas blocks clicks even though its objects stay active.
		if (!button)
			Console.WriteLine ("unknown button: " + name);
		else if (!o.activeInHierarchy || !button.interactable || !CanvasOf (o).enabled)
			Console.WriteLine (name + " can't be clicked");
		else
			button.onClick.Invoke ();
	}

	// The active truck and the named object each get the message, with the other as its argument.
	static void Touch (string command, string name)
	{
		// Only an active object tagged Player counts, so this picks the first truck that is
		// switched on.
		var truck = GameObject.FindGameObjectWithTag ("Player");
		var other = Find (name);
		if (!truck || !other || !other.activeInHierarchy)
			Console.WriteLine (truck ? "unknown object: " + name : "no truck here");
		else if (command == "hit") {
			// Each side gets a Collision naming the other object. A behaviour without an
			// OnCollisionEnter method is skipped by EngineHost.Call.
			truck.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
			other.SendMessage ("OnCollisionEnter", new Collision { gameObject = truck });
		} else {
			var message = command == "enter" ? "OnTriggerEnter" : "OnTriggerExit";
			// Triggers pass the other side's Collider, which is null for an object that has none.
			truck.SendMessage (message, other.GetComponent<Collider> ());
			other.SendMessage (message, truck.GetComponent<Collider> ());
		}
	}

	/// <summary>
	/// Prints the active hierarchy depth first from the roots, two spaces deeper per level. An
	/// inactive object hides its whole subtree, and blank component strings are dropped, so a fresh
	/// RccCanvas prints `RccCanvas: canvas on`. Only the outermost call, with parent null, adds the
	/// time scale and PlayerPrefs lines.
	/// </summary>
	static void Show (Transform parent = null, string indent = "")
	{
		foreach (var o in EngineHost.objects.Where (o => o.transform.parent == parent && o.activeInHierarchy)) {
			var state = string.Join (", ", o.components.Select (c => c.ToString ()).Where (s => s != ""));
			Console.WriteLine (indent + o.name + (state == "" ? "" : ": " + state));
			Show (o.transform, indent + "  ");
		}
		if (parent != null)
			return;
		Console.WriteLine ("time scale " + Time.timeScale);
		Console.WriteLine ("PlayerPrefs: " + string.Join (", ", PlayerPrefs.saved.Select (p => p.Key + "=" + p.Value)));
	}

	/// <summary>
	/// Parents the object first and sets the active flag afterwards, so `active` false makes it
	/// start switched off. SetActive (true) wakes nothing during a build, because EngineHost skips
	/// Awake until the builder returns.
	/// </summary>
	static GameObject Obj (string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject (name);
		o.transform.parent = parent ? parent.transform : null;
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// Only the Canvas component is disabled; its object stays active, so game code shows the
	/// canvas just by enabling it.
	/// </summary>
	static Canvas NewCanvas (string name, bool enabled = false)
	{
		var canvas = Obj (name).AddComponent<Canvas> ();
		canvas.enabled = enabled;
		return canvas;
	}

	static Text NewText (string name, GameObject parent) => Obj (name, parent).AddComponent<Text> ();

	/// <summary>
	/// Listeners run in the order given, so SelectBtn calls TruckSelection.BusSelect before
	/// PlayScreen.LevelBtn.
	/// </summary>
	static GameObject Btn (GameObject parent, string name, params UnityAction[] calls)
	{
		var o = Obj (name, parent);
		var button = o.AddComponent<Button> ();
		foreach (var call in calls)
			button.onClick.AddListener (call);
		return o;
	}

	static void PlayScreenScene ()
	{
		var ps = Obj ("PlayScreen").AddComponent<PlayScreen> ();
		ps.button = Obj ("ClickSound").AddComponent<AudioSource> ();
		ps.StartCanvas = NewCanvas ("StartCanvas");
		ps.TruckCanvas = NewCanvas ("TruckCanvas");
		// TruckCanvas is off twice over, with its object inactive as well as its canvas disabled,
		// so both must be turned on before its buttons can be clicked.
		ps.TruckCanvas.gameObject.SetActive (false);
		ps.LevelCanvas = NewCanvas ("LevelCanvas");
		ps.QuitCanvas = NewCanvas ("QuitCanvas");
		ps.LoadingCanvas = NewCanvas ("LoadingCanvas");
		ps.textCanvas = NewCanvas ("textCanvas");

		var start = ps.StartCanvas.gameObject;
		Btn (start, "play", ps.play);
		Btn (start, "Rate", ps.Rate);
		Btn (start, "More", ps.More);
		ps.soundon = Btn (start, "soundon", ps.soud);
		ps.soundoff = Btn (start, "soundoff", ps.soud);

		var trucks = ps.TruckCanvas.gameObject;
		var ts = Obj ("TruckSelection", trucks).AddComponent<TruckSelection> ();
		ts.button = ps.button;
		ts.Travis = Obj ("Travis", trucks);
		ts.Rebel = Obj ("Rebel", trucks, false);
		ts.Sahin = Obj ("Sahin", trucks, false);
		ts.Bull = Obj ("Bull", trucks, false);
		ts.AdPan = Obj ("AdPan", trucks);
		ts.leftbtn = Btn (trucks, "leftbtn", ts.left).GetComponent<Button> ();
		ts.rightbtn = Btn (trucks, "rightbtn", ts.Right).GetComponent<Button> ();
		ts.rightbtn.interactable = false;
		ts.SelectBtn = Btn (trucks, "SelectBtn", ts.BusSelect, ps.LevelBtn);
		Btn (trucks, "TruckbackBtn", ps.TruckbackBtn);
		Btn (trucks, "LevelPanel", ps.LevelPanel);

		var bs = Obj ("Bus_Selection", trucks).AddComponent<Bus_Selection> ();
		bs.button = ps.button;
		// The assignments inside the initializer also fill BikeChoper and BikeVMotor, so bus [1]
		// and bus [2] are those same objects, both starting inactive.
		bs.bus = new [] { Obj ("Bus", trucks), bs.BikeChoper = Obj ("BikeChoper", trucks, false), bs.BikeVMotor = Obj ("BikeVMotor", trucks, false) };
		bs.leftbtn = Btn (trucks, "left", bs.left).GetComponent<Button> ();
		bs.rightbtn = Btn (trucks, "Right", bs.Right).GetComponent<Button> ();
		bs.SlectBtn = Btn (trucks, "SlectBtn", bs.BusSelect);
		bs.UnityBtn = Btn (trucks, "UnityBtn");
		bs.FaceBtn = Btn (trucks, "FaceBtn");
		bs.RewarededImage = Obj ("RewarededImage", trucks);
		bs.btn = new GameObject [0];

		// Level 1 is always open; the buttons of levels 2-20 start locked.
		var levels = ps.LevelCanvas.gameObject;
		var ls = Obj ("LevelSelection", levels).AddComponent<LevelSelection> ();
		// Nineteen slots for levels 2 to 20, at index n - 2: Level2 goes to 0 and Level20 to 18.
		ls.levelbtn = new GameObject [19];
		ls.lockbtn = new GameObject [19];
		for (int n = 1; n <= 20; n++) {
			// Binds the LevelSelection method named Level1 to Level20; CreateDelegate throws if
			// one is missing. Each level button runs that method, then PlayScreen.GameBtn.
			var level = (UnityAction)Delegate.CreateDelegate (typeof (UnityAction), ls, "Level" + n);
			var b = Btn (levels, "Level" + n, level, ps.GameBtn);
			if (n == 1)
				continue;
			b.GetComponent<Button> ().interactable = false;
			ls.levelbtn [n - 2] = b;
			ls.lockbtn [n - 2] = Obj ("Lock" + n, b);
		}
		Btn (levels, "LevelbackBtn", ps.LevelbackBtn);
		Btn (ps.QuitCanvas.gameObject, "YesBtn", ps.YesBtn);
		Btn (ps.QuitCanvas.gameObject, "NoBtn", ps.NoBtn);
	}

	static void LoadingScene ()
	{
		var es = Obj ("ExtraScript").AddComponent<ExtraScript> ();
		es.Txt = NewCanvas ("Txt");
		es.Level = NewCanvas ("Level");
	}

	static void GameScene ()
	{
		// First, so that its truck is on before LevelController.Awake looks for the Player tag.
		var vs = Obj ("VechicleSetting").AddComponent<VechicleSetting> ();
		var lc = Obj ("LevelController").AddComponent<LevelController> ();
		var pauseSetting = Obj ("PauseSetting").AddComponent<PauseSetting> ();
		pauseSetting.button = Obj ("ClickSound").AddComponent<AudioSource> ();
		pauseSetting.nativeAds = Obj ("nativeAds", null, false);

		// The HUD is the one canvas built enabled; the end, pause and quit canvases start
		// disabled.
		var hud = pauseSetting.RccCanvas = NewCanvas ("RccCanvas", true);
		var h = hud.gameObject;
		var live = NewText ("LiveText", h);
		var timing = NewText ("timing", h);
		var slider = Obj ("ImageSld", h).AddComponent<Image> ();
		slider.fillAmount = 0;
		var sliderText = NewText ("TextSld", slider.gameObject);
		var badMove = NewText ("badMoveTxt", h).gameObject;
		var comment = Obj ("comment", h, false).AddComponent<Image> ();
		var coment = NewText ("Coment", comment.gameObject);
		lc.CarImage = Obj ("CarImage", h);
		lc.InstrTxt = NewText ("InstrTxt", lc.CarImage);
		Btn (h, "pause", pauseSetting.pause);
		Btn (h, "Change", vs.Change);
		Btn (h, "SterAccbtn", vs.SterAccbtn);

		var end = NewCanvas ("EndCanvas");
		var e = end.gameObject;
		var tryBtn = Btn (e, "tryBtn", pauseSetting.Restart);
		var nextBtn = Btn (e, "nextBtn", pauseSetting.NextLevel);
		tryBtn.SetActive (false);
		nextBtn.SetActive (false);
		Btn (e, "Moto", pauseSetting.Moto);
		Btn (e, "parking", pauseSetting.parking);
		Btn (e, "Prado", pauseSetting.Prado);
		Btn (e, "RangeRover", pauseSetting.RangeRover);
		var imageFailed = Obj ("imageFailed", e, false);
		var imageComplete = Obj ("imageComplete", e, false);

		pauseSetting.pauseCanvas = NewCanvas ("pauseCanvas");
		Btn (pauseSetting.pauseCanvas.gameObject, "Resume", pauseSetting.Resume);
		Btn (pauseSetting.pauseCanvas.gameObject, "Restart", pauseSetting.Restart);
		Btn (pauseSetting.pauseCanvas.gameObject, "MainMenu", pauseSetting.MainMenu);
		pauseSetting.QuitCanvas = NewCanvas ("QuitCanvas");
		Btn (pauseSetting.QuitCanvas.gameObject, "YesBtn", pauseSetting.YesBtn);
		Btn (pauseSetting.QuitCanvas.gameObject, "NoBtn", pauseSetting.NoBtn);

		var damage = Obj ("damage").AddComponent<AudioSource> ();
		var cartoon = Obj ("Cartoon", null, false);
		cartoon.AddComponent<Cartoon> ();
		var names = new [] { "Travis", "Rebel", "Sahin", "Bull" };
		vs.Players = new GameObject [names.Length];
		// The trucks start inactive and tagged Player, with Players [i] being names [i]. All of
		// them get the same HUD, end-screen and sound objects, so whichever is switched on drives
		// the shared UI.
		for (int i = 0; i < names.Length; i++) {
			var truck = vs.Players [i] = Obj (names [i], null, false);
			truck.tag = "Player";
			truck.AddComponent<Rigidbody> ();
			truck.AddComponent<Collider> ();
			truck.AddComponent<RCCCarControllerV2> ();
			var gp = truck.AddComponent<GamePoint> ();
			gp.EndCanvas = end;
			gp.RccCanvas = hud;
			gp.nativeAds = pauseSetting.nativeAds;
			gp.LiveText = live;
			gp.timing = timing;
			gp.tryBtn = tryBtn;
			gp.nextBtn = nextBtn;
			gp.imageFailed = imageFailed;
			gp.imageComplete = imageComplete;
			gp.damage = damage;
			gp.ImageSld = slider;
			gp.TextSld = sliderText;
			gp.badMoveTxt = badMove;
			gp.Cartoon = cartoon;
			gp.comment = comment;
			gp.Coment = coment;
			gp.ClipLoss = new AudioClip { name = "loss" };
			gp.ClipWin = new AudioClip { name = "win" };
		}

		// Level n sits at index n - 1, and all twenty start inactive.
		lc.Level = new GameObject [20];
		for (int n = 1; n <= 20; n++)
			lc.Level [n - 1] = Obj ("Level" + n, null, false);
		lc.level9 = new [] { Obj ("level9Cone") };
		lc.level10 = new [] { Obj ("level10Cone") };
		lc.level13 = new [] { Obj ("level13Police") };
		lc.StableCharacter = Obj ("StableCharacter");

		var parked = Obj ("ParkedCar");
		parked.AddComponent<AudioSource> ();
		parked.AddComponent<ParkedAudio> ();

		var camera = Obj ("Camera");
		// Pitched 90 degrees, so Transform.forward is about (0, -1, 0), and a ray from (5, 20, 10)
		// meets the ground at (5, 0, 10).
		camera.transform.position = new Vector3 (5, 20, 10);
		camera.transform.rotation = Quaternion.Euler (90, 0, 0);
		var dof = camera.AddComponent<DynamicDOF> ();
		dof.origin = camera.transform;
		dof.target = Obj ("FocusTarget");

		var barrier = Obj ("Barrier");
		barrier.AddComponent<Collider> ();
		barrier.AddComponent<Animator> ();
		barrier.AddComponent<pole_Activate> ();

		// Each prop is named after its tag so commands can address it; only Object gets a
		// Renderer.
		foreach (var tag in new [] { "EndBox", "Cuba", "Object", "building" }) {
			var o = Obj (tag);
			o.tag = tag;
			o.AddComponent<Collider> ();
			if (tag == "Object")
				o.AddComponent<Renderer> ();
		}
	}
}
