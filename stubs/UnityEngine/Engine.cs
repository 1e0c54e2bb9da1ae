/*
 * Stands in for the Unity engine: its own part, which the game's scripts never call. The host (the
 * start example or a test) registers a builder for each level, loads one, then runs the frames
 * and feeds in key presses, clicks, wheel turns, trigger entries and game time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		static readonly Dictionary<int, Action> levels = new Dictionary<int, Action>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float resume)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static List<string> drawing = new List<string>();
		internal static KeyCode? key;
		internal static float wheel;
		internal static Vector2? click;
		internal static int? pendingLevel;
		
		/// <summary>
		/// What OnGUI drew in the last frame, a line an element.
		/// </summary>
		public static IReadOnlyList<string> screen { get; private set; } = new List<string>();
		
		public static void Register(int level, Action build) => levels[level] = build;
		
		// Empties the scene and builds what the host registered for the level (nothing if none).
		public static void Load(int level)
		{
			Application.loadedLevel = level;
			Build(levels.TryGetValue(level, out Action build) ? build : () => { });
		}
		
		// Builds a new scene, then calls Awake on all its scripts before any Start.
		public static void Build(Action build)
		{
			scene.Clear();
			routines.Clear();
			started.Clear();
			build();
			foreach(MonoBehaviour behaviour in Behaviours())
				Call(behaviour, "Awake");
		}
		
		// One frame: Start for enabled scripts not yet started, then FixedUpdate, Update, the
		// coroutines and OnGUI; then this frame's input ends and a pending level loads.
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach(MonoBehaviour behaviour in Behaviours())
			{
				if(behaviour.enabled && started.Add(behaviour))
					Call(behaviour, "Start");
			}
			Send("FixedUpdate");
			Send("Update");
			foreach(var waiting in routines.ToArray())
			{
				if(Time.time >= waiting.resume && scene.Contains(waiting.owner.gameObject))
				{
					routines.Remove(waiting);
					Step(waiting.owner, waiting.routine);
				}
			}
			drawing = new List<string>();
			Send("OnGUI");
			screen = drawing;
			key = null;
			wheel = 0f;
			click = null;
			if(pendingLevel is int level)
			{
				pendingLevel = null;
				Load(level);
			}
		}
		
		public static void Run(float seconds)
		{
			for(int i = 0; i < Math.Round(seconds / Time.deltaTime); i++)
				Frame();
		}
		
		// Input for the next frame.
		public static void Press(KeyCode down) => key = down;
		public static void Click(float x, float y) => click = new Vector2(x, y);
		public static void Wheel(float notches) => wheel = notches;
		
		// OnTriggerEnter goes to the scripts of a trigger whose collider is enabled and a trigger.
		public static void Enter(GameObject trigger, Collider other)
		{
			Collider collider = trigger.collider;
			if(collider == null || !collider.enabled || !collider.isTrigger)
				return;
			foreach(MonoBehaviour behaviour in trigger.GetComponents<MonoBehaviour>())
				Call(behaviour, "OnTriggerEnter", other);
		}
		
		// The scripts of the scene, skipping those whose object leaves it meanwhile.
		internal static IEnumerable<MonoBehaviour> Behaviours()
		{
			return scene.ToArray().SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => scene.Contains(b.gameObject));
		}
		
		static void Send(string method)
		{
			foreach(MonoBehaviour behaviour in Behaviours())
			{
				if(behaviour.enabled)
					Call(behaviour, method);
			}
		}
		
		// Calls the method, public or not, if the script has it; says whether it had.
		internal static bool Call(MonoBehaviour behaviour, string method, params object[] args)
		{
			MethodInfo info = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(info == null)
				return false;
			try
			{
				info.Invoke(behaviour, args);
			}
			catch(TargetInvocationException e)
			{
				Report(e.InnerException, behaviour, method);
			}
			return true;
		}
		
		// Runs a coroutine to its next yield; a WaitForSeconds holds it for that much game time.
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if(routine.MoveNext())
					routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
			}
			catch(Exception e)
			{
				Report(e, owner, "coroutine");
			}
		}
		
		// An exception that a script throws is printed, as the engine's console would, and the
		// frame goes on.
		static void Report(Exception e, MonoBehaviour behaviour, string method)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + behaviour.GetType().Name + "." + method + " on " + behaviour.name + ")");
		}
		
		internal static void Draw(string line) => drawing.Add(line);
	}
}
