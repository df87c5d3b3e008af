using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Loader;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the example host from a fresh game: the game and the host loaded anew, so every static
/// starts over, in an empty working folder with no prefs file.
/// </summary>
static class Game {

	class Fresh : AssemblyLoadContext {
		public Fresh () : base (true) { }
		protected override Assembly Load (AssemblyName name) {
			return name.Name == "game" || name.Name == "example" ? LoadFromAssemblyPath (Path.Combine (AppContext.BaseDirectory, name.Name + ".dll")) : null;
		}
	}

	/// <summary>Runs the commands; each setting is a static of the game set first, as "Type.field".</summary>
	public static string Play (string commands, params (string name, object value)[] settings) {
		var context = new Fresh ();
		var game = context.LoadFromAssemblyName (new AssemblyName ("game"));
		foreach (var (name, value) in settings) {
			var dot = name.LastIndexOf ('.');
			game.GetType (name.Substring (0, dot)).GetField (name.Substring (dot + 1)).SetValue (null, value);
		}
		var (input, output) = (Console.In, Console.Out);
		var written = new StringWriter ();
		Directory.SetCurrentDirectory (Directory.CreateTempSubdirectory ().FullName);
		Console.SetIn (new StringReader (commands));
		Console.SetOut (written);
		try {
			context.LoadFromAssemblyName (new AssemblyName ("example")).EntryPoint.Invoke (null, null);
		} finally {
			Console.SetIn (input);
			Console.SetOut (output);
			context.Unload ();
		}
		return written.ToString ();
	}

	/// <summary>The value of the last line that starts with the label, as show prints it.</summary>
	public static string Last (string output, string label) {
		return output.Split ('\n').Last (l => l.StartsWith (label + ": ")).Substring (label.Length + 2).TrimEnd ();
	}

	/// <summary>The objects that the last show listed as visible.</summary>
	public static string[] Visible (string output) {
		return Last (output, "visible").Split (' ');
	}

	/// <summary>What each show printed, with what came after it up to the next show.</summary>
	public static string[] Shows (string output) {
		return output.Split ("current scene: ").Skip (1).ToArray ();
	}

	/// <summary>Opens a level from the menu and waits for the game scene.</summary>
	public static string Level (int n) {
		return "tap levelselection" + (n > 20 ? "1" : "") + ".level" + n + "\nwait 1.5\n";
	}

	public static string Repeat (string command, int times) {
		return string.Concat (Enumerable.Repeat (command + "\n", times));
	}

	public static readonly string WinLevel1 = Level (1) + Repeat ("hit balls ball", 10) + "wait 5\n";
}
