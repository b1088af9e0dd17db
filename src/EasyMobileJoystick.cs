using UnityEngine;

// The on-screen joystick pad: its position is the pad's centre on the screen, in pixels.
public class EasyMobileJoystick : MonoBehaviour
{
	public float radius = 100;
	//the held touch's offset from the centre over the radius, x and y in -1..1
	public Vector2 position;
	public bool isJoyStickAlive;
	public bool enableJoyStick = true;
	
	void Update ()
	{
		isJoyStickAlive = enableJoyStick && Input.GetMouseButton (0);
		if (isJoyStickAlive) {
			position = new Vector2 (Mathf.Clamp ((Input.mousePosition.x - transform.position.x) / radius, -1f, 1f), Mathf.Clamp ((Input.mousePosition.y - transform.position.y) / radius, -1f, 1f));
		} else {
			position = new Vector2 (0, 0);
		}
	}
}
