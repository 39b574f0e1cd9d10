// Stand-in for the Unity engine (not Unity itself): objects, components, the frame loop, time,
// application, player prefs and resources, with only the members that src/ and the host program
// in example/ call. Engine is the host's side: reset a scene, feed input, run a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	/// <summary>The host's handle on the stand-in engine.</summary>
	public static class Engine
	{
		/// <summary>Game time of one frame at Time.timeScale 1.</summary>
		internal const float FrameTime = 0.02f;
		/// <summary>Receives each event line: load, url, quit, sound, animation, spinner, log, ad.</summary>
		public static Action<string> Print = Console.WriteLine;
		/// <summary>Every object in the scene, inactive ones too, in the order they were made.</summary>
		public static readonly List<GameObject> Objects = new List<GameObject>();
		/// <summary>What OnGUI drew in the last frame, one line a call.</summary>
		public static List<string> Drawn = new List<string>();
		internal static string levelName;
		internal static float time;
		internal static int frame;
		static readonly List<MonoBehaviour> waking = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> messages = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		/// <summary>Empties the scene, as a new start of the game with loadedLevelName as the level.</summary>
		public static void Reset(string loadedLevelName)
		{
			Objects.Clear();
			waking.Clear();
			routines.Clear();
			doomed.Clear();
			Drawn = new List<string>();
			levelName = loadedLevelName;
			time = 0;
			frame = 0;
			Time.timeScale = 1;
			AudioListener.pause = false;
			Input.Clear();
			Simulation.Clear();
			PlayerPrefs.Load();
		}

		/// <summary>Runs one frame: Awake and OnEnable of new scripts, Start, FixedUpdate and physics,
		/// Update, coroutines, OnGUI, then the destroys that are due.</summary>
		public static void Frame()
		{
			frame++;
			foreach (MonoBehaviour m in waking.ToList())
			{
				if (!m.gameObject.activeInHierarchy)
					continue;
				waking.Remove(m);
				m.state = 1;
				Send(m, "Awake");
				if (m.enabled)
					Send(m, "OnEnable");
			}
			foreach (MonoBehaviour m in Scripts(1))
			{
				m.state = 2;
				Send(m, "Start");
			}
			if (Time.timeScale > 0)
			{
				SendAll("FixedUpdate");
				Simulation.Step();
			}
			SendAll("Update");
			foreach (Routine r in routines.ToList())
				if (r.frame < frame && r.resumeAt <= time && routines.Contains(r) && r.owner.gameObject.activeInHierarchy)
					r.Step();
			GUI.Begin();
			SendAll("OnGUI");
			Drawn = GUI.End();
			foreach (KeyValuePair<Object, float> d in doomed.ToList())
				if (d.Value <= time)
				{
					doomed.Remove(d);
					Remove(d.Key);
				}
			time += Time.deltaTime;
			Input.NextFrame();
		}

		public static void Click(float x, float y) { GUI.click = new Vector2(x, y); }
		public static void Key(KeyCode key) { Input.down.Add(key); }
		public static void Hold(KeyCode key, bool held)
		{
			if (held && Input.held.Add(key))
				Input.down.Add(key);
			if (!held)
				Input.held.Remove(key);
		}
		public static void Button(string name) { Input.buttons.Add(name); }
		public static void Axis(string name, float value) { Input.axes[name] = value; }
		public static void Touch(int fingerId, TouchPhase phase, float x, float y)
		{
			Input.current.RemoveAll(t => t.fingerId == fingerId);
			Input.current.Add(new Touch { fingerId = fingerId, phase = phase, position = new Vector2(x, y) });
		}

		internal static void Added(Component c)
		{
			if (c is MonoBehaviour m)
				waking.Add(m);
		}

		static IEnumerable<MonoBehaviour> Scripts(int state)
		{
			return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>()
				.Where(m => m.state == state && m.enabled).ToList();
		}

		static void SendAll(string message)
		{
			foreach (MonoBehaviour m in Scripts(2))
				if (m.gameObject.activeInHierarchy && m.enabled)
					Send(m, message);
		}

		internal static void Send(GameObject o, string message, object argument)
		{
			foreach (MonoBehaviour m in o.components.OfType<MonoBehaviour>().ToList())
				Send(m, message, argument);
		}

		static void Send(MonoBehaviour m, string message, params object[] arguments)
		{
			var key = new KeyValuePair<Type, string>(m.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
				messages[key] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null)
				return;
			object result = Invoke(method, m, method.GetParameters().Length == 0 ? null : arguments);
			if (result is IEnumerator routine)
				m.StartCoroutine(routine);
		}

		internal static object Invoke(MethodInfo method, object target, object[] arguments)
		{
			try
			{
				return method.Invoke(target, arguments);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		internal static void Start(Routine r)
		{
			routines.Add(r);
			r.Step();
		}

		internal static void Stop(MonoBehaviour owner, string name)
		{
			routines.RemoveAll(r => r.owner == owner && r.name == name);
		}

		internal static void Destroy(Object o, float delay)
		{
			doomed.Add(new KeyValuePair<Object, float>(o, time + delay));
		}

		static void Remove(Object o)
		{
			if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				return;
			}
			var g = (GameObject)o;
			foreach (Transform child in g.transform.children.ToList())
				Remove(child.gameObject);
			g.destroyed = true;
			g.transform.parent = null;
			Objects.Remove(g);
			routines.RemoveAll(r => r.owner.gameObject == g);
		}

		internal sealed class Routine
		{
			internal MonoBehaviour owner;
			internal string name;
			internal IEnumerator body;
			internal float resumeAt;
			internal int frame;

			internal void Step()
			{
				frame = Engine.frame;
				if (!body.MoveNext())
					routines.Remove(this);
				else
					resumeAt = body.Current is WaitForSeconds wait ? time + wait.seconds : time;
			}
		}
	}

	public class Object
	{
		public string name;

		public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>Adds what the type's [RequireComponent] names first, when it is not here yet.</summary>
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(required.type.IsInstanceOfType))
					AddComponent(required.type);
			Screen.constructing = true;
			Component c;
			try { c = (Component)Activator.CreateInstance(type); }
			finally { Screen.constructing = false; }
			c.gameObject = this;
			components.Add(c);
			Engine.Added(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.Objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	/// <summary>Position and the turn about the vertical axis; a child keeps its offset from its parent.</summary>
	public sealed class Transform : Component
	{
		Vector3 place;
		Transform up;
		float yaw;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 moved = value - place;
				place = value;
				foreach (Transform child in children)
					child.position += moved;
			}
		}

		public Transform parent
		{
			get { return up; }
			set
			{
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}

		public Vector3 eulerAngles { get { return new Vector3(0, yaw, 0); } }
		public Vector3 forward { get { return new Vector3(Sin(yaw), 0, Cos(yaw)); } }
		public Vector3 right { get { return new Vector3(Cos(yaw), 0, -Sin(yaw)); } }

		/// <summary>Turns by y degrees about the vertical axis; the stand-in keeps no other rotation.</summary>
		public void Rotate(float x, float y, float z) { yaw = ((yaw + y) % 360 + 360) % 360; }

		static float Sin(float degrees) { return (float)Math.Sin(degrees * Math.PI / 180); }
		static float Cos(float degrees) { return (float)Math.Cos(degrees * Math.PI / 180); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>0 added, 1 awake, 2 started.</summary>
		internal int state;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Start(new Engine.Routine { owner = this, body = routine });
		}

		public void StartCoroutine(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			var body = (IEnumerator)Engine.Invoke(method, this, new[] { value });
			Engine.Start(new Engine.Routine { owner = this, name = methodName, body = body });
		}

		public void StopCoroutine(string methodName) { Engine.Stop(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return Engine.FrameTime * timeScale; } }
	}

	/// <summary>Like the engine, it refuses the size to a component's constructor and field initialisers.</summary>
	public static class Screen
	{
		internal static bool constructing;
		public static int width { get { return Size(1280); } }
		public static int height { get { return Size(720); } }

		static int Size(int pixels)
		{
			if (constructing)
				throw new InvalidOperationException("Screen size is not allowed in a MonoBehaviour constructor or field initialiser; read it in Awake or Start");
			return pixels;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print("log " + message); }
		public static void LogWarning(object message) { Engine.Print("log " + message); }
	}

	/// <summary>Loading a level only prints it: the host keeps the scene it built.</summary>
	public static class Application
	{
		public static string loadedLevelName { get { return Engine.levelName; } }

		/// <summary>The number at the end of the level's name, 0 when there is none.</summary>
		public static int loadedLevel
		{
			get
			{
				string digits = new string(Engine.levelName.Reverse().TakeWhile(char.IsDigit).Reverse().ToArray());
				return digits.Length == 0 ? 0 : int.Parse(digits, CultureInfo.InvariantCulture);
			}
		}

		public static void LoadLevel(int index) { Engine.Print("load " + index); }
		public static void LoadLevel(string name) { Engine.Print("load \"" + name + "\""); }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			Engine.Print("load async \"" + levelName + "\"");
			return new AsyncOperation();
		}

		public static void OpenURL(string url) { Engine.Print("url " + url); }
		public static void Quit() { Engine.Print("quit"); }
	}

	/// <summary>A level load whose progress grows by a twentieth a frame.</summary>
	public sealed class AsyncOperation
	{
		readonly int begun = Engine.frame;

		public float progress { get { return Math.Min(1f, (Engine.frame - begun) / 20f); } }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, one key=value a line.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();

		internal static void Load()
		{
			values.Clear();
			if (File.Exists(FileName))
				foreach (string line in File.ReadAllLines(FileName).Where(l => l.Contains('=')))
					values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
		}

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
		}

		public static string GetString(string key) { return values.TryGetValue(key, out string value) ? value : ""; }

		public static void SetInt(string key, int value) { SetString(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetString(string key, string value)
		{
			values[key] = value;
			Save();
		}

		public static void Save() { File.WriteAllLines(FileName, values.Select(p => p.Key + "=" + p.Value)); }
	}

	/// <summary>Files under Resources/ beside the program: NAME.png a texture, NAME.guiskin a skin
	/// with one custom style a line.</summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png"))
				return new Texture2D { name = path };
			if (File.Exists(file + ".guiskin"))
				return new GUISkin(path, File.ReadAllLines(file + ".guiskin"));
			return null;
		}
	}

	public enum AndroidActivityIndicatorStyle { Large }

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }
		public static void StartActivityIndicator() { Engine.Print("spinner"); }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>Only here so that StartScene's using directive compiles; it calls none of it.</summary>
	public static class SceneManager { }
}
