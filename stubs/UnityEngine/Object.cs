// Stand-in for the Unity engine, which can't run here: scene objects and their components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		
		// As in Unity, a destroyed object compares equal to null and is false.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull == bNull : (object)a == (object)b;
		}
		
		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}
		
		public static implicit operator bool (Object o)
		{
			return o != null;
		}
		
		internal virtual void Remove ()
		{
			destroyed = true;
		}
		
		// The object goes after the frame's updates, t seconds from now.
		public static void Destroy (Object obj, float t = 0f)
		{
			Engine.Schedule (t, obj.Remove);
		}
		
		// The game only clones prefabs, which are blank GameObjects.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.tag = ((GameObject)original).tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
		
		public static T FindObjectOfType<T> () where T : Object
		{
			foreach (GameObject gameObject in Engine.objects) {
				T found = gameObject.GetComponent<T> ();
				if (found != null) {
					return found;
				}
			}
			return null;
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		
		public Transform transform {
			get { return gameObject.transform; }
		}
		
		public Rigidbody rigidbody {
			get { return GetComponent<Rigidbody> (); }
		}
		
		public T GetComponent<T> () where T : Object
		{
			return gameObject.GetComponent<T> ();
		}
		
		internal override void Remove ()
		{
			destroyed = true;
			gameObject.components.Remove (this);
		}
	}
	
	public class MonoBehaviour : Component
	{
		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (time, () => {
				if (this != null) {
					Call (methodName);
				}
			});
		}
		
		// Calls a method of this behaviour by name, private ones too, as the engine does.
		internal bool Call (string methodName, params object[] args)
		{
			foreach (MethodInfo method in GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (method.Name == methodName && method.GetParameters ().Length == args.Length) {
					method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
					return true;
				}
			}
			return false;
		}
	}
	
	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		
		public GameObject (string name) : this (name, true)
		{
		}
		
		// A prefab is not in the scene.
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			if (inScene) {
				Engine.objects.Add (this);
			}
		}
		
		public Transform transform { get; }
		
		public bool activeSelf { get; private set; } = true;
		
		public void SetActive (bool value)
		{
			activeSelf = value;
		}
		
		public T GetComponent<T> () where T : Object
		{
			foreach (Component component in components) {
				if (component is T found) {
					return found;
				}
			}
			return null;
		}
		
		public T AddComponent<T> () where T : Component
		{
			T component = Activator.CreateInstance<T> ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		
		internal override void Remove ()
		{
			destroyed = true;
			Engine.objects.Remove (this);
			foreach (Component component in components) {
				component.destroyed = true;
			}
		}
		
		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.activeSelf && o.name == name);
		}
		
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.activeSelf && o.tag == tag);
		}
		
		// Calls the method on each behaviour of the object, as the host does for collisions, UI
		// buttons and animation events.
		public void SendMessage (string methodName, params object[] args)
		{
			bool received = false;
			foreach (Component component in components.ToArray ()) {
				if (component is MonoBehaviour behaviour && behaviour.Call (methodName, args)) {
					received = true;
				}
			}
			if (!received) {
				throw new MissingMethodException ("SendMessage " + methodName + " has no receiver");
			}
		}
	}
	
	// Without parents here, the local position is the position.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		
		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}
		
		public Vector3 forward {
			get { return rotation * new Vector3 (0, 0, 1); }
		}
		
		// Euler degrees about the local axes.
		public void Rotate (Vector3 eulers)
		{
			rotation = rotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z);
		}
		
		public void Rotate (float x, float y, float z)
		{
			Rotate (new Vector3 (x, y, z));
		}
		
		// Moves along the local axes.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}
	}
}
