/*
 * Stands in for the Unity engine (its 4.x API): the plain values that the game's scripts pass
 * around, with only the members they use.
 */
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Vector3
	{
		public float x, y, z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		/// <summary>
		/// A zero vector gives NaN components in this stub, whereas Unity returns the zero vector
		/// when the length is too small to normalize.
		/// </summary>
		public Vector3 normalized => this * (1f / (float)Math.Sqrt(x * x + y * y + z * z));
		
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}
	
	public struct Quaternion
	{
		public float x, y, z, w;
		
		public static Quaternion identity => new Quaternion { w = 1f };
		public override string ToString() => "(" + x + ", " + y + ", " + z + ", " + w + ")";
	}
	
	public struct Rect
	{
		public float x, y, width, height;
		
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		/// <summary>
		/// Prints plain numbers, such as (20, 40, 400 x 20), which the screen lines match; Unity's
		/// Rect prints labelled fields with two decimals.
		/// </summary>
		public override string ToString() => "(" + x + ", " + y + ", " + width + " x " + height + ")";
	}
	
	public struct Color
	{
		public float r, g, b, a;
		
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color red => new Color(1f, 0f, 0f, 1f);
		public static Color black => new Color(0f, 0f, 0f, 1f);
		
		public static Color Lerp(Color from, Color to, float t)
		{
			return new Color(Mathf.Lerp(from.r, to.r, t), Mathf.Lerp(from.g, to.g, t), Mathf.Lerp(from.b, to.b, t), Mathf.Lerp(from.a, to.a, t));
		}
		
		public override string ToString() => "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
	}
	
	public enum KeyCode
	{
		F, J, P, Z
	}
	
	public struct RaycastHit
	{
		public Collider collider;
	}
	
	public sealed class GUILayoutOption
	{
	}
	
	public sealed class HideInInspector : Attribute
	{
	}
	
	// A coroutine that yields one waits this many seconds of game time.
	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		
		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
	
	public static class Mathf
	{
		public static float Lerp(float from, float to, float t) => from + (to - from) * Math.Clamp(t, 0f, 1f);
	}
}
