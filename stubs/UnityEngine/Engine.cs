// Stand-in for the Unity engine, which can't run here: the frame loop, time, input, platform, log
// and resources.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// The engine's loop, for the host: plays the scene in 0.02 s frames.
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<(float due, Action action)> timers = new List<(float, Action)> ();
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();
		static int frame;
		
		internal static void Schedule (float delay, Action action)
		{
			timers.Add ((Time.time + delay, action));
		}
		
		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Time.deltaTime); i > 0; i--) {
				Frame ();
			}
		}
		
		// Start once before a behaviour's first frame, then FixedUpdate, Update, and what Invoke
		// and Destroy made due.
		public static void Frame ()
		{
			Time.time = ++frame * Time.deltaTime;
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject gameObject in objects) {
				if (gameObject.activeSelf) {
					foreach (Component component in gameObject.components) {
						if (component is MonoBehaviour behaviour) {
							behaviours.Add (behaviour);
						}
					}
				}
			}
			foreach (MonoBehaviour behaviour in behaviours) {
				if (started.Add (behaviour)) {
					behaviour.Call ("Start");
				}
			}
			foreach (string step in new[] { "FixedUpdate", "Update" }) {
				foreach (MonoBehaviour behaviour in behaviours) {
					if (behaviour != null) {
						behaviour.Call (step);
					}
				}
			}
			for (int i = 0; i < timers.Count; i++) {
				if (timers [i].due <= Time.time + 0.001f) {
					Action action = timers [i].action;
					timers.RemoveAt (i--);
					action ();
				}
			}
			Input.mouseButtonDown = false;
		}
		
		// Empties the scene and the host's input, and sets the clock back.
		public static void Clear ()
		{
			foreach (GameObject gameObject in objects.ToArray ()) {
				gameObject.Remove ();
			}
			timers.Clear ();
			started.Clear ();
			frame = 0;
			Time.time = 0;
			Input.mouseButtonHeld = Input.mouseButtonDown = false;
			Input.mousePosition = Input.acceleration = Vector3.zero;
			Input.axes.Clear ();
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}
	
	public static class Time
	{
		public static readonly float deltaTime = 0.02f;
		public static float timeScale = 1f;
		
		public static float time { get; internal set; }
	}
	
	// The host sets this state: the finger or mouse button held or pressed this frame, where it
	// is in pixels, the tilt and the axes.
	public static class Input
	{
		public static bool mouseButtonHeld, mouseButtonDown;
		public static Vector3 mousePosition, acceleration;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();
		
		public static float GetAxis (string axisName)
		{
			axes.TryGetValue (axisName, out float value);
			return value;
		}
		
		public static bool GetMouseButton (int button)
		{
			return button == 0 && mouseButtonHeld;
		}
		
		public static bool GetMouseButtonDown (int button)
		{
			return button == 0 && mouseButtonDown;
		}
	}
	
	public enum RuntimePlatform
	{
		OSXEditor,
		WindowsEditor,
		IPhonePlayer,
		Android,
		LinuxPlayer
	}
	
	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
	}
	
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}
	
	// No assets here: what is loaded is a blank placeholder named by its path.
	public static class Resources
	{
		public static Object Load (string path)
		{
			return new GameObject (path, false);
		}
		
		public static T Load<T> (string path) where T : Object, new ()
		{
			return new T { name = path };
		}
	}
}
