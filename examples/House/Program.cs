/*
 * The start: plays the game's scenes on the engine stand-in of stubs/UnityEngine, from a terminal.
 * Scenes builds each level in code, as the engine's scene files would hold it; Program runs the
 * frames and takes the player's input as typed commands, one a line.
 *   dotnet run --project examples/House [-- splash|house|boxes]
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game's scenes, each object with just the components that the scripts look up.
/// </summary>
public static class Scenes
{
	// The levels that Application.LoadLevel reaches.
	public static void Register()
	{
		Engine.Register(0, Splash);
		Engine.Register(1, House);
		Engine.Register(2, Ending);
		Engine.Register(3, Ending);
	}
	
	// SplashBehaviour takes the opening line from the EventSheet on the object tagged
	// EventController, and fades out through "SceneFader".
	public static void Splash()
	{
		Spawn("OpeningLine", "EventController").AddComponent<EventSheet>();
		GameObject fader = Spawn("SceneFader");
		fader.AddComponent<GUITexture>().color = new Color(0f, 0f, 0f, 0f);
		fader.AddComponent<SceneFadeInOut>();
		Spawn("Splash").AddComponent<SplashBehaviour>();
	}
	
	// The house: the perspectives, the wedding photo and the three chapters with their clues.
	public static void House()
	{
		// hasPicture is set in the editor.
		Player().AddComponent<UIController>().hasPicture = true;
		Spawn("GUIDisplay").AddComponent<GUIScript>();
		Spawn("EventSheet", "EventSheet").AddComponent<EventSheet>();
		Spawn("GameController", "GameController").AddComponent<GameController>();
		for(int perspective = 1; perspective <= 4; perspective++)
		{
			if(perspective <= 3)
			{
				GameObject lamp = Spawn("Perspective" + perspective + "Light");
				lamp.AddComponent<Light>();
				lamp.AddComponent<LightController>();
			}
			Body(Spawn("Perspective" + perspective + "Room", "Perspective" + perspective), false).AddComponent<Light>();
		}
		Body(Spawn("WeddingPhoto"), true).AddComponent<WeddingPhotoBehaviour>();
		
		// One clue per EventSheet clue method of the chapter, named as its method; the first three
		// advance the chapter at layers 1 to 3, and the rest are layer-0 clues.
		int[] clues = {9, 10, 11};
		for(int chapter = 1; chapter <= 3; chapter++)
		{
			GameObject parent = Spawn("Chapter" + chapter);
			EventController events = parent.AddComponent<EventController>();
			events.requiresPreviousChapters = chapter > 1;
			events.Chapters = new int[]{chapter - 1};
			for(int number = 1; number <= clues[chapter - 1]; number++)
			{
				GameObject clue = Body(Spawn("Clue" + (chapter * 100 + number)), true);
				clue.transform.parent = parent.transform;
				clue.AddComponent<Light>();
				clue.AddComponent<AudioSource>();
				ClueActivator activator = clue.AddComponent<ClueActivator>();
				activator.hasEventToRun = true;
				activator.eventToCall = clue.name;
				activator.eventAdd = number <= 3;
				activator.eventLayer = number <= 3 ? number : 0;
			}
		}
	}
	
	// TestMoveInter's room: the boxes side by side ahead of the player, the colour groups behind.
	public static void Boxes()
	{
		Player().AddComponent<TestMoveInter>();
		string[] colours = {"Blue", "Red", "Yellow"};
		for(int i = 0; i < 3; i++)
		{
			Body(Spawn("Box" + (i + 1)), false).transform.position = new Vector3(2f * i - 2f, 0f, 3f);
			Body(Spawn(colours[i] + "Group", colours[i]), false).transform.position = new Vector3(2f * i - 2f, 0f, -6f);
		}
	}
	
	// Levels 2 and 3 are the endings that GUIScript chooses; this code has no scene for them.
	static void Ending()
	{
		Console.WriteLine("Level " + Application.loadedLevel + " loaded: an ending, which has no scene in this code. The game ends.");
	}
	
	// The player at the origin facing +z, the main camera, and the journal and picture overlays.
	static GameObject Player()
	{
		GameObject player = Spawn("Player", "Player");
		player.AddComponent<CharacterController>();
		player.AddComponent<MouseLook>();
		player.AddComponent<FPSInputController>();
		player.AddComponent<CharacterMotor>();
		Spawn("Main Camera", "MainCamera").AddComponent<Camera>().gameObject.AddComponent<MouseLook>();
		Spawn("Journal", "Journal").AddComponent<GUIText>();
		Spawn("Book", "Book").AddComponent<Renderer>().enabled = false;
		Spawn("Picture", "Picture").AddComponent<Renderer>().enabled = false;
		return player;
	}
	
	static GameObject Spawn(string name, string tag = "Untagged")
	{
		GameObject spawned = new GameObject(name);
		spawned.tag = tag;
		return spawned;
	}
	
	// Gives the object a renderer and a collider, solid or a trigger.
	static GameObject Body(GameObject target, bool trigger)
	{
		target.AddComponent<Renderer>();
		target.AddComponent<Collider>().isTrigger = trigger;
		return target;
	}
}

/// <summary>
/// Runs the frames and takes the typed commands, each followed by at least one frame, until the
/// input ends or an ending loads.
/// </summary>
public static class Program
{
	const string Commands = "Commands: key F|J|P|Z, enter NAME, face NAME, click X Y, wheel N, wait S, show [NAME]";
	
	public static void Main(string[] args)
	{
		Scenes.Register();
		switch(args.Length > 0 ? args[0] : "splash")
		{
			case "splash": Engine.Load(0); break;
			case "house": Engine.Load(1); break;
			case "boxes": Engine.Build(Scenes.Boxes); break;
			default: Console.WriteLine("Scenes: splash, house, boxes"); return;
		}
		Console.WriteLine(Commands);
		Engine.Frame();
		string line;
		while(Application.loadedLevel < 2 && (line = Console.ReadLine()) != null)
		{
			// The command's own frame, then one in which what it started shows.
			Play(line.Trim().Split(' ', 2));
			Engine.Frame();
			Engine.Frame();
		}
	}
	
	static void Play(string[] words)
	{
		string argument = words.Length > 1 ? words[1].Trim() : "";
		string[] numbers = argument.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject player = GameObject.Find("Player");
		GameObject target = GameObject.Find(argument);
		switch(words[0])
		{
			case "key" when Enum.IsDefined(typeof(KeyCode), argument.ToUpperInvariant()):
				Engine.Press(Enum.Parse<KeyCode>(argument.ToUpperInvariant()));
				return;
			case "enter" when target != null && player != null:
				Engine.Enter(target, player.collider);
				return;
			case "face" when target != null && player != null:
				player.transform.forward = (target.transform.position - player.transform.position).normalized;
				return;
			case "click" when numbers.Length == 2 && float.TryParse(numbers[0], out float x) && float.TryParse(numbers[1], out float y):
				Engine.Click(x, y);
				return;
			case "wheel" when int.TryParse(argument, out int notches):
				// A notch a frame; forward is positive.
				for(int i = 0; i < Math.Abs(notches); i++)
				{
					Engine.Wheel(Math.Sign(notches));
					Engine.Frame();
				}
				return;
			case "wait" when float.TryParse(argument, out float seconds):
				Engine.Run(seconds);
				return;
			case "show" when argument == "":
				foreach(string drawn in Engine.screen)
					Console.WriteLine(drawn);
				return;
			case "show" when target != null:
				Show(target);
				return;
		}
		Console.WriteLine(Commands);
	}
	
	// Each component of the object with its public fields, enabled among them.
	static void Show(GameObject target)
	{
		Console.WriteLine(target.name + " (tag " + target.tag + ")");
		foreach(Component component in target.GetComponents<Component>())
		{
			var fields = component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Select(f => f.Name + " = " + Describe(f.GetValue(component)));
			Console.WriteLine("  " + component.GetType().Name + ": " + string.Join(", ", fields));
		}
	}
	
	static string Describe(object value)
	{
		if(value is string text)
			return "\"" + text.Replace("\r", "").Replace("\n", "\\n") + "\"";
		if(value is int[] numbers)
			return "{" + string.Join(", ", numbers) + "}";
		return value == null ? "null" : value.ToString();
	}
}
