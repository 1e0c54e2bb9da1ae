using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in is one static scene, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start example's scenes on the engine stand-in as a player would, keeping what the game
/// prints.
/// </summary>
public abstract class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	
	protected Game()
	{
		Scenes.Register();
		Console.SetOut(output);
	}
	
	public void Dispose() => Console.SetOut(console);
	
	// How many times the game has printed the text.
	protected int Printed(string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	
	// Loads the level and runs its first frame.
	protected static void Load(int level)
	{
		Engine.Load(level);
		Engine.Frame();
	}
	
	protected static void Press(KeyCode key)
	{
		Engine.Press(key);
		Engine.Frame();
	}
	
	protected static void Enter(string trigger)
	{
		Engine.Enter(GameObject.Find(trigger), GameObject.Find("Player").collider);
		Engine.Frame();
	}
	
	protected static void Click(float x, float y)
	{
		Engine.Click(x, y);
		Engine.Frame();
	}
	
	protected static void Face(string target)
	{
		Transform player = GameObject.Find("Player").transform;
		player.forward = (GameObject.Find(target).transform.position - player.position).normalized;
	}
	
	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	
	// Whether each part that J and P freeze is on: movement, both mouse looks, input and motor.
	protected static bool[] Controls()
	{
		return new[]{Get<CharacterController>("Player").enabled, Get<MouseLook>("Player").enabled, Get<MouseLook>("Main Camera").enabled,
			Get<FPSInputController>("Player").enabled, Get<CharacterMotor>("Player").enabled};
	}
}
