// Stand-in for the Unity engine, which can't run here: animation, physics and audio components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Component
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		
		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}
		
		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}
	}
	
	public enum ForceMode
	{
		Force,
		VelocityChange
	}
	
	// No physics simulation runs here: forces change the velocity (mass 1, one 0.02 s physics
	// step for a Force), and nothing moves the body by it.
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public bool isKinematic;
		public bool useGravity = true;
		
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + (mode == ForceMode.Force ? force * Time.deltaTime : force);
		}
		
		public void AddRelativeForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			AddForce (transform.rotation * force, mode);
		}
	}
	
	public class ConstantForce : Component
	{
		public Vector3 force;
	}
	
	public class Collider : Component
	{
	}
	
	public class Collision
	{
		public Collision (GameObject other)
		{
			gameObject = other;
			rigidbody = other.GetComponent<Rigidbody> ();
		}
		
		public GameObject gameObject { get; }
		
		public Rigidbody rigidbody { get; }
	}
	
	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}
	
	public class AudioClip : Object
	{
	}
	
	// No sound device here: playing a clip writes its name to the log.
	public class AudioSource : Component
	{
		public AudioClip clip;
		
		public void Play ()
		{
			Debug.Log ("play: " + clip.name);
		}
		
		public void Stop ()
		{
		}
	}
}
