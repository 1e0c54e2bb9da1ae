/*
 * Stands in for the Unity engine (its 4.x API): the scene's objects and the components that the
 * game's scripts look up. Only the members that src/, the start example and the tests call are
 * here; Engine.cs runs them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		
		// A destroyed GameObject leaves the scene: Find, the frames and messages no longer reach it.
		public static void Destroy(Object obj)
		{
			if(obj is GameObject gameObject)
				Engine.scene.Remove(gameObject);
		}
		
		public override string ToString() => name;
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		readonly List<Component> components = new List<Component>();
		
		// A new object joins the loaded scene.
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}
		
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();
		
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Light light => GetComponent<Light>();
		
		public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.scene.Find(o => o.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.scene.FindAll(o => o.tag == tag).ToArray();
	}
	
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		
		public Renderer renderer => GetComponent<Renderer>();
		public Collider collider => GetComponent<Collider>();
		public Light light => GetComponent<Light>();
		public AudioSource audio => GetComponent<AudioSource>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		
		// Calls the method, public or not, on every script of this object and of the objects under it.
		public void BroadcastMessage(string methodName)
		{
			bool received = false;
			foreach(MonoBehaviour behaviour in Engine.Behaviours())
			{
				if(behaviour.transform.IsUnder(transform))
					received |= Engine.Call(behaviour, methodName);
			}
			if(!received)
				Console.WriteLine("Error: BroadcastMessage " + methodName + " has no receiver.");
		}
	}
	
	public class Behaviour : Component
	{
		public bool enabled = true;
	}
	
	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine) => Engine.Step(this, routine);
	}
	
	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
		public Quaternion rotation = Quaternion.identity;
		
		internal bool IsUnder(Transform ancestor)
		{
			for(Transform t = this; t != null; t = t.parent)
			{
				if(t == ancestor)
					return true;
			}
			return false;
		}
	}
	
	public class Renderer : Component
	{
		public bool enabled = true;
	}
	
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}
	
	public class CharacterController : Collider
	{
	}
	
	public class Light : Behaviour
	{
		public float intensity = 1f;
	}
	
	// Stands in for the sound: playing prints a line naming its object.
	public class AudioSource : Behaviour
	{
		public void Play() => Console.WriteLine("(sound) " + name + " plays");
	}
	
	public class GUIText : Behaviour
	{
		public string text;
	}
	
	public class GUITexture : Behaviour
	{
		public Color color;
	}
	
	public class Camera : Behaviour
	{
		public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();
	}
}
