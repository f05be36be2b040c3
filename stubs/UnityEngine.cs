// Stand-in for the Unity engine, not Unity itself: only the members the game's scripts call, plus
// Engine, a small frame loop that the host program and tests drive. No renderer, audio, physics or
// scene files: objects are built in code, LoadLevel only records the level, sounds only record.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }
		//as in Unity, a destroyed object equals null
		public static bool operator == (Object a, Object b) { bool la = a, lb = b; return (la && lb) ? ReferenceEquals (a, b) : la == lb; }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return base.Equals (o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		/// <summary>
		/// Unity destroys at the end of the frame; here the object and its components are destroyed
		/// at once.
		/// </summary>
		public static void Destroy (Object obj) {
			obj.destroyed = true;
			GameObject go = obj as GameObject;
			if (!ReferenceEquals (go, null)) {
				foreach (Component c in go.components) c.destroyed = true;
				Engine.objects.Remove (go);
			}
		}

		public static void DontDestroyOnLoad (Object target) { }//no scene is unloaded

		public static T FindObjectOfType<T> () where T : Object {
			return Engine.objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<T> ().FirstOrDefault ();
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// Any tag is accepted here; Unity throws when setting a tag that is not defined.
		/// </summary>
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		/// <summary>
		/// Unlike Unity, activating an object here runs no Awake or Start for its components.
		/// </summary>
		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (Engine.started && active) Engine.Wake (c as MonoBehaviour);
			return c;
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public static GameObject FindGameObjectWithTag (string tag) {
			// A tag that is not defined gives null here, unlike Unity, which throws.
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add (new Engine.Timed { owner = this, method = methodName, due = Engine.time + Engine.Ms (time) });
		}

		//runs the routine to its first yield now, then Engine resumes it
		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (new Engine.Timed { owner = this, routine = routine });
		}
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute { }

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public static class PlayerPrefs {
		//stand-in only: the plain text file the prefs are kept in, one "key=value" a line
		public static string file = "PlayerPrefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs () {
			if (prefs == null) {
				prefs = new Dictionary<string, int> ();
				if (File.Exists (file))
					foreach (string line in File.ReadAllLines (file)) {
						int eq = line.LastIndexOf ('=');
						prefs [line.Substring (0, eq)] = int.Parse (line.Substring (eq + 1));
					}
			}
			return prefs;
		}

		public static int GetInt (string key) {
			int value;
			return Prefs ().TryGetValue (key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Prefs () [key] = value;
			// Every set rewrites the file at once; Unity writes prefs only on Save or quit.
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}

		internal static void Clear () {
			prefs = new Dictionary<string, int> ();
			File.Delete (file);
		}
	}

	public static class Application {
		public static void LoadLevel (string name) { Engine.Record ("LoadLevel: " + name); }
		public static void LoadLevelAsync (string name) { Engine.Record ("LoadLevelAsync: " + name); }
		public static void OpenURL (string url) { Engine.Record ("OpenURL: " + url); }
	}

	public class CanvasRenderer {
		internal float alpha = 1f;
		public void SetAlpha (float alpha) { this.alpha = alpha; }
	}

	public class AudioSource : Behaviour {
		public void Play () { Engine.Record ("AudioSource.Play: " + gameObject.name); }
	}

	/// <summary>
	/// Stand-in only: the engine's loop for a host program or test. StartScene wakes the built scene,
	/// Wait lets game time pass in fixed frames, Reset clears the scene and the prefs.
	/// </summary>
	public static class Engine {
		public const int FrameMs = 20;
		public static int time;//ms of game time since the start
		public static bool started;
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> recorded = new List<string> ();
		internal static List<Timed> invokes = new List<Timed> ();
		static List<Timed> routines = new List<Timed> ();
		static List<MonoBehaviour> toStart = new List<MonoBehaviour> ();

		internal class Timed {
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public int due;
		}

		internal static int Ms (float seconds) { return (int)Math.Round (seconds * 1000); }

		public static void Record (string what) {
			recorded.Add (what);
			Console.WriteLine ("  " + what);
		}

		static void Call (MonoBehaviour b, string method) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (m != null) m.Invoke (b, null);
		}

		internal static void Wake (MonoBehaviour b) {
			if (b == null) return;
			Call (b, "Awake");
			toStart.Add (b);
		}

		static void RunStarts () {
			foreach (MonoBehaviour b in toStart.ToArray ())
				if (!b) toStart.Remove (b);
				else if (b.enabled && b.gameObject.activeSelf) {
					toStart.Remove (b);
					Call (b, "Start");
				}
		}

		//Awake on every component of active objects, then Start on each
		public static void StartScene () {
			started = true;
			foreach (GameObject o in objects.ToArray ())
				if (o && o.activeSelf)
					foreach (Component c in o.components.ToArray ()) Wake (c as MonoBehaviour);
			RunStarts ();
		}

		internal static void Resume (Timed r) {
			if (!r.routine.MoveNext ()) return;
			WaitForSeconds w = r.routine.Current as WaitForSeconds;
			r.due = time + (w != null ? Ms (w.seconds) : 0);
			routines.Add (r);
		}

		public static void Wait (float seconds) {
			for (int end = time + Ms (seconds); time < end; ) {
				time += FrameMs;
				RunStarts ();
				foreach (GameObject o in objects.ToArray ())
					if (o && o.activeSelf)
						foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToArray ())
							if (b.enabled) Call (b, "Update");
				foreach (Timed t in invokes.Where (t => t.due <= time).ToArray ()) {
					invokes.Remove (t);
					if (t.owner) Call (t.owner, t.method);
				}
				foreach (Timed r in routines.Where (r => r.due <= time).ToArray ()) {
					routines.Remove (r);
					if (r.owner && r.owner.gameObject.activeSelf) Resume (r);
				}
			}
		}

		public static void Reset () {
			foreach (GameObject o in objects.ToArray ()) Object.Destroy (o);
			invokes.Clear ();
			routines.Clear ();
			toStart.Clear ();
			recorded.Clear ();
			time = 0;
			started = false;
			PlayerPrefs.Clear ();
		}
	}
}

namespace UnityEngine.UI {

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Image : MonoBehaviour {
		public CanvasRenderer canvasRenderer = new CanvasRenderer ();

		//no renderer to fade: the alpha is set at once
		public void CrossFadeAlpha (float alpha, float duration, bool ignoreTimeScale) { canvasRenderer.SetAlpha (alpha); }
	}
}
