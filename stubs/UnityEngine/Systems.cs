/*
 * Stands in for the Unity engine (its 4.x API): the static services that the game's scripts call
 * (log, input, physics, immediate-mode GUI, levels and time). Engine.cs feeds them each frame.
 */
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		
		// Nothing is drawn here.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
	
	public static class Input
	{
		// True only in the frame in which the key went down.
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
		
		public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? Engine.wheel : 0f;
	}
	
	public static class Physics
	{
		// The nearest enabled collider that the ray meets within distance. Each collider is a unit
		// cube around its object's position, and a cube that holds the origin is left out.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 step = direction.normalized;
			foreach(GameObject candidate in Engine.scene)
			{
				Collider collider = candidate.collider;
				if(collider == null || !collider.enabled)
					continue;
				Vector3 from = origin - candidate.transform.position;
				float[] start = {from.x, from.y, from.z}, along = {step.x, step.y, step.z};
				float near = 0f, far = distance;
				bool inside = true;
				for(int i = 0; i < 3; i++)
				{
					inside &= Math.Abs(start[i]) <= 0.5f;
					float enter = (-0.5f - start[i]) / along[i], leave = (0.5f - start[i]) / along[i];
					near = Math.Max(near, Math.Min(enter, leave));
					far = Math.Min(far, Math.Max(enter, leave));
				}
				if(!inside && near <= far)
				{
					distance = near;
					hitInfo.collider = collider;
				}
			}
			return hitInfo.collider != null;
		}
	}
	
	// What OnGUI draws is kept as lines of the frame's screen; see Engine.screen.
	public static class GUI
	{
		public static void Box(Rect position, string text) => Engine.Draw("box " + position + ": " + text);
		
		// True in the frame in which a click lands inside the button.
		public static bool Button(Rect position, string text)
		{
			Engine.Draw("button " + position + ": " + text);
			return Engine.click is Vector2 click && click.x >= position.x && click.x < position.x + position.width
				&& click.y >= position.y && click.y < position.y + position.height;
		}
	}
	
	public static class GUILayout
	{
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options)
		{
			Engine.Draw("scroll view at (" + scrollPosition.x + ", " + scrollPosition.y + "):");
			return scrollPosition;
		}
		
		public static void Label(string text) => Engine.Draw(text);
		
		public static void EndScrollView()
		{
		}
		
		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
	}
	
	public static class Screen
	{
		public static int width => 1024;
	}
	
	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		
		// The level loads after the current frame.
		public static void LoadLevel(int index) => Engine.pendingLevel = index;
	}
	
	public static class Time
	{
		public static float deltaTime => 1f / 60f;
		public static float time { get; internal set; }
	}
}
