/*
 * Builds a fresh scene for the host and the tests: the player object with an Animator, a Rigidbody
 * without gravity, a ConstantForce and Wheels4Control, the named helper objects, a Joystick-tagged
 * pad, two HUD listeners and the car at z 40, keeping the references the status line reads.
 */
using UnityEngine;

// The scene that Wheels4Control looks up, built as the level's scene file would be in Unity.
public class GameScene
{
	public readonly Wheels4Control player;
	public readonly GameObject stick;
	public readonly GameObject car;
	public readonly HudMenuListener thumb;
	public readonly HudMenuListener health;
	
	public GameScene ()
	{
		// Resets the engine's objects, timers, clock and input first, so each new scene starts at
		// frame 0 with nothing left from the last one.
		Engine.Clear ();
		GameObject body = new GameObject ("Player");
		body.AddComponent<Animator> ();
		//the body floats but while jumping
		body.AddComponent<Rigidbody> ().useGravity = false;
		body.AddComponent<ConstantForce> ();
		player = body.AddComponent<Wheels4Control> ();
		player.bloodSplatPos = new Transform [3];
		for (int i = 0; i < 3; i++) {
			player.bloodSplatPos [i] = new GameObject ("bloodSplatPos" + i).transform;
			// x = i - 1 puts the three points at -1, 0 and 1.
			player.bloodSplatPos [i].position = new Vector3 (i - 1, 1, 1);
		}
		new GameObject ("EmptyBody");
		new GameObject ("GrassEffectPos");
		stick = new GameObject ("GUI_Joystick");
		GameObject pad = new GameObject ("JoystickPad");
		pad.tag = "Joystick";
		pad.transform.position = new Vector3 (100, 100, 0);
		pad.AddComponent<EasyMobileJoystick> ().radius = 100;
		thumb = Hud ("Thumb");
		health = Hud ("HealthBar");
		car = new GameObject ("Audi");
		car.transform.position = new Vector3 (0, 0, 40);
		car.AddComponent<Rigidbody> ();
		car.AddComponent<CarBlast> ();
		car.AddComponent<TraficController> ();
	}
	
	static HudMenuListener Hud (string tag)
	{
		GameObject hud = new GameObject (tag);
		hud.tag = tag;
		return hud.AddComponent<HudMenuListener> ();
	}
}
