// The example host: it plays the engine's part for the game's four scenes. It builds each scene
// from the scripts, runs frames of 1/50 s and takes typed commands on standard input, one a line:
//   tap SCRIPT.METHOD   a button: that public method of the scene's script
//   hit SCRIPT TAG      a collision into the object holding SCRIPT by an object with that tag
//   touch FINGERS DX    for one frame, FINGERS touches, the first moved DX pixels
//   wait SECONDS        frames of 1/50 s for that long
//   show                what the scene shows now
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

static class Program {

	const float frame = 1f / 50;

	static void Main () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.scenes = new[] { "loading", "mainscene", "gameplay", "failcomplete" };
		Engine.build = Build;
		Engine.Load (0);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			var words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0) {
				Command (words);
			}
		}
	}

	/// <summary>Every object has an AudioSource, switched off.</summary>
	static GameObject Object (string name, bool shown) {
		var made = new GameObject (name);
		made.AddComponent<AudioSource> ().enabled = false;
		made.SetActive (shown);
		return made;
	}

	static GameObject Holder (string name, params Type[] scripts) {
		var holder = Object (name, true);
		foreach (var script in scripts) {
			holder.AddComponent (script);
		}
		return holder;
	}

	static void Build (string scene) {
		Console.WriteLine ("scene: " + scene);
		switch (scene) {
		case "loading":
			// A splash with no script: it goes straight on to the menu.
			Application.LoadLevel ("mainscene");
			return;
		case "mainscene":
			foreach (var script in new[] { typeof (extrabuttonsscript), typeof (controlselection), typeof (Car), typeof (tableselection), typeof (modeselection), typeof (levelselection), typeof (levelselection1) }) {
				Holder (script.Name, script);
			}
			break;
		case "gameplay":
			Holder ("goal", typeof (balls));
			Holder ("car", typeof (gameplaycar), typeof (carmoveontouch)).tag = "Player";
			Holder ("ball", typeof (ballupwardforce));
			for (int n = 2; n <= 7; n++) {
				Object ("ball" + n, true).transform.position = new Vector3 (n, 0, 0);
			}
			break;
		case "failcomplete":
			Holder ("failcomplete", typeof (failcomplete));
			break;
		}
		Wire ();
	}

	/// <summary>
	/// Each public GameObject, Text or Rigidbody field of the scene's scripts gets an object of the
	/// field's name, one per name, shared by all the scene's scripts. Only the start hints show.
	/// </summary>
	static void Wire () {
		var named = new Dictionary<string, GameObject> ();
		foreach (var script in Engine.Scripts ().ToList ()) {
			foreach (var field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance)) {
				var type = field.FieldType;
				if (type != typeof (GameObject) && type != typeof (Text) && type != typeof (Rigidbody)) {
					continue;
				}
				if (!named.TryGetValue (field.Name, out var wired)) {
					wired = named[field.Name] = Object (field.Name, Regex.IsMatch (field.Name, @"^tx\d+$"));
					if (type != typeof (GameObject)) {
						wired.AddComponent (type);
					}
				}
				field.SetValue (script, type == typeof (GameObject) ? wired : type == typeof (Text) ? wired.GetComponent<Text> () : wired.GetComponent<Rigidbody> ());
			}
		}
	}

	static MonoBehaviour Script (string name) {
		return Engine.Scripts ().FirstOrDefault (s => s.GetType ().Name == name);
	}

	static void Command (string[] words) {
		var script = words.Length > 1 ? Script (words[1].Split ('.')[0]) : null;
		switch (words[0]) {
		case "tap":
			var button = script?.GetType ().GetMethod (words[1].Split ('.').Last (), Type.EmptyTypes);
			if (button == null) {
				Console.WriteLine ("no button " + words[1]);
				return;
			}
			Engine.Frame (frame, () => Engine.Call (script, button));
			break;
		case "hit":
			if (script == null || words.Length < 3) {
				Console.WriteLine ("no script to hit: " + string.Join (" ", words));
				return;
			}
			Engine.Frame (frame, () => {
				var other = Engine.objects.FirstOrDefault (o => o.tag == words[2]);
				if (other == null) {
					other = Object (words[2], true);
					other.tag = words[2];
				}
				script.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
			});
			break;
		case "touch":
			int fingers = int.Parse (words[1]);
			float dx = float.Parse (words[2]);
			Input.touches = Enumerable.Range (0, fingers).Select (i => new Touch { phase = i == 0 ? TouchPhase.Moved : TouchPhase.Stationary, deltaPosition = new Vector2 (i == 0 ? dx : 0, 0) }).ToArray ();
			Engine.Frame (frame, null);
			Input.touches = new Touch[0];
			break;
		case "wait":
			for (int n = (int)Math.Round (double.Parse (words[1]) * 50); n > 0; n--) {
				Engine.Frame (frame, null);
			}
			break;
		case "show":
			Show ();
			break;
		default:
			Console.WriteLine ("unknown command: " + words[0]);
			break;
		}
	}

	static void Show () {
		var live = Engine.objects;
		Console.WriteLine ("current scene: " + Engine.scenes[Application.loadedLevel]);
		Console.WriteLine ("visible: " + string.Join (" ", live.Where (o => o.activeSelf).Select (o => o.name)));
		foreach (var label in live.Select (o => o.GetComponent<Text> ()).Where (t => t != null)) {
			Console.WriteLine ("text " + label.gameObject.name + ": " + label.text);
		}
		Console.WriteLine ("prefs: " + string.Join (" ", PlayerPrefs.All));
		Console.WriteLine ("volume: " + AudioListener.volume);
		Console.WriteLine ("timeScale: " + Time.timeScale);
		Console.WriteLine ("accelerometer steering: " + RCC_Settings.Instance.useAccelerometerForSteering);
		Console.WriteLine ("steering wheel: " + RCC_Settings.Instance.useSteeringWheelForSteering);
		Console.WriteLine ("audio on: " + string.Join (" ", live.Where (o => o.GetComponent<AudioSource> ().enabled).Select (o => o.name)));
		var zero = new Vector3 ().ToString ();
		foreach (var o in live) {
			var rigidbody = o.GetComponent<Rigidbody> ();
			if (o.transform.eulerAngles.ToString () != zero) {
				Console.WriteLine ("rotation " + o.name + ": " + o.transform.eulerAngles);
			}
			if (rigidbody != null && rigidbody.force.ToString () != zero) {
				Console.WriteLine ("force " + o.name + ": " + rigidbody.force);
			}
			if (o.transform.position.ToString () != zero) {
				Console.WriteLine ("position " + o.name + ": " + o.transform.position);
			}
		}
	}
}
