// The console player: does the engine's part for the scripts in src/. It loads scene N (0 when
// none), then reads commands from standard input, one a line, until the input ends or the game
// quits. Every command but wait, show and prefs runs one frame after it; see README.md.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// Touches of the previous command; each line, even a blank one, empties it, so a touch line
	/// compares only with a touch line just before it: touch 10 10 then touch 12 10 gives finger 0
	/// Moved by (2, 0).
	/// </summary>
	static Touch[] fingers = new Touch[0];
	
	public static void Main(string[] args)
	{
		Start(args.Length > 0 ? int.Parse(args[0]) : 0);
		string line;
		// Stops when the input ends or Application.Quit has set Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Command(line);
	}
	
	public static void Start(int scene)
	{
		Engine.build = Scenes.Build;
		Engine.Load(scene);
	}
	
	public static void Command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Touch[] last = fingers;
		fingers = new Touch[0];
		if (words.Length == 0)
			return;
		try
		{
			switch (words[0])
			{
			case "click":
				// The word is a type name, a dot and a method name; the method runs with no
				// arguments on that component of the first active object that has one, and First
				// throws when none does.
				string[] call = words[1].Split('.');
				Type type = typeof(MenuButtons).Assembly.GetType(call[0]);
				Component target = Engine.objects.Where(obj => obj.activeSelf).Select(obj => obj.GetComponent(type)).First(part => part != null);
				type.GetMethod(call[1]).Invoke(target, System.Reflection.BindingFlags.DoNotWrapExceptions, null, null, null);
				break;
			case "key":
				// A key counts for one frame only, since the step ends with Input.NextFrame
				// clearing it.
				Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
				break;
			case "mouse":
				Input.mousePosition = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
				// Position and button persist; any fourth word but down releases the button.
				if (words.Length > 3)
					Input.leftButton = words[3] == "down";
				break;
			case "touch":
				// One finger per x y pair: touch 1 2 3 makes one finger at (1, 2).
				fingers = new Touch[(words.Length - 1) / 2];
				for (int i = 0; i < fingers.Length; i++)
				{
					Vector2 position = new Vector2(float.Parse(words[2 * i + 1]), float.Parse(words[2 * i + 2]));
					Vector2 moved = i < last.Length ? position - last[i].position : new Vector2(0, 0);
					TouchPhase phase = i >= last.Length ? TouchPhase.Began : moved.magnitude > 0 ? TouchPhase.Moved : TouchPhase.Stationary;
					fingers[i] = new Touch { position = position, deltaPosition = moved, phase = phase };
				}
				Input.touches = fingers;
				break;
			case "scroll":
				Input.scrollWheel = float.Parse(words[1]);
				break;
			case "active":
				Engine.objects.First(obj => obj.name == words[1]).SetActive(words[2] == "on");
				break;
			case "wait":
				// Seconds are rounded to frames of 0.02 s: wait 1 runs 50 frames.
				for (int i = (int)Math.Round(float.Parse(words[1]) / Engine.frame); i > 0; i--)
					Engine.Step();
				return;
			case "show":
				Show();
				return;
			case "prefs":
				foreach (var pref in PlayerPrefs.saved)
					Console.WriteLine(pref.Key + " " + pref.Value);
				return;
			default:
				Console.WriteLine("unknown command " + words[0]);
				return;
			}
			Engine.Step();
		}
		catch (Exception e)
		{
			// A missing word, an unparsable number or a lookup that finds nothing lands here, and
			// the command's frame is skipped.
			Console.WriteLine("cannot " + line + ": " + e.Message);
		}
	}
	
	static void Show()
	{
		Console.WriteLine("scene " + Engine.level + " time " + Time.timeSinceLevelLoad.ToString("0.##") + " timeScale " + Time.timeScale + " volume " + AudioListener.volume + " alpha " + GUI.drawn.a.ToString("0.##"));
		foreach (GameObject obj in Engine.objects)
		{
			Transform place = obj.transform;
			string line = obj.name + (obj.activeSelf ? " on" : " off");
			// Only what differs from a fresh object prints; rotation is tested by how far it moves
			// the forward and down axes, so near-identity turns print no angles.
			if (place.position.magnitude > 0)
				line += " position " + place.position;
			if ((place.rotation * Vector3.forward - Vector3.forward).magnitude + (place.rotation * Vector3.down - Vector3.down).magnitude > 1e-4f)
				line += " angles " + place.eulerAngles;
			if ((place.localScale - new Vector3(1, 1, 1)).magnitude > 1e-3f)
				line += " scale " + place.localScale;
			string text = obj.GetComponent<UnityEngine.UI.Text>()?.text ?? obj.GetComponent<GUIText>()?.text;
			if (text != null)
				line += " text \"" + text + "\"";
			AudioSource sound = obj.GetComponent<AudioSource>();
			if (sound != null)
				line += " sound " + (sound.isPlaying ? "playing" : "stopped") + " volume " + sound.volume + " one-shots " + sound.oneShots;
			string clip = obj.GetComponent<Animation>()?.lastPlayed;
			if (clip != null)
				line += " animation " + clip;
			Console.WriteLine(line);
		}
	}
}
