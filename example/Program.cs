/*
 * Plays the scene from standard input. Each line goes to Command, which splits it on spaces and,
 * by its first word, sets UserPrefs, Constants, Input or the platform, sends a message to the
 * player, or advances the engine. Main then prints Status, one line read from the player,
 * GameManager, UserPrefs, the HUD listeners and the car. Numbers are read and written in the
 * invariant culture.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Does the host's part: builds the scene, then plays it from typed commands, one a line (README).
public static class Program
{
	/// <summary>
	/// Status lists only those of these animator bools that are true, in this order, joined with +.
	/// </summary>
	static readonly string[] animatorFlags = { "IsAttack", "IsAttackOnPress", "IsDeath", "IsGameOver", "IsHit", "IsIdle", "IsLeftTurn", "IsRightTurn", "IsRollingDeath", "IsRun", "IsRunFast", "IsSurprised", "IsWalk", "IsWalkBack" };
	
	public static void Main ()
	{
		GameScene scene = new GameScene ();
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Command (scene, line);
			} catch (Exception e) {
				Console.WriteLine ("? " + line + ": " + e.Message);
			}
			Console.WriteLine (Status (scene));
		}
	}
	
	public static void Command (GameScene scene, string line)
	{
		// An empty or all-space line gives no words, so words[0] throws and Main reports it.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words [0]) {
		case "level":
			UserPrefs.currentEpisode = int.Parse (words [1]);
			UserPrefs.currentLevel = int.Parse (words [2]);
			break;
		case "controls":
			UserPrefs.accelerometerFactor = int.Parse (words [1]);
			break;
		case "vehicle":
			UserPrefs.currentVehicle = int.Parse (words [1]);
			break;
		case "platform":
			Application.platform = Enum.Parse<RuntimePlatform> (words [1]);
			break;
		case "whip":
			if (words [1] != "on" && words [1] != "off") {
				throw new FormatException ("whip on or off");
			}
			Constants.isWhip = words [1] == "on";
			break;
		case "touch":
			Input.mousePosition = new Vector3 (Number (words [1]), Number (words [2]), 0);
			Input.mouseButtonHeld = true;
			break;
		case "release":
			Input.mouseButtonHeld = false;
			break;
		case "tilt":
			Input.acceleration = new Vector3 (Number (words [1]), Number (words [2]), 0);
			break;
		case "keys":
			Input.axes ["Vertical"] = Number (words [1]);
			Input.axes ["Horizontal"] = Number (words [2]);
			break;
		case "click":
			// Engine.Frame clears this at the end of the next frame, so a click counts for one
			// frame only.
			Input.mouseButtonDown = true;
			break;
		case "hit":
			// SendMessage throws when no behaviour on the player has an OnCollisionEnter taking
			// one argument.
			scene.player.gameObject.SendMessage ("OnCollisionEnter", new Collision (SceneObject (words)));
			break;
		case "trigger":
			GameObject other = SceneObject (words);
			scene.player.gameObject.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> () ?? other.AddComponent<Collider> ());
			break;
		case "call":
			// No arguments are passed, so only a parameterless method of that name is called.
			scene.player.gameObject.SendMessage (words [1]);
			break;
		case "timeover":
			GameManager gameManager = SingeltonBase<GameManager>.Instance;
			// The current sound is passed back in, so its clip is loaded and played again.
			gameManager.ChangeState (gameManager.GetSoundState (), GameManager.GameState.TIMEOVER);
			break;
		case "throw":
			GameObject target = new GameObject ("target");
			target.transform.position = new Vector3 (Number (words [1]), Number (words [2]), Number (words [3]));
			// words[4] is the second argument to ballisticVel, and the target is removed at the
			// end of the next frame.
			Console.WriteLine ("throw=" + Text (scene.player.ballisticVel (target.transform, Number (words [4]))));
			UnityEngine.Object.Destroy (target);
			break;
		case "run":
			// Seconds become whole 0.02 s frames, rounded, so run 1.58 plays 79 frames.
			Engine.Run (Number (words [1]));
			break;
		default:
			throw new FormatException ("unknown command");
		}
	}
	
	//the scene object of that name, made with the tag given when there is none
	static GameObject SceneObject (string[] words)
	{
		// Find skips inactive objects, so an inactive object of that name gets a new namesake; the
		// tag word applies only to an object made here.
		GameObject found = GameObject.Find (words [1]);
		if (found == null) {
			found = new GameObject (words [1]);
			found.tag = words.Length > 2 ? words [2] : "Untagged";
		}
		return found;
	}
	
	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}
	
	static string Text (Vector3 v)
	{
		return string.Format (CultureInfo.InvariantCulture, "({0:0.00},{1:0.00},{2:0.00})", v.x, v.y, v.z);
	}
	
	public static string Status (GameScene scene)
	{
		Transform body = scene.player.transform;
		Animator animator = scene.player.GetComponent<Animator> ();
		GameManager gameManager = SingeltonBase<GameManager>.Instance;
		int[,] table = Constants.totalFoodPerLevel;
		int episode = UserPrefs.currentEpisode - 1, level = UserPrefs.currentLevel - 1;
		// food shows - while the table is null or the 1-based episode and level fall outside it.
		bool hasFood = table != null && episode >= 0 && level >= 0 && episode < table.GetLength (0) && level < table.GetLength (1);
		// Heading in degrees, 0 to 360: a forward of (0,0,1) gives 0, (1,0,0) gives 90 and
		// (0,0,-1) gives 180.
		double rotY = (Math.Atan2 (body.forward.x, body.forward.z) * 180 / Math.PI + 360) % 360;
		return string.Format (CultureInfo.InvariantCulture, "t={0:0.00} pos={1} rotY={2:0.00} vel={3} anim={4} state={5} sound={6} coins={7} health={8} hud=\"{9}\" food={10} stick={11} car={12}",
			Time.time, Text (body.position), rotY, Text (scene.player.rigidbody.velocity),
			string.Join ("+", animatorFlags.Where (animator.GetBool)), gameManager.GetCurrentGameState (), gameManager.GetSoundState (),
			UserPrefs.totalCoins, scene.health.BarCounter, scene.thumb.extraScore, hasFood ? table [episode, level].ToString () : "-",
			scene.stick.activeSelf ? "shown" : "hidden", Text (scene.car.transform.position));
	}
}
