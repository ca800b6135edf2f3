using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's start: hands the engine stand-in the build list and the scenes, runs the frames and
/// turns typed lines into input. The stand-in's log is printed as it comes; a frame that logs the
/// same lines as the frame before is counted, not printed again.
/// </summary>
public static class Host
{
	/// <summary>The mobile build starts at the main menu; every other scene is loaded by name.</summary>
	public static readonly string[] mobileBuild = { "Main_Menu" };

	/// <summary>The desktop build: the menu at index 0 and hole N at index N.</summary>
	public static readonly string[] desktopBuild = { "Menu", "Hole1", "Hole2", "Hole3", "Hole4", "Hole5", "Hole6", "Hole7", "Hole8", "Hole9" };

	static List<string> lastLines = new List<string>();
	static int repeats;

	/// <summary>Starts the build; every hole scene holds the controls named (see Scenes.Hole).</summary>
	public static void Start(bool desktop, params string[] controls)
	{
		if (desktop) {
			Engine.Start(desktopBuild, name => Scenes.Build(name, controls), 1024, 768);
		} else {
			Engine.Start(mobileBuild, name => Scenes.Build(name, controls), 800, 480);
		}
	}

	static int Main(string[] args)
	{
		bool desktop = args.Length > 0 && args[0] == "desktop";
		string[] controls = args.Skip(desktop ? 1 : 0).ToArray();
		bool Named(Type[] types) => types.Any(t => controls.Contains(t.Name));
		Type[] all = Scenes.strokeControls.Concat(Scenes.cameraControls).Append(typeof(testhole)).ToArray();
		if (controls.Any(c => !all.Any(t => t.Name == c)) || Named(Scenes.cameraControls) && !Named(Scenes.strokeControls)) {
			Console.Error.WriteLine("usage: dotnet run --project example -- [desktop] [NAME ...], NAME one of " + string.Join(" ", all.Select(t => t.Name)) + "; a camera control (camPivot_...) needs a stroke control");
			return 2;
		}
		Start(desktop, controls);
		Frames(1, null);
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
			string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0) {
				try {
					Run(words);
				} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
					Console.WriteLine("? " + line.Trim() + ": " + e.Message);
				}
			}
		}
		Flush();
		return 0;
	}

	static void Run(string[] words)
	{
		float F(int i) => float.Parse(words[i], System.Globalization.CultureInfo.InvariantCulture);
		int N(int i) => int.Parse(words[i]);
		switch (words[0]) {
			case "click":
			case "rclick":
				Frames(1, () => { Engine.MouseAt(F(1), F(2)); Engine.MouseUp(words[0] == "click" ? 0 : 1); });
				break;
			case "move": Frames(1, () => Engine.MouseAt(F(1), F(2))); break;
			case "touch": Frames(1, () => Engine.TouchAt(F(1), F(2), TouchPhase.Began)); break;
			case "press": Frames(N(3), () => Engine.TouchAt(F(1), F(2), TouchPhase.Stationary)); break;
			case "hold": Frames(N(2), () => Engine.KeyHeld(Enum.Parse<KeyCode>(words[1]))); break;
			case "key": Frames(1, () => Engine.KeyUp(Enum.Parse<KeyCode>(words[1]))); break;
			case "wait": Frames(N(1), null); break;
			case "screen": Engine.SetScreen(N(1), N(2)); break;
			case "show": Show(); break;
			case "gizmos":
				Flush();
				Engine.DrawGizmos().ForEach(g => Console.WriteLine("gizmo " + g));
				break;
			default: throw new ArgumentException("unknown command");
		}
	}

	static void Frames(int count, Action input)
	{
		for (int i = 0; i < count && !Engine.quit; i++) {
			input?.Invoke();
			int before = Engine.log.Count;
			Engine.Frame();
			List<string> lines = Engine.log.Skip(before).ToList();
			if (lines.Count > 0 && lines.SequenceEqual(lastLines)) {
				repeats++;
			} else {
				Flush();
				lines.ForEach(Console.WriteLine);
				lastLines = lines;
			}
		}
	}

	static void Flush()
	{
		if (repeats > 0) {
			Console.WriteLine("  (the same again for " + repeats + " more frame" + (repeats > 1 ? "s)" : ")"));
		}
		repeats = 0;
		lastLines = new List<string>();
	}

	/// <summary>The scene's name, its enabled GUITextures, its renderers and what OnGUI drew last frame.</summary>
	static void Show()
	{
		Flush();
		Console.WriteLine("scene " + Application.loadedLevelName + " (" + Screen.width + " x " + Screen.height + ")");
		foreach (GameObject o in Engine.objects) {
			GUITexture t = o.guiTexture;
			if (t != null && t.enabled) {
				Console.WriteLine("  GUITexture " + o.name + " texture " + t.texture?.name + " " + t.GetScreenRect());
			}
			if (o.renderer != null) {
				Console.WriteLine("  Renderer " + o.name + " material " + o.renderer.material?.name + " at " + o.transform.position);
			}
		}
		Engine.drawn.ForEach(d => Console.WriteLine("  OnGUI " + d));
	}
}
