// The host program: builds one scene of the game in code (objects, the project's components and
// the values an inspector would hold), runs frames on the stand-in engine and takes commands,
// one a line, as ../shared/JOBS.md describes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Maps the scene name given as the first argument to the code that builds it. Each builder
	/// only creates objects and components in the current engine scene, so Run has to reset the
	/// engine before calling one. The "level" and "level30" entries also hand the script the timer
	/// that Truck made through its out parameter.
	/// </summary>
	static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>
	{
		["start"] = StartScreen,
		["mainmenu"] = MainMenu,
		["modes"] = () => Add<modeselection>(Obj("modeselection")),
		["levels"] = Selection<levelselection>,
		["levels2"] = Selection<levelselectionenhance>,
		["levelmanager"] = LevelManagerScreen,
		["tractorlevels"] = () => Add<LevelsMenu>(Obj("LevelsMenu")),
		["tractors"] = Tractors,
		["trucks"] = Trucks,
		["level"] = () => Add<gamemain>(Truck(out timer clock)).mytime = clock,
		["trailer"] = Trailer,
		["level30"] = () => Add<gamelevelthirty>(Truck(out timer clock)).mytime = clock,
		["practice"] = Practice,
		["ball"] = BallGame,
		["platformer"] = () => Add<Platformer2DUserControl>(Obj("Player")),
		["activator"] = Activator,
	};

	public static void Main(string[] args)
	{
		// With no arguments the scene name is empty and matches no entry, so the run only prints
		// the list of scenes. The level name defaults to "level 1", whose trailing digits make
		// Application.loadedLevel 1.
		Run(args.FirstOrDefault() ?? "", args.Length > 1 ? args[1] : "level 1", Lines(Console.In), Console.Out);
	}

	static IEnumerable<string> Lines(TextReader reader)
	{
		for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
			yield return line;
	}

	/// <summary>Builds the scene, runs its first frame and then each command; returns all that was printed.</summary>
	public static string Run(string scene, string levelName, IEnumerable<string> commands, TextWriter echo = null)
	{
		var printed = new StringWriter();
		// Every engine line goes to the returned text and, when echo is given, to echo as well.
		// This hook stays in place after Run returns.
		Engine.Print = line =>
		{
			printed.WriteLine(line);
			echo?.WriteLine(line);
		};
		if (!Scenes.TryGetValue(scene, out Action build))
		{
			Engine.Print("unknown scene \"" + scene + "\"; the scenes: " + string.Join(" ", Scenes.Keys));
			return printed.ToString();
		}
		// Reset has to come first: it empties Engine.Objects, where each new GameObject registers
		// itself, and it reloads PlayerPrefs from the file.
		Engine.Reset(levelName);
		build();
		// This first frame wakes and starts the new scripts and runs their first Update and OnGUI,
		// so the first command meets a scene that has already started.
		Engine.Frame();
		foreach (string command in commands)
			Do(command.Split(' ', StringSplitOptions.RemoveEmptyEntries));
		return printed.ToString();
	}

	static void Do(string[] w)
	{
		if (w.Length == 0)
			return;
		// name is every word after the command, joined by single spaces, for names such as "Main
		// Camera". n holds the same words parsed as invariant-culture numbers, with NaN where a
		// word is not a number, so n[i] belongs to w[i + 1].
		string name = string.Join(" ", w.Skip(1));
		float[] n = w.Skip(1).Select(s => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
		int frames = 1;
		GameObject shown = null;
		switch (w[0])
		{
			// A guard that fails falls through to default, so "frames 0" or "frames x" is an
			// unknown command. "frames 2.9" runs 2 frames, because the cast truncates.
			case "frames" when n.Length == 1 && n[0] >= 1:
				frames = (int)n[0];
				break;
			// The click waits in GUI.click for the next frame's OnGUI, where the first button
			// drawn over it takes it. Input.NextFrame drops it at the end of that frame.
			case "click" when n.Length == 2 && !n.Any(float.IsNaN):
				Engine.Click(n[0], n[1]);
				break;
			case "key":
			case "hold":
			case "release":
				if (!Enum.TryParse(name, out KeyCode key) || !Enum.IsDefined(key))
				{
					Engine.Print("unknown key " + name);
					return;
				}
				// A key is down for one frame only. A hold is down in this frame and then stays
				// held until release, which only ends the held state.
				if (w[0] == "key")
					Engine.Key(key);
				else
					Engine.Hold(key, w[0] == "hold");
				break;
			case "button" when w.Length == 2:
				Engine.Button(name);
				break;
			// The axis name is w[1] and its value is n[1]. Unlike a button, the value stays for
			// every later frame until the engine is reset.
			case "axis" when w.Length == 3 && !float.IsNaN(n[1]):
				Engine.Axis(w[1], n[1]);
				break;
			// The words are finger id, phase, x and y. n[1] is the phase word and so is NaN, and
			// the sum is NaN when any of the three numbers is not one. A new touch replaces the
			// earlier one with the same finger.
			case "touch" when w.Length == 5 && Enum.TryParse(w[2], out TouchPhase phase) && !float.IsNaN(n[0] + n[2] + n[3]):
				Engine.Touch((int)n[0], phase, n[2], n[3]);
				break;
			case "press" when w.Length > 1:
				// Searches in creation order and includes inactive objects, so an unknown name is
				// told apart from a button that cannot be pressed. An inactive or locked button is
				// found but not invoked, and the frame still runs.
				Button button = Engine.Objects.Select(o => o.GetComponent<Button>()).FirstOrDefault(b => b != null && b.gameObject.name == name);
				if (button == null)
				{
					Engine.Print("unknown button " + name);
					return;
				}
				if (button.gameObject.activeInHierarchy && button.interactable)
					button.onClick.Invoke();
				break;
			case "screen" when w.Length == 1:
				break;
			case "show" when w.Length > 1:
				shown = Engine.Objects.FirstOrDefault(o => o.name == name);
				if (shown == null)
				{
					Engine.Print("unknown object " + name);
					return;
				}
				break;
			default:
				Engine.Print("unknown command " + string.Join(" ", w));
				return;
		}
		// The input fed above is seen by this frame's scripts and cleared by Input.NextFrame at
		// its end. screen and show report after the last of these frames.
		for (int i = 0; i < frames; i++)
			Engine.Frame();
		if (w[0] == "screen")
			Screen();
		if (shown != null)
			Engine.Print(Show(shown));
	}

	static void Screen()
	{
		foreach (string line in Engine.Drawn)
			Engine.Print(line);
		foreach (Button b in Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Button>()).Where(b => b != null))
			Engine.Print("ui " + b.gameObject.name + (b.interactable ? "" : " locked"));
	}

	static string Show(GameObject o)
	{
		Vector3 p = o.transform.position;
		string line = o.name + " at " + Number(p.x) + "," + Number(p.y) + "," + Number(p.z) + " rotation " + Number(o.transform.eulerAngles.y)
			+ " active " + o.activeInHierarchy;
		if (o.GetComponent<Renderer>()?.material != null)
			line += " material " + o.GetComponent<Renderer>().material.name;
		if (o.GetComponent<Light>() != null)
			line += " light " + Number(o.GetComponent<Light>().intensity);
		if (o.GetComponent<GUIText>() != null)
			line += " text \"" + o.GetComponent<GUIText>().text + "\"";
		if (o.transform.parent != null)
			line += " parent " + o.transform.parent.gameObject.name;
		return line;
	}

	/// <summary>
	/// Rounds to two places. Adding 0.0 turns a negative zero into a positive one, so -0.004 prints
	/// "0" rather than "-0".
	/// </summary>
	static string Number(float value) { return (Math.Round(value, 2) + 0.0).ToString("0.##", CultureInfo.InvariantCulture); }

	/// <summary>
	/// The position is set before the parent, and setting the parent does not move the object, so
	/// x, y and z are world coordinates even for a child.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		var o = new GameObject(name) { tag = tag };
		o.transform.position = new Vector3(x, y, z);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>Adds a script with what an inspector would hold: textures, clips, materials, styles
	/// named after their fields, and skins with 18 custom styles named 0 to 17.</summary>
	static T Add<T>(GameObject o) where T : Component
	{
		T c = o.AddComponent<T>();
		// Only public instance fields that are still null after AddComponent are filled, so values
		// from field initialisers stay. Fields of other reference types stay null, and clips get a
		// length of one second.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(c) == null))
		{
			Type t = f.FieldType;
			if (t == typeof(Texture) || t == typeof(Texture2D))
				f.SetValue(c, new Texture2D { name = f.Name });
			else if (t == typeof(AudioClip))
				f.SetValue(c, new AudioClip { name = f.Name, length = 1 });
			else if (t == typeof(AnimationClip))
				f.SetValue(c, new AnimationClip { name = f.Name });
			else if (t == typeof(Material))
				f.SetValue(c, new Material { name = f.Name });
			else if (t == typeof(GUIStyle))
				f.SetValue(c, new GUIStyle { name = f.Name });
			else if (t == typeof(GUISkin))
				f.SetValue(c, new GUISkin(f.Name, Enumerable.Range(0, 18).Select(i => i.ToString(CultureInfo.InvariantCulture))));
		}
		return c;
	}

	static Button Ui(string name, Action click, GameObject parent = null, string tag = "Untagged")
	{
		Button b = Obj(name, parent: parent, tag: tag).AddComponent<Button>();
		b.onClick.AddListener(click);
		return b;
	}

	/// <summary>
	/// size is the full extent, centred on the position. The 2 by 2 by 4 truck and the 4 by 2 by 2
	/// endpoint 20 ahead overlap once the truck's z reaches 17, since 2 + 1 = 3.
	/// </summary>
	static void Box(GameObject o, float width, float height, float depth) { o.AddComponent<BoxCollider>().size = new Vector3(width, height, depth); }

	static void StartScreen()
	{
		var s = Add<StartScene>(Obj("StartScene"));
		Obj("AudioHandler");
		GameObject buttons = Obj("buttons", tag: "buttons");
		Ui("Play", s.Play, buttons);
		Ui("Rate", s.Rate, buttons);
		Ui("More", s.More, buttons);
		Ui("Facebook", s.Facebook, buttons);
		Ui("Twitter", s.Twitter, buttons);
		GameObject exit = Obj("EXIT", tag: "EXIT");
		Ui("yes", s.yes, exit);
		Ui("no", s.no, exit);
	}

	static void MainMenu()
	{
		GameObject o = Obj("mainmenu");
		o.AddComponent<AudioSource>();
		Add<mainmenu>(o);
	}

	static void Selection<T>() where T : Component
	{
		GameObject o = Obj("levels");
		o.AddComponent<AudioSource>();
		Add<T>(o);
		Add<menuback>(o);
	}

	static void LevelManagerScreen()
	{
		var m = Add<LevelManager>(Obj("LevelManager"));
		foreach (string page in new[] { "15", "30", "45", "60", "75" })
			Obj("Page " + page, tag: page);
		Ui("Left", m.LeftMove, tag: "Left");
		Ui("Right", m.RightMove, tag: "Right");
		// chosen copies the loop variable because a lambda captures the variable itself; without
		// the copy every button would call LoadLevel(76). Only level 1 starts interactable.
		for (int level = 1; level <= 75; level++)
		{
			int chosen = level;
			Ui(level.ToString(CultureInfo.InvariantCulture), () => m.LoadLevel(chosen)).interactable = level == 1;
		}
	}

	static void Tractors()
	{
		var m = Add<Menu>(Obj("Menu"));
		m.MOVEMENT_TIME = 1;
		m.MOVEMENT_DISTANCE = 25;
	}

	static void Trucks()
	{
		GameObject cam = Obj("Main Camera", 0, 2, 0.69f, tag: "MainCamera");
		Add<truckselection>(cam).camera = cam;
		GameObject truck = Obj("truck", 0, 0, 5);
		Add<selectedtruck>(truck).rd = truck.AddComponent<Renderer>();
		Add<rotatetruck>(truck);
	}

	/// <summary>A truck at the origin facing +z, its brake lights, the endpoint 20 ahead, a cone 8
	/// behind and a 30 second timer.</summary>
	static GameObject Truck(out timer clock)
	{
		GameObject truck = Obj("truck");
		Box(truck, 2, 2, 4);
		truck.AddComponent<AudioSource>();
		var control = Add<CarUserControl>(truck);
		control.light1 = Obj("brakelight1", -0.8f, 0.5f, -2, truck).AddComponent<Light>();
		control.light2 = Obj("brakelight2", 0.8f, 0.5f, -2, truck).AddComponent<Light>();
		Box(Obj("endpoint", 0, 0, 20, tag: "endpoint"), 4, 2, 2);
		Box(Obj("cone", 0, 0, -8, tag: "cone"), 1, 1, 1);
		clock = Add<timer>(Obj("timer"));
		clock.targetTime = 30;
		return truck;
	}

	/// <summary>The truck, and a trailer behind it whose TargetPoint is 4 behind the truck's
	/// jointpoint; the trailer's own cone is 3 behind it.</summary>
	static void Trailer()
	{
		GameObject truck = Truck(out timer clock);
		Add<gamemaintwo>(truck).mytime = clock;
		// The cone moves from 8 to 16 behind so the trailer does not start on top of it. At z -8
		// the cone would lie 2 from the trailer's centre, within the 3 + 0.5 that the two boxes
		// reach.
		GameObject.Find("cone").transform.position = new Vector3(0, 0, -16);
		GameObject trailer = Obj("trailer", 0, 0, -10);
		Box(trailer, 3, 2, 6);
		var hitch = Add<childmakerb>(trailer);
		hitch.c = trailer.AddComponent<ConfigurableJoint>();
		hitch.cr = truck.GetComponent<CarUserControl>();
		hitch.CUBE1 = Obj("CUBE1", 0, 0, -6.5f, trailer);
		hitch.TargetPoint = Obj("TargetPoint", 0, 0.5f, -6.5f, trailer).transform;
		hitch.jointpoint = Obj("jointpoint", 0, 0.5f, -2.5f, truck).transform;
		hitch.TargetVehicle = truck.transform;
		Box(Obj("cl", 0, 0.5f, -7, trailer), 1, 1, 1);
	}

	static void Practice()
	{
		GameObject o = Obj("practice");
		Add<pratise>(o);
		Add<semijoint>(o);
		Add<cameraposition>(o).sceneCam = Obj("Main Camera", 0, 2, -6, tag: "MainCamera");
		GameObject barrier = Obj("barrier", 0, 0, 10);
		barrier.AddComponent<Animation>();
		Add<blocker>(Obj("blocker")).model = barrier.transform;
		Add<rotatetruck>(Obj("truck"));
	}

	/// <summary>The ball at the origin, the camera behind it and the hook 5 ahead.</summary>
	static void BallGame()
	{
		Obj("Main Camera", 0, 1, -5, tag: "MainCamera").AddComponent<Camera>();
		GameObject ball = Obj("Ball", tag: "Player");
		Box(ball, 1, 1, 1);
		Add<Ball>(ball);
		Add<BallUserControl>(ball);
		GameObject hook = Obj("hook", 0, 0, 5);
		Box(hook, 1, 1, 1);
		var joint = hook.AddComponent<ConfigurableJoint>();
		// Because the hook is kinematic, it does not fall, and the engine neither moves its body
		// nor lets its joint pull it toward a connected body.
		hook.GetComponent<Rigidbody>().isKinematic = true;
		Add<childmaker>(hook).c = joint;
	}

	static void Activator()
	{
		var menu = Add<SimpleActivatorMenu>(Obj("SimpleActivatorMenu"));
		menu.camSwitchButton = Obj("CameraName").AddComponent<GUIText>();
		menu.objects = new[] { "FixedCamera", "FollowCamera", "FreeLookCamera" }.Select(n => Obj(n).AddComponent<Camera>().gameObject).ToArray();
		menu.objects[1].SetActive(false);
		menu.objects[2].SetActive(false);
	}
}
