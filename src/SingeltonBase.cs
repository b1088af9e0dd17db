using UnityEngine;

public class SingeltonBase<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;
	
	// The live T in the scene, made on a new GameObject when there is none.
	public static T Instance {
		get {
			if (instance == null) {
				instance = FindObjectOfType<T> ();
			}
			if (instance == null) {
				instance = new GameObject (typeof (T).Name).AddComponent<T> ();
			}
			return instance;
		}
	}
}
