// Stand-in for the Unity engine (UnityEngine), which can't be had here: only the members the
// scripts in src/ and the example host call, and the engine's frame step (Engine) that runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public override string ToString () { return FormattableString.Invariant ($"({x}, {y}, {z})"); }
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		bool active = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return GetComponent<Transform> (); } }
		public bool activeSelf { get { return active; } }
		// The stand-in has no parent objects, so an object is in the hierarchy when it is active.
		public bool activeInHierarchy { get { return active; } }
		public void SetActive (bool value) { active = value; }

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type) {
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		/// <summary>Calls the named method, whatever its access, on each script of this object.</summary>
		public void SendMessage (string methodName, object value) {
			foreach (var script in components.OfType<MonoBehaviour> ().ToList ()) {
				var method = script.GetType ().GetMethod (methodName, Engine.any, null, new[] { value.GetType () }, null);
				if (method != null) {
					Engine.Call (script, method, value);
				}
			}
		}

		/// <summary>Only active objects of the live scene are found, as in the engine.</summary>
		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.active && o.name == name);
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 eulerAngles;
		public void Rotate (float x, float y, float z) { eulerAngles = eulerAngles + new Vector3 (x, y, z); }
	}

	public class Rigidbody : Component {
		public Vector3 force;
		public void AddForce (float x, float y, float z) { force = force + new Vector3 (x, y, z); }
	}

	public class AudioSource : Behaviour { }

	public class Collision {
		public GameObject gameObject;
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) { Console.WriteLine (message); }
		public static void Destroy (GameObject target) { Engine.objects.Remove (target); }

		/// <summary>Runs the named coroutine at once up to its first yield.</summary>
		public void StartCoroutine (string methodName) {
			var routine = (IEnumerator)Engine.Method (GetType (), methodName).Invoke (this, null);
			Engine.Resume (new Engine.Timer { owner = this, routine = routine });
		}

		public void Invoke (string methodName, float time) {
			Engine.timers.Add (new Engine.Timer { owner = this, call = Engine.Method (GetType (), methodName), due = Engine.now + time });
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public static class Time {
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input {
		/// <summary>Set by the host for one frame.</summary>
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch (int index) { return touches[index]; }
	}

	/// <summary>Keeps its values in a file in the working folder, so a later start sees them.</summary>
	public static class PlayerPrefs {
		const string file = "playerprefs.txt";
		static readonly SortedDictionary<string, object> values = Load ();

		static SortedDictionary<string, object> Load () {
			var loaded = new SortedDictionary<string, object> (StringComparer.Ordinal);
			if (File.Exists (file)) {
				foreach (var line in File.ReadAllLines (file)) {
					var parts = line.Split ('\t');
					loaded[parts[0]] = parts[1] == "int" ? (object)int.Parse (parts[2]) : float.Parse (parts[2], System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			return loaded;
		}

		static void Set (string key, object value) {
			values[key] = value;
			File.WriteAllLines (file, values.Select (p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Format (p.Value)));
		}

		static string Format (object value) { return FormattableString.Invariant ($"{value}"); }

		public static int GetInt (string key) { return values.TryGetValue (key, out var v) && v is int i ? i : 0; }
		public static float GetFloat (string key) { return values.TryGetValue (key, out var v) && v is float f ? f : 0f; }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetFloat (string key, float value) { Set (key, value); }

		/// <summary>For the host's show command: every saved key and value.</summary>
		public static IEnumerable<string> All { get { return values.Select (p => p.Key + "=" + Format (p.Value)); } }
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.loaded; } }
		public static void LoadLevel (int index) { Engine.pending = index; }
		public static void LoadLevel (string name) { Engine.pending = Array.IndexOf (Engine.scenes, name); }
		public static void OpenURL (string url) { Console.WriteLine ("open url: " + url); }
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class AudioListener {
		public static float volume = 1f;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine ("error: " + message); }
	}

	/// <summary>
	/// The engine's own part: scene loads and the frame step. The host sets the scene table and
	/// builds each scene's objects.
	/// </summary>
	public static class Engine {
		public static string[] scenes;
		public static Action<string> build;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static double now;
		internal static int loaded;
		internal static int pending = -1;

		internal class Timer {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public MethodInfo call;
			public double due;
		}

		internal const BindingFlags any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static MethodInfo Method (Type type, string name) { return type.GetMethod (name, any, null, Type.EmptyTypes, null); }

		/// <summary>Calls a script's method whatever its access, logging what it throws, as the engine does.</summary>
		public static void Call (object target, MethodInfo method, params object[] arguments) {
			try {
				method.Invoke (target, arguments);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException);
			}
		}

		/// <summary>The scripts of the live scene, in the order their objects were made.</summary>
		public static IEnumerable<MonoBehaviour> Scripts () {
			return objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ().ToList ());
		}

		static void Send (IEnumerable<MonoBehaviour> scripts, string name) {
			foreach (var script in scripts) {
				var method = Method (script.GetType (), name);
				if (method != null && objects.Contains (script.gameObject)) {
					Call (script, method);
				}
			}
		}

		/// <summary>Ends the live scene with its timers, builds the new one, then Awake and Start.</summary>
		public static void Load (int index) {
			pending = -1;
			objects.Clear ();
			timers.Clear ();
			loaded = index;
			build (scenes[index]);
			var scripts = Scripts ().ToList ();
			Send (scripts, "Awake");
			Send (scripts, "Start");
			if (pending >= 0) {
				Load (pending);
			}
		}

		internal static void Resume (Timer timer) {
			timers.Remove (timer);
			try {
				if (timer.routine.MoveNext ()) {
					var wait = timer.routine.Current as WaitForSeconds;
					timer.due = now + (wait == null ? 0 : wait.seconds);
					timers.Add (timer);
				}
			} catch (Exception e) {
				Debug.LogError (e);
			}
		}

		/// <summary>
		/// One frame: what happens inside it (a tap or a collision), Update on every active script,
		/// then the coroutines and Invoke calls whose scaled time is due, then a requested load.
		/// </summary>
		public static void Frame (float length, Action inside) {
			Time.deltaTime = length * Time.timeScale;
			now += Time.deltaTime;
			inside?.Invoke ();
			Send (Scripts ().Where (s => s.enabled && s.gameObject.activeSelf), "Update");
			foreach (var timer in timers.ToList ()) {
				if (!objects.Contains (timer.owner.gameObject)) {
					timers.Remove (timer);
					continue;
				}
				if (timer.due > now + 1e-6) {
					continue;
				}
				if (timer.call != null) {
					timers.Remove (timer);
					Call (timer.owner, timer.call);
				} else {
					Resume (timer);
				}
			}
			if (pending >= 0) {
				Load (pending);
			}
		}
	}
}
