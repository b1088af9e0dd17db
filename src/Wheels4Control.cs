/*
 * Drives the character this script is attached to. Each physics step it reads joystick, device
 * tilt or keyboard input, turns it into Animator bool flags, and moves or turns the Transform
 * directly. It also reacts to collisions with food, props, mines, bullets and vehicles. The
 * GameManager singleton's state controls the flow: movement runs only in GAMEPLAY. A win or loss
 * switches to CAMERAROTATION, where Update spins EmptyBody before moving on to CRASHED or
 * LEVELCOMPLETE. Food counts, coins and flags live in the static Constants and UserPrefs, and
 * analytics events go through GAManager. Timed effects use Invoke, pairing each flag that is set
 * with a later reset method.
 */
using UnityEngine;

public class Wheels4Control : MonoBehaviour
{
	#region Vehicle Variables
	private float steer_max = 20;
	
	int motor;
	int brake;
	private int STEER_Constant = 30;
	/// <summary>
	/// Starts at 20 and is replaced per vehicle by SharkSpeed for vehicles 1 to 3.
	/// </summary>
	private int motor_max = 20;
	private int brake_max = 80;
	private float speed;
	//Check is level finished or not
	private bool isLevelFinished = false;
	private bool frontTurn = true;
	private bool isJump;
	#endregion Vehicle Variables
	
	#region JoyStick Variables
	/// <summary>
	/// Looked up lazily in FixedUpdate through the Joystick tag, and only when accelerometerFactor
	/// is 2. Code that reads it runs in that mode, or after that lookup has succeeded.
	/// </summary>
	private EasyMobileJoystick joyStick;
	/// <summary>
	/// Start replaces any Inspector value with a scene lookup of GUI_Joystick. Update shows this
	/// object while the joystick reports it is not alive and hides it otherwise.
	/// </summary>
	public GameObject guiJoyStick;
	#endregion JoyStick Variables
	
	/// <summary>
	/// Update spins this object during the camera rotation phase. GameOver and LevelComplete snap
	/// it back to local position zero when the level ends.
	/// </summary>
	private GameObject emptyBody;
	/// <summary>
	/// Chooses the outcome once the camera spin ends: true leads to LEVELCOMPLETE, false to
	/// CRASHED. LevelComplete sets it true and GameOver sets it false.
	/// </summary>
	private bool isLevelFailOrComplete = false;
	
	#region BloodVariables
	/// <summary>
	/// fishBleeed picks index 0, 1 or 2 at random, so this array needs at least three entries.
	/// </summary>
	public Transform [] bloodSplatPos;
	private GameObject bloodSplat;
	private GameObject bloodCrush;
	#endregion BloodVariables
	
	/// <summary>
	/// Degrees per second for the end-of-level spin. Start sets it to 40, and gameEnd and
	/// LevelComplete lower it to 30 before the spin begins.
	/// </summary>
	private int rotationAngle = 40;
	
	#region Attack Variables
	
	/// <summary>
	/// While true, FixedUpdate skips all movement. Attack or AttackOnPress sets it, and resetAttack
	/// clears it after a fraction of a second.
	/// </summary>
	private bool isAttacked = false;
	private bool isSurprised = false;
	private bool isRun = false;
	
	private GameObject attackedAnimal;
	
	private float forceFactor;
	
	//spin horizontally
	private float distance = 0;
	
	private float refTime;
	
	#endregion Attack Variables
	
	/// <summary>
	/// Latched true once the spin has built up 500 degrees. That ends the rotation phase without
	/// needing a click.
	/// </summary>
	private bool isRotateCamera = false;
	
	//Keep track of escaped deers
	GameObject escapedDeer;
	
	private int faults;
	private int successPoints;
	private int HurdlesCross;
	
	//Store name of cutting grass 
	private string parentName;
	
	#region Accelerometer Variables
	/// <summary>
	/// Neutral tilt captured by setAccelerometerReference. Tilt movement measures
	/// Input.acceleration.y against this value.
	/// </summary>
	private float refVal;
	private bool isAlreadyReset = false;
	private bool jumpState = false;
	private float val;
	/// <summary>
	/// Tilt relative to refVal. PlayerMovement computes it, and wolfTransLate reads it again in the
	/// same physics step.
	/// </summary>
	private float calculatedSpeed;
	
	#endregion Accelerometer Variables
	private bool isPreviousStateRun = false;
	
	private GameObject grassPos;
	private GameObject effect;
	/// <summary>
	/// Degrees spun so far in the camera rotation phase. A value of zero marks the first frame of
	/// that phase.
	/// </summary>
	private float rotate;
	
	// Use this for initialization
	void Start ()
	{
		// Start resets the per-level state so a reloaded scene begins idle, unattacked and
		// unfinished. Constants.isWhip is static and survives scene loads, so it is cleared here
		// as well.
		Constants.isWhip=false;
		grassPos = GameObject.Find ("GrassEffectPos");
		alreadyAttackBull = false;
		
		// The tutorial start event is logged only for episode 1, level 1.
		if (UserPrefs.currentLevel == 1 && UserPrefs.currentEpisode == 1) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("Tutorial::Lvl1::LvlStart");
		}
		
		// Builds a running level number across episodes of six levels each. Episode 2 level 3 logs
		// Level9, and episode 3 level 1 logs Level13. Any episode outside 1 to 3 logs nothing.
		if (UserPrefs.currentEpisode == 1) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelStart::Level" + (UserPrefs.currentLevel));
		} else if (UserPrefs.currentEpisode == 2) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelStart::Level" + (UserPrefs.currentLevel + 6));
		} else if (UserPrefs.currentEpisode == 3) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelStart::Level" + (UserPrefs.currentLevel + 12));
		}
		CollisionDetect = false;
		frontTurn = true;
		
		GetComponent<Animator> ().SetBool ("IsIdle", true);
		GetComponent<Animator> ().SetBool ("IsGameOver", false);
		isPreviousStateRun = false;
		jumpState = false;
		attackedAnimal = null;
		isAttacked = false;
		isSurprised = false;
		rotationAngle = 40;
		isRotateCamera = false;
		distance = 0;
		isRun = false;
		
		motor = 0;
		brake = 0;
		rotate = 0;
		
		// Moves the rigidbody's center of mass 3 units below its origin. A lower center of mass
		// makes the body harder to tip over.
		rigidbody.centerOfMass = new Vector3 (0f, -3f, 0f);
		isLevelFinished = false;
		
		frontTurn = true;
		
		//BloodSplat
		bloodSplat = (GameObject)Resources.Load ("BloodSplat");
		// Loaded once here and cloned each time fishBleeed runs.
		motor = 0;
		emptyBody = GameObject.Find ("EmptyBody");
		
		//Joystick and GUI joyStick
		guiJoyStick = GameObject.Find ("GUI_Joystick");
		
		//creat an instance to track food per level using episode number and level number
		Constants.totalFoodPerLevel = new int[,]{{1,2,3,4,5,7},{8,8,9,9,10,10},{10,11,12,14,15,16}};
		isAlreadyReset=false;
		
		// With joystick control, the tutorial callout event is logged two seconds after start.
		// With tilt control, setAccelerometerReference calls CreateCallOut instead.
		if (UserPrefs.accelerometerFactor == 2) {
			Invoke ("CreateCallOut", 2.0f);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Keeps the character inside the playable rectangle on x and z while y stays free. For
		// example, x of 300 is pulled back to 280 and z of -150 becomes -122.
		gameObject.transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -304.0f, 280.0f), transform.position.y, Mathf.Clamp (transform.position.z, -122.0f, 131.0f));
		
		// Swaps between the on-screen joystick graphic and the live joystick. Nothing happens
		// until FixedUpdate has found the joystick.
		if (joyStick != null) {
			if (joyStick.isJoyStickAlive == false) {
				guiJoyStick.SetActive (true);
			} else {
				// Constants.checkJoyStick is static, so the first-move tutorial event is logged
				// once and not again on later levels.
				if (!Constants.checkJoyStick) {
					SingeltonBase<GAManager>.Instance.LogDesignEvent ("Tutorial::Lvl1::MoveForFirstTime");
					Constants.checkJoyStick = true;
				}
				
				guiJoyStick.SetActive (false);
			}
			
		}
		
		//Game over All Animation concernig movement should be off
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.TIMEOVER) {
			GetComponent<Animator> ().SetBool ("IsGameOver", true);
			GetComponent<Animator> ().SetBool ("IsWalk", false);
			GetComponent<Animator> ().SetBool ("IsRun", false);
			GetComponent<Animator> ().SetBool ("IsAttack", false);
			GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
			GetComponent<Animator> ().SetBool ("IsRightTurn", false);
			GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
			if (UserPrefs.accelerometerFactor == 2) {
				joyStick.enableJoyStick = false;
			}
		}
		
		// Runs every frame of the end-of-level phase that gameEnd or LevelComplete started.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.CAMERAROTATION) {//If Camera is rotating around bike 
			
			// rotate is still 0 only on the first frame of the spin, so the tutorial end event is
			// logged once.
			if (UserPrefs.currentLevel == 1 && UserPrefs.currentEpisode == 1 && rotate == 0) {
				SingeltonBase<GAManager>.Instance.LogDesignEvent ("Tutorial::Lvl1::LvlEnd");
			}
			
			// Swaps back to background sound if a crash, applause or run sound is playing.
			if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.BGSOUND) {
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BGSOUND);
				}
			// Spins EmptyBody about the down axis and adds the degrees to rotate until it reaches
			// 500. At 30 degrees per second this takes about 16.7 seconds; at 40 it takes 12.5.
			if (rotate < 500) {
				rotate += rotationAngle * Time.deltaTime;
				emptyBody.transform.Rotate (Vector3.down * Time.deltaTime * rotationAngle);
			} else {
				isRotateCamera = true;
			}
			
			// A mouse press ends the spin early. The time scale is restored to 1 before the
			// outcome state is set.
			if (Input.GetMouseButtonDown (0) || isRotateCamera) {//for development mode
				Time.timeScale = 1.0f;
				//GameComplete If Level is Complete
				if (isLevelFailOrComplete == false) {//If Level Failed
						
						
					if (UserPrefs.accelerometerFactor == 2) {
						joyStick.enableJoyStick = false;
					}
					// The fail path stops the joystick, plays the fail sound, moves to CRASHED and
					// logs LevelFail. The episode offsets are the same as in Start.
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELFAILSOUND, GameManager.GameState.CRASHED);
					
					if (UserPrefs.currentEpisode == 1) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelFail::Level" + (UserPrefs.currentLevel));
					} else if (UserPrefs.currentEpisode == 2) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelFail::Level" + (UserPrefs.currentLevel + 6));
					} else if (UserPrefs.currentEpisode == 3) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelFail::Level" + (UserPrefs.currentLevel + 12));
					}
				} else {//If Level is Complete
						
						
					if (UserPrefs.accelerometerFactor == 2) {
						joyStick.enableJoyStick = false;
					}
					// The success path mirrors the fail path, with the success sound, the
					// LEVELCOMPLETE state and a LevelSuccess event.
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.LEVELSUCCESSSOUND, GameManager.GameState.LEVELCOMPLETE);
					if (UserPrefs.currentEpisode == 1) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelSuccess::Level" + (UserPrefs.currentLevel));
					} else if (UserPrefs.currentEpisode == 2) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelSuccess::Level" + (UserPrefs.currentLevel + 6));
					} else if (UserPrefs.currentEpisode == 3) {
						SingeltonBase<GAManager>.Instance.LogDesignEvent ("LevelSuccess::Level" + (UserPrefs.currentLevel + 12));
					}
					
				}
			}
		}
		
		
		
		
	}
	
	void FixedUpdate ()
	{
		
		// Requires an object tagged Joystick to exist in the scene once joystick mode is active.
		if (joyStick == null && UserPrefs.accelerometerFactor == 2) {
			joyStick = GameObject.FindGameObjectWithTag ("Joystick").GetComponent<EasyMobileJoystick> ();
		}
		// Movement happens only in GAMEPLAY and when no attack is running. Factors 1 (tilt) and 2
		// (joystick) both go through PlayerMovement, which branches on the factor itself. Any
		// other factor holds the idle animation.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) {//when the gameState is in actual gamePlay than all the animal movement,car rotation allow 
			if (isAttacked == false) {//If car is not  attacked
				
				if (UserPrefs.accelerometerFactor == 2) {//joyStickController
					PlayerMovement ();
				} else if (UserPrefs.accelerometerFactor == 1) {//accelerometerMovement
					PlayerMovement ();
				} else {
					if (!GetComponent<Animator> ().GetBool ("IsIdle")) {
						GetComponent<Animator> ().SetBool ("IsIdle", true);
					}
					
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
				}
				
			}
		}
		
	}
	
	//Set Accelerometer Reference
	public void setAccelerometerReference ()
	{
		// Call this while the device is held in its neutral pose. Until it runs, refVal is 0 and
		// tilt is measured from a y acceleration of zero.
		refVal = Input.acceleration.y;
		
		//create callOut
		if (UserPrefs.currentLevel == 1 && UserPrefs.currentEpisode == 1) {
			CreateCallOut ();
		}
	}
	
	void GetInputTouch ()
	{
	}
	
	
	#region GameOver
	
	void OnTriggerEnter (Collider collisionInfo)
	{
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) {//chk level complete
			// Touching Plane001 during play ends the jump that Jump began.
			if (collisionInfo.gameObject.name == "Plane001") {
				jumpState = false;
			}
		}
	}
	
	void OnTriggerStay (Collider collisionInfo)
	{
		
		
	}
	
	void OnTriggerExit (Collider collisionInfo)
	{
		
	}
	
	
	
	//Reset AttackBullclaed---false
	void ResetAttackBull ()
	{
		// Runs 10 seconds after a vehicle attack so the next vehicle collision can trigger an
		// attack again.
		alreadyAttackBull = false;
	}
	
	private bool alreadyAttackBull = false;
	//Collision
	void OnCollisionEnter (Collision collisionInfo)
	{
		
		//Trigger sound
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY) {//chk state not in constant complete
			if (collisionInfo.gameObject.tag != "MainBase" &&
				collisionInfo.gameObject.tag != "SucessPoint" &&
				collisionInfo.gameObject.tag != "mine" && collisionInfo.gameObject.tag == "Cone" && collisionInfo.gameObject.name != "CarFront") {//if other than mainbase and success point
				
				gameEnd ();//go to gameenddision
				
			} else {
				
				if (collisionInfo.gameObject.name.Equals ("Plane001")) {
					//no action
				} else if (collisionInfo.gameObject.name == "Audi") {
					// Acts only on an Audi that has a CarBlast component that has not blasted yet.
					// It zeroes the TraficController's gear, torque and RPM limits, plays the
					// collision sound and starts Attack. It then lifts the car slightly, blasts
					// it, and destroys the controller 2 seconds later.
					if (collisionInfo.gameObject.GetComponent<CarBlast> () && collisionInfo.gameObject.GetComponent<CarBlast> ().alreadyBlast == false) {
						if (collisionInfo.gameObject.GetComponent<TraficController> ()) {
							collisionInfo.gameObject.GetComponent<TraficController> ().CurrentGear = 0;
							collisionInfo.gameObject.GetComponent<TraficController> ().EngineTorque = 0;
							collisionInfo.gameObject.GetComponent<TraficController> ().MaxEngineRPM = 0;
							collisionInfo.gameObject.GetComponent<TraficController> ().MinEngineRPM = 0;
						}
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.VEHICLECOLLISION);
						Attack ();
						collisionInfo.rigidbody.AddForce (Vector3.up * 25.0f);
						CarBlast carBlast = collisionInfo.gameObject.GetComponent<CarBlast> ();
						carBlast.blastCar ();
						if (collisionInfo.gameObject.GetComponent<TraficController> ()) {
							Object.Destroy (collisionInfo.gameObject.GetComponent<TraficController> (), 2.0f);
						}
						
					}
					
				} else if (collisionInfo.gameObject.tag == "eat" && CollisionDetect == false) {//if collison with fruit or any food
					
					// CollisionDetect blocks further food hits for 2.5 seconds until
					// CheckCollision clears it. Food counts down only if an attack flag is set at
					// contact. When the cell for this episode and level reaches 0, LevelComplete
					// runs 1.6 seconds later. For example, episode 1 level 1 starts at 1, so one
					// attacking bite completes it.
					CollisionDetect = true;
					Invoke ("CheckCollision", 2.5f);
					playSound (collisionInfo.gameObject);//trigger play sound
					if (GetComponent<Animator> ().GetBool ("IsAttack") || GetComponent<Animator> ().GetBool ("IsAttackOnPress")) {
						Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1, UserPrefs.currentLevel - 1]--;
					}
					//if food is 0 for each level
					if (Constants.totalFoodPerLevel [UserPrefs.currentEpisode - 1, UserPrefs.currentLevel - 1] == 0) {
						//call LevelComplete
						Invoke ("LevelComplete", 1.6f);
					}
					
				} else if (collisionInfo.gameObject.name == "Cone" ||
						   collisionInfo.gameObject.name == "Dustbin" ||
						   collisionInfo.gameObject.name == "SwitchBox" ||
						   collisionInfo.gameObject.name == "LightLamp" ||
						   collisionInfo.gameObject.name == "Garbage" ||
						   collisionInfo.gameObject.name == "NewsPaper" ||
						   collisionInfo.gameObject.name == "PhoneBooth" ||
						   collisionInfo.gameObject.name == "LightPole" ||
						   collisionInfo.gameObject.name == "SignalLight" ||
						   collisionInfo.gameObject.name == "Barrel" ||
						   collisionInfo.gameObject.name == "BoundaryGrill" ||
						    collisionInfo.gameObject.name == "BrickWall" ||
						   collisionInfo.gameObject.name == "Barrel") {
					
					// Each listed prop plays the metal sound and adds 5 coins straight to
					// UserPrefs.totalCoins. The HudMenuListener on the Thumb-tagged object only
					// shows the text.
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.METALSOUND);
					//add coins
					HudMenuListener hudMenuListener = GameObject.FindGameObjectWithTag ("Thumb").GetComponent<HudMenuListener> ();
					hudMenuListener.SetExtraScore ("+5 Coins");
					//add Constants.coins
					UserPrefs.totalCoins += 5;
					
				} else if (collisionInfo.gameObject.name == "Hydrint") {
					
					// A fire hydrant-like object named Hydrint gives the same 5-coin reward with a
					// water sound instead.
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.WATERSOUND);
					//add coins
					HudMenuListener hudMenuListener = GameObject.FindGameObjectWithTag ("Thumb").GetComponent<HudMenuListener> ();
					hudMenuListener.SetExtraScore ("+5 Coins");
					//add Constants.coins
					UserPrefs.totalCoins += 5;
					
				} else
				if (collisionInfo.gameObject.name == "Tree01" || collisionInfo.gameObject.name == "Tree02" || collisionInfo.gameObject.name == "Tree" || collisionInfo.gameObject.name == "Tree03" || collisionInfo.gameObject.name == "WoodenFence" || collisionInfo.gameObject.name == "Tree") {
					// playSound has a case only for Tree, so Tree01 to Tree03 and WoodenFence add
					// 10 coins without any sound.
					playSound (collisionInfo.gameObject);
					
					//add coins
					HudMenuListener hudMenuListener = GameObject.FindGameObjectWithTag ("Thumb").GetComponent<HudMenuListener> ();
					hudMenuListener.SetExtraScore ("+10 Coins");
					//add Constants.coins
					UserPrefs.totalCoins += 10;
				} else if (collisionInfo.gameObject.tag == "mine" || collisionInfo.gameObject.name == "OilDrum") {//IF it is mine
					// Play continues only while BarCounter is above 4, in which case the bar is
					// set with 4. At 4 or below, the bar is set with its current count and gameEnd
					// runs.
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BLASTSOUND);//play blast sound
					HudMenuListener hudMenuListener = GameObject.FindGameObjectWithTag ("HealthBar").GetComponent<HudMenuListener> ();
					if (hudMenuListener.BarCounter > 4) {//if health is remaining than cnt health bar
						hudMenuListener.SetHealthBar (4);
					} else {//go to game over
						hudMenuListener.SetHealthBar (hudMenuListener.BarCounter);
						gameEnd ();
						
					}
				} else if (collisionInfo.gameObject.name == "Audi" || collisionInfo.gameObject.name == "MonsterTruck") {
					// alreadyAttackBull limits this to one Attack every 10 seconds, since
					// ResetAttackBull clears the flag.
					if (alreadyAttackBull == false) {
						Attack ();
						alreadyAttackBull = true;
						Invoke ("ResetAttackBull", 10);
					}
				}
				else if (collisionInfo.gameObject.tag == "Bullet" || collisionInfo.gameObject.name == "AxeMan") {
					// The character bleeds first. If BarCounter is above 1, the bar is set with 3
					// and the hit reaction plays; at 1 or below, the game ends.
					fishBleeed ();
					HudMenuListener hudMenuListener = GameObject.FindGameObjectWithTag ("HealthBar").GetComponent<HudMenuListener> ();
					if (hudMenuListener.BarCounter > 1) {
						hudMenuListener.SetHealthBar (3);
						bulletHit ();//remove of cnt health bulletHit
					} else {//goto gameEnd
						hudMenuListener.SetHealthBar (hudMenuListener.BarCounter);
						gameEnd ();
					}
				}
			}
			
		}
	}
	
	void CheckCollision ()
	{
		// Opens food collisions again once the 2.5 second debounce has passed.
		CollisionDetect = false;
	}
	
	//bullet hit damage,decresae healthbar
	void bulletHit ()
	{
		// Raises IsHit and clears every motion flag so the hit reaction plays alone. resetIdle
		// returns the character to idle after 0.5 seconds.
		if (GetComponent<Animator> ().GetBool ("IsHit") == false) {
			GetComponent<Animator> ().SetBool ("IsHit", true);
		}
		GetComponent<Animator> ().SetBool ("IsIdle", false);
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsWalkBack", false);
		GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
		GetComponent<Animator> ().SetBool ("IsRightTurn", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
		
		Invoke ("resetIdle", 0.5f);
	}
	
	//reset Idle state
	void resetIdle ()
	{
		// Clears IsHit together with every motion, turn and attack flag, leaving only IsIdle set.
		if (GetComponent<Animator> ().GetBool ("IsIdle") == false) {
			GetComponent<Animator> ().SetBool ("IsIdle", true);
		}
		GetComponent<Animator> ().SetBool ("IsHit", false);
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsDeath", false);
		GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
		GetComponent<Animator> ().SetBool ("IsRightTurn", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
		GetComponent<Animator> ().SetBool ("IsWalkBack", false);
	}
	
	#endregion GameOver
	
	void OnGUI ()
	{

	}
	
	private bool CollisionDetect = false;
	
	private  void playSound (GameObject collider)
	{
		// Matches the collider's exact object name. Names without a case, including most food
		// objects, play nothing.
		switch (collider.name) {
		case "Tree":
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.TREEFALLINGSOUND);
			break;
		case "Prey"://chance
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.SCREAMSOUND);
			break;
		case "bufallo":
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BUFALLOSOUND);
			break;
		case "Deer":
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.DEERSOUND);
			break;
		case "Goat":
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.GOATSOUND);
			break;
		case "Sheep":
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.SHEEPSOUND);
			break;
		case "Stag":
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.STAGSOUND);
			break;
		}
	}
	
	public void gameEnd ()
	{
		// Shared loss path: switches to CAMERAROTATION with the crash sound and slows the spin to
		// 30 degrees per second. One second later, GameOver marks the level as failed.
		SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.VEHICLECRASHSOUND, GameManager.GameState.CAMERAROTATION);
		rotationAngle = 30;
		Invoke ("GameOver", 1.0f);
	}
	
	public void GameLevelComplete ()
	{
		// Uses the same 1.6 second delay as the food path, and the same guards in LevelComplete
		// apply.
		Invoke ("LevelComplete", 1.6f);
	}
	
	public void GameLevelFail ()
	{
		gameEnd ();
	}
	
	public void GameOver ()
	{
		// Setting this false selects CRASHED when Update ends the spin. Setting isLevelFinished
		// true also blocks any LevelComplete that is still pending.
		isLevelFailOrComplete = false;
		isLevelFinished = true;
		emptyBody.transform.localPosition = Vector3.zero;
		
		GetComponent<Animator> ().SetBool ("IsDeath", true);
		GetComponent<Animator> ().SetBool ("IsIdle", false);
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
		GetComponent<Animator> ().SetBool ("IsWalkBack", false);
		
	}
	
	void changeCamState ()
	{
	}
	
	
	
	void LevelComplete ()
	{
		// Runs only during GAMEPLAY and before any finish, so a delayed call after GameOver does
		// nothing. It plays applause, starts the spin, and holds IsGameOver for 4.9 seconds via
		// backToIdle. It also awards 50 coins through GameManager, separately from the totalCoins
		// field updated in collisions.
		if (SingeltonBase<GameManager>.Instance.GetCurrentGameState () == GameManager.GameState.GAMEPLAY && isLevelFinished == false) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.APPLAUSESOUND, GameManager.GameState.CAMERAROTATION);
			rotationAngle = 30;
			if (GetComponent<Animator> ().GetBool ("IsGameOver") == false) {
				GetComponent<Animator> ().SetBool ("IsGameOver", true);
			}
			GetComponent<Animator> ().SetBool ("IsWalk", false);
			GetComponent<Animator> ().SetBool ("IsRun", false);
			GetComponent<Animator> ().SetBool ("IsIdle", true);
			GetComponent<Animator> ().SetBool ("IsAttack", false);
			GetComponent<Animator> ().SetBool ("IsRollingDeath", false);
			GetComponent<Animator> ().SetBool ("IsWalkBack", false);
			GetComponent<Animator> ().SetBool ("IsRunFast", false);
			GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
			Invoke ("backToIdle", 4.9f);
			emptyBody.transform.localPosition = Vector3.zero;
			
			isLevelFailOrComplete = true;//identify that level is complete
			isLevelFinished = true;
			
			//add coins foe level completion
			SingeltonBase<GameManager>.Instance.AddCoins (50);
		}
		
	}
	
	#region Movement
	
	public void PlayerMovement ()
	{
		// Mobile players and the Mac and Windows editors use joystick or tilt. Every other
		// platform falls through to the keyboard branch.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor) {
			if (UserPrefs.accelerometerFactor == 2 && !Constants.isWhip) {//joyStickController
				// Stick y bands: [0, 0.1) idle, (0.1, 0.25) walk, at least 0.25 run, (-0.1, 0)
				// idle, (-0.25, -0.1) walk back, below -0.25 fast walk back. For example, y of 0.3
				// runs. Exact values 0.1, -0.1 and -0.25 match no band and leave the flags
				// unchanged.
				if (joyStick.position.y >= 0f && joyStick.position.y < 0.1) {//idle
					if (!GetComponent<Animator> ().GetBool ("IsIdle")) {
						GetComponent<Animator> ().SetBool ("IsIdle", true);
					}
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					// Checking the current sound before ChangeState avoids asking for the same
					// sound again on every physics step.
					if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.BGSOUND) {
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BGSOUND);
					}
				} else if (joyStick.position.y > 0.1 && joyStick.position.y < 0.25) {//walk
					if (!GetComponent<Animator> ().GetBool ("IsWalk")) {
						GetComponent<Animator> ().SetBool ("IsWalk", true);
					}
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					wolfTransLate ();
					wolfTurn ();
				} else if (joyStick.position.y >= 0.25) {//run
					if (!GetComponent<Animator> ().GetBool ("IsRun")) {
						GetComponent<Animator> ().SetBool ("IsRun", true);
					}
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.RUNSOUND) {
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.RUNSOUND);
					}
					isPreviousStateRun = true;
					wolfTransLate ();
					wolfTurn ();
				} else if (joyStick.position.y < 0f && joyStick.position.y > -0.1) {//idle
					if (!GetComponent<Animator> ().GetBool ("IsIdle")) {
						GetComponent<Animator> ().SetBool ("IsIdle", true);
					}
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.BGSOUND) {
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BGSOUND);
					}
				} else if (joyStick.position.y < -0.1 && joyStick.position.y > -0.25) {//walk back
					if (!GetComponent<Animator> ().GetBool ("IsWalkBack")) {
						GetComponent<Animator> ().SetBool ("IsWalkBack", true);
					}
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					wolfTransLate ();
					wolfTurn ();
					if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.WALKSOUND) {
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.WALKSOUND);
					}
				} else if (joyStick.position.y < -0.25) {//walk back fast
					// Uses the same animation as walking back. The extra speed comes only from the
					// larger stick value in wolfTransLate.
					if (!GetComponent<Animator> ().GetBool ("IsWalkBack")) {
						GetComponent<Animator> ().SetBool ("IsWalkBack", true);
					}
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					isPreviousStateRun = true;
					wolfTransLate ();
					wolfTurn ();
				}
			} else if (UserPrefs.accelerometerFactor == 1 && !Constants.isWhip) {//accelerometerMovement
				// For example, refVal 0.30 and a current y of 0.45 give 0.15, which falls in the
				// walk band.
				calculatedSpeed = Input.acceleration.y - refVal;
				// Inside (-0.01, 0.06), a sideways tilt beyond 0.1 triggers a standing turn. This
				// window sits inside the idle band tested next.
				if (calculatedSpeed > -0.01 && calculatedSpeed < 0.06) {
					if (Input.acceleration.x < -0.1 || Input.acceleration.x > 0.1) {
						turnWhileStanding ();
					}
				}
				// Bands: (-0.01, 0.12) idle, (0.12, 0.2] walk, above 0.2 run, below -0.02 walk
				// back. Values from -0.02 to -0.01, and exactly 0.12, match no band and leave the
				// flags unchanged.
				if (calculatedSpeed > -0.01 && calculatedSpeed < 0.12) {//idle
					if (!GetComponent<Animator> ().GetBool ("IsIdle")) {
						GetComponent<Animator> ().SetBool ("IsIdle", true);
					}
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.BGSOUND) {
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BGSOUND);
					}
				} else if (calculatedSpeed > 0.12 && calculatedSpeed <= 0.2) {//walk
					if (!GetComponent<Animator> ().GetBool ("IsWalk")) {
						GetComponent<Animator> ().SetBool ("IsWalk", true);
					}
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					wolfTransLate ();
					wolfTurn ();
				} else if (calculatedSpeed > 0.2) {//run
					if (!GetComponent<Animator> ().GetBool ("IsRun")) {
						GetComponent<Animator> ().SetBool ("IsRun", true);
					}
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					GetComponent<Animator> ().SetBool ("IsWalkBack", false);
					isPreviousStateRun = true;
					wolfTransLate ();
					wolfTurn ();
				} else if (calculatedSpeed < -0.02) {//walk back
					if (!GetComponent<Animator> ().GetBool ("IsWalkBack")) {
						GetComponent<Animator> ().SetBool ("IsWalkBack", true);
					}
					GetComponent<Animator> ().SetBool ("IsRun", false);
					GetComponent<Animator> ().SetBool ("IsWalk", false);
					GetComponent<Animator> ().SetBool ("IsAttack", false);
					GetComponent<Animator> ().SetBool ("IsIdle", false);
					GetComponent<Animator> ().SetBool ("IsDeath", false);
					GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
					GetComponent<Animator> ().SetBool ("IsRightTurn", false);
					GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
					wolfTransLate ();
					wolfTurn ();
				}
			} else if (Constants.isWhip) {
				// In whip mode, input does not control forward motion. Physics becomes
				// non-kinematic, the run animation is forced, and wolfTransLate moves at a fixed
				// 10 units per second.
				rigidbody.isKinematic = false;
				if (!GetComponent<Animator> ().GetBool ("IsRun")) {
					GetComponent<Animator> ().SetBool ("IsRun", true);
				}
				GetComponent<Animator> ().SetBool ("IsIdle", false);
				GetComponent<Animator> ().SetBool ("IsWalk", false);
				GetComponent<Animator> ().SetBool ("IsAttack", false);
				GetComponent<Animator> ().SetBool ("IsHit", false);
				GetComponent<Animator> ().SetBool ("IsDeath", false);
				GetComponent<Animator> ().SetBool ("IsRollingDeath", false);
				GetComponent<Animator> ().SetBool ("IsWalkBack", false);
				wolfTransLate ();
				wolfTurn ();
			}
		} else if (isAttacked == false) {//keyboard
			// Vertical axis bands: (0.01, 0.1) walk, above 0.1 run, below -0.1 walk back. Anything
			// else is idle unless whip mode is on, which forces running.
			if (Input.GetAxis ("Vertical") > 0.01f && Input.GetAxis ("Vertical") < 0.1f && !Constants.isWhip) {//walk
				if (!GetComponent<Animator> ().GetBool ("IsWalk")) {
					GetComponent<Animator> ().SetBool ("IsWalk", true);
				}
				GetComponent<Animator> ().SetBool ("IsRun", false);
				GetComponent<Animator> ().SetBool ("IsAttack", false);
				GetComponent<Animator> ().SetBool ("IsIdle", false);
				GetComponent<Animator> ().SetBool ("IsDeath", false);
				GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
				GetComponent<Animator> ().SetBool ("IsRightTurn", false);
				GetComponent<Animator> ().SetBool ("IsWalkBack", false);
				GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
				wolfTransLate ();
			} else if (Input.GetAxis ("Vertical") > 0.1f && !Constants.isWhip) {//run
				if (!GetComponent<Animator> ().GetBool ("IsRun")) {
					GetComponent<Animator> ().SetBool ("IsRun", true);
				}
				GetComponent<Animator> ().SetBool ("IsWalk", false);
				GetComponent<Animator> ().SetBool ("IsAttack", false);
				GetComponent<Animator> ().SetBool ("IsIdle", false);
				GetComponent<Animator> ().SetBool ("IsDeath", false);
				GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
				GetComponent<Animator> ().SetBool ("IsRightTurn", false);
				GetComponent<Animator> ().SetBool ("IsWalkBack", false);
				GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
				isPreviousStateRun = true;
				wolfTransLate ();
			} else if (Input.GetAxis ("Vertical") < -0.1f && !Constants.isWhip) {//walk back
				if (!GetComponent<Animator> ().GetBool ("IsWalkBack")) {
					GetComponent<Animator> ().SetBool ("IsWalkBack", true);
				}
				GetComponent<Animator> ().SetBool ("IsIdle", false);
				GetComponent<Animator> ().SetBool ("IsWalk", false);
				GetComponent<Animator> ().SetBool ("IsAttack", false);
				GetComponent<Animator> ().SetBool ("IsHit", false);
				GetComponent<Animator> ().SetBool ("IsDeath", false);
				GetComponent<Animator> ().SetBool ("IsRollingDeath", false);
				GetComponent<Animator> ().SetBool ("IsRun", false);
				GetComponent<Animator> ().SetBool ("IsRunFast", false);
				GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
				isPreviousStateRun = true;
				wolfTransLate ();
			} else if (!Constants.isWhip) {//idle
				if (!GetComponent<Animator> ().GetBool ("IsIdle")) {
					GetComponent<Animator> ().SetBool ("IsIdle", true);
				}
				GetComponent<Animator> ().SetBool ("IsWalk", false);
				GetComponent<Animator> ().SetBool ("IsRun", false);
				GetComponent<Animator> ().SetBool ("IsAttack", false);
				GetComponent<Animator> ().SetBool ("IsHit", false);
				GetComponent<Animator> ().SetBool ("IsDeath", false);
				GetComponent<Animator> ().SetBool ("IsRollingDeath", false);
				GetComponent<Animator> ().SetBool ("IsWalkBack", false);
				GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
				if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.BGSOUND) {
					SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.BGSOUND);
				}
			} else if (Constants.isWhip) {
				if (!GetComponent<Animator> ().GetBool ("IsRun")) {
					GetComponent<Animator> ().SetBool ("IsRun", true);
				}
				GetComponent<Animator> ().SetBool ("IsWalkBack", false);
				GetComponent<Animator> ().SetBool ("IsIdle", false);
				GetComponent<Animator> ().SetBool ("IsWalk", false);
				GetComponent<Animator> ().SetBool ("IsAttack", false);
				GetComponent<Animator> ().SetBool ("IsHit", false);
				GetComponent<Animator> ().SetBool ("IsDeath", false);
				GetComponent<Animator> ().SetBool ("IsRollingDeath", false);
				GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
				wolfTransLate ();
			}
			
			//turning
			if (Input.GetAxis ("Vertical") > 0.001f) {
				if (Input.GetAxis ("Horizontal") < -0.1) {
					float horizontal = Input.GetAxis ("Horizontal");
					Vector3 turn = new Vector3 (0, horizontal * 40.0f * Time.deltaTime, 0);
					transform.Rotate (turn);
				} else if (Input.GetAxis ("Horizontal") > 0.1) {
					float horizontal = Input.GetAxis ("Horizontal");
					Vector3 turn = new Vector3 (0, horizontal * 40.0f * Time.deltaTime, 0);
					transform.Rotate (turn);
				}
			} else if (Input.GetAxis ("Horizontal") < -0.1 && !GetComponent<Animator> ().GetBool ("IsLeftTurn")) {//turn left while standing
				GetComponent<Animator> ().SetBool ("IsLeftTurn", true);
				Invoke ("resetTurn", 0.5f);
				gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 20, gameObject.transform.rotation.z);
			} else if (Input.GetAxis ("Horizontal") > 0.1 && !GetComponent<Animator> ().GetBool ("IsRightTurn")) {//turn right while standing
				gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y + 20, gameObject.transform.rotation.z);
				GetComponent<Animator> ().SetBool ("IsRightTurn", true);
				Invoke ("resetTurn", 0.5f);
			}
		}
	}
	
	void resetTurn ()
	{
		// Ends a standing turn 0.5 seconds after it starts, which lets the next one begin.
		GetComponent<Animator> ().SetBool ("IsRightTurn", false);
		GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
	}
	
	void setwolfRunTest ()
	{
		GetComponent<Animator> ().SetBool ("IsRun", true);
	}
	
	void resetWolfRunTest ()
	{
		GetComponent<Animator> ().SetBool ("IsRun", false);
	}
	
	//move forward or backward
	void wolfTransLate ()
	{
		// Moves only along local z; turning happens in wolfTurn. On mobile and in the editors, the
		// branch depends on the control mode.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor) {
			if (UserPrefs.accelerometerFactor == 2) {
				if (!Constants.isWhip) {
					// Forward speed scales with stick y and Constants.walkSpeed. Backward speed
					// uses a fixed factor of 3, so a stick y of -0.3 moves back 0.9 units per
					// second.
					if (joyStick.position.y > 0f) {
						Vector3 move = new Vector3 (0, 0, joyStick.position.y * Constants.walkSpeed * Time.deltaTime);
						transform.Translate (move);
					} else {
						Vector3 move = new Vector3 (0, 0, joyStick.position.y * 3.0f * Time.deltaTime);
						transform.Translate (move);
					}
				} else {
					// Whip mode ignores the stick for distance and keeps the run sound playing.
					if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.RUNSOUND) {
						SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.RUNSOUND);
					}
					Vector3 move = new Vector3 (0, 0, 10.0f * Time.deltaTime);
					transform.Translate (move);
				}
			} else if (UserPrefs.accelerometerFactor == 1) {
				// Forward motion takes the current tilt minus refVal, doubled and scaled by
				// walkSpeed; for example, 0.15 gives 0.3 times walkSpeed per second. Backward
				// motion uses calculatedSpeed times 7, so -0.1 gives -0.7 per second.
				if (calculatedSpeed > 0.12) {
					Vector3 move = new Vector3 (0, 0, (Input.acceleration.y - refVal) * Constants.walkSpeed * 2.0f * Time.deltaTime);
					transform.Translate (move);
				} else if (calculatedSpeed < -0.02) {
					Vector3 move = new Vector3 (0, 0, calculatedSpeed * 7.0f * Time.deltaTime);
					transform.Translate (move);
				}
			}
		} else {
			// Off mobile, movement here happens only in whip mode with no attack running. wolfTurn
			// then applies yaw.
			if (isAttacked == false && Constants.isWhip) {
				Vector3 move = new Vector3 (0, 0, 10.0f * Time.deltaTime);
				transform.Translate (move);
			}
			wolfTurn ();
		}
	}
	
	//turn while moving
	void wolfTurn ()
	{
		// A 0.06 dead zone on stick x, then yaw at 50 degrees per second per unit. For example, x
		// of 0.5 gives 25 degrees per second.
		if (UserPrefs.accelerometerFactor == 2) {
			if (joyStick.position.x > 0.06f) {
				Vector3 turn = new Vector3 (0, joyStick.position.x * 50.0f * Time.deltaTime, 0);
				transform.Rotate (turn);
			} else if (joyStick.position.x < -0.06f) {
				Vector3 turn = new Vector3 (0, joyStick.position.x * 50.0f * Time.deltaTime, 0);
				transform.Rotate (turn);
			}
		} else if (Input.acceleration.x < -0.05) {
			Vector3 turn = new Vector3 (0, Input.acceleration.x * 50.0f * Time.deltaTime, 0);
			transform.Rotate (turn);
		} else if (Input.acceleration.x > 0.05) {
			Vector3 turn = new Vector3 (0, Input.acceleration.x * 50.0f * Time.deltaTime, 0);
			transform.Rotate (turn);
		}
	}
	
	void turnWhileStanding ()
	{
		// The caller runs this on every physics step while the tilt stays in the standing window,
		// so it turns about 20 degrees per step. It turns left for x below -0.1 and right
		// otherwise, because the caller has already required x beyond 0.1 either way.
		isAlreadyReset = true;
		if (UserPrefs.accelerometerFactor == 2 || UserPrefs.accelerometerFactor == 1) {
			if (Input.acceleration.x < -0.1) {
				gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y - 20, gameObject.transform.rotation.z);
				GetComponent<Animator> ().SetBool ("IsLeftTurn", true);
				Invoke ("resetTurn", 0.5f);
			} else {
				gameObject.transform.Rotate (gameObject.transform.rotation.x, gameObject.transform.rotation.y + 20, gameObject.transform.rotation.z);
				GetComponent<Animator> ().SetBool ("IsRightTurn", true);
				Invoke ("resetTurn", 0.5f);
			}
		}
	}
	
	void turnLeft ()
	{
		// Sets the left-turn animation on its own, clearing movement flags and IsGameOver.
		// turnRight below mirrors it.
		if (!GetComponent<Animator> ().GetBool ("IsLeftTurn")) {
			GetComponent<Animator> ().SetBool ("IsLeftTurn", true);
		}
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsIdle", false);
		GetComponent<Animator> ().SetBool ("IsGameOver", false);
		GetComponent<Animator> ().SetBool ("IsRightTurn", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
	}
	
	void turnRight ()
	{
		if (!GetComponent<Animator> ().GetBool ("IsRightTurn")) {
			GetComponent<Animator> ().SetBool ("IsRightTurn", true);
		}
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsIdle", false);
		GetComponent<Animator> ().SetBool ("IsGameOver", false);
		GetComponent<Animator> ().SetBool ("IsLeftTurn", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
	}
	
	public void setGravity ()
	{
		// Gravity stays on for two seconds, then resetGravity turns it off. A second call within
		// that window schedules another reset.
		rigidbody.useGravity = true;
		Invoke ("resetGravity", 2.0f);
	}
	
	void resetGravity ()
	{
		rigidbody.useGravity = false;
	}
	
	void RemovePhysics ()
	{
	}
	
	void AddPhysics ()
	{
	}
	
	void SharkSpeed ()
	{
		// Vehicle numbers other than 1, 2 and 3 leave motor_max unchanged.
		switch (UserPrefs.currentVehicle) {
		case 1:
			motor_max = 64;
			break;
		case 2:
			motor_max = 22;
			break;
		case 3:
			motor_max = 25;
			break;
		}
	}
	
	public void RollingDeath ()
	{
		// gameEnd schedules GameOver one second later. GameOver then sets IsDeath and clears the
		// motion flags, but leaves the IsRollingDeath flag set here untouched.
		gameEnd ();
		GetComponent<Animator> ().SetBool ("IsRollingDeath", true);
		GetComponent<Animator> ().SetBool ("IsIdle", false);
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsHit", false);
		GetComponent<Animator> ().SetBool ("IsDeath", false);
	}
	
	void surprised ()
	{
		// isSurprised blocks repeat calls during the 2 seconds before resetSurprise, so the timer
		// is not restarted.
		if (isSurprised == false) {
			isSurprised = true;
			GetComponent<Animator> ().SetBool ("IsSurprised", true);
			GetComponent<Animator> ().SetBool ("IsAttack", false);
			GetComponent<Animator> ().SetBool ("IsIdle", false);
			GetComponent<Animator> ().SetBool ("IsWalk", false);
			GetComponent<Animator> ().SetBool ("IsRun", false);
			GetComponent<Animator> ().SetBool ("IsHit", false);
			GetComponent<Animator> ().SetBool ("IsDeath", false);
			GetComponent<Animator> ().SetBool ("IsRunFast", false);
			GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
			Invoke ("resetSurprise", 2.0f);
		}
	}
	
	public void resetSurprise ()
	{
		GetComponent<Animator> ().SetBool ("IsIdle", true);
		GetComponent<Animator> ().SetBool ("IsSurprised", false);
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsHit", false);
		GetComponent<Animator> ().SetBool ("IsDeath", false);
		GetComponent<Animator> ().SetBool ("IsRunFast", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
		isSurprised = false;
	}
	
	public void AttackOnPress ()
	{
		// Shares isAttacked with Attack, so only one attack runs at a time. This one also lunges
		// through ApplyForceJump and resets after 0.7 seconds.
		if (isAttacked == false) {
			isAttacked = true;
			GetComponent<Animator> ().SetBool ("IsAttackOnPress", true);
			GetComponent<Animator> ().SetBool ("IsAttack", false);
			GetComponent<Animator> ().SetBool ("IsIdle", false);
			GetComponent<Animator> ().SetBool ("IsWalk", false);
			GetComponent<Animator> ().SetBool ("IsRun", false);
			GetComponent<Animator> ().SetBool ("IsHit", false);
			GetComponent<Animator> ().SetBool ("IsDeath", false);
			GetComponent<Animator> ().SetBool ("IsRunFast", false);
			ApplyForceJump ();
			Invoke ("resetAttack", 0.7f);
		}
	}
	
	public void Attack ()
	{
		// Used by vehicle collisions. It raises IsAttack, which the food branch checks before
		// counting a bite, and resets after 0.65 seconds.
		if (isAttacked == false) {
			isAttacked = true;
			GetComponent<Animator> ().SetBool ("IsAttack", true);
			GetComponent<Animator> ().SetBool ("IsIdle", false);
			GetComponent<Animator> ().SetBool ("IsWalk", false);
			GetComponent<Animator> ().SetBool ("IsRun", false);
			GetComponent<Animator> ().SetBool ("IsHit", false);
			GetComponent<Animator> ().SetBool ("IsDeath", false);
			GetComponent<Animator> ().SetBool ("IsRunFast", false);
			GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
			Invoke ("resetAttack", 0.65f);
		}
	}
	
	void ApplyForceJump ()
	{
		// VelocityChange ignores mass and instantly adds 5 up and 7 forward in local space.
		Vector3 jump = new Vector3 (0, 5.0f, 7.0f);
		rigidbody.AddRelativeForce (jump, ForceMode.VelocityChange);
	}
	
	void resetAttack ()
	{
		// Clearing isAttacked here lets FixedUpdate run movement again.
		GetComponent<Animator> ().SetBool ("IsAttack", false);
		GetComponent<Animator> ().SetBool ("IsAttackOnPress", false);
		GetComponent<Animator> ().SetBool ("IsIdle", true);
		GetComponent<Animator> ().SetBool ("IsWalk", false);
		GetComponent<Animator> ().SetBool ("IsRun", false);
		GetComponent<Animator> ().SetBool ("IsHit", false);
		GetComponent<Animator> ().SetBool ("IsDeath", false);
		isAttacked = false;
	}
	
	#endregion Movement
	
	#region JumpAndAttack
	
	void Jump ()
	{
		// jumpState stays true until a trigger with Plane001. Gravity is on for two seconds
		// through setGravity, and the sound state is set to NONE.
		jumpState = true;
		setGravity ();
		if (SingeltonBase<GameManager>.Instance.GetSoundState () != GameManager.SoundState.NONE) {
			SingeltonBase<GameManager>.Instance.ChangeState (GameManager.SoundState.NONE);
		}
	}
	
	void ApplyForce ()
	{
		// Instantly adds 10.75 up and 5.5 forward in local space, then sets this object's
		// ConstantForce to a large downward pull. That component must be present on the object.
		Vector3 jump = new Vector3 (0, 10.75f, 5.5f);
		rigidbody.AddRelativeForce (jump, ForceMode.VelocityChange);
		GetComponent<ConstantForce> ().force = new Vector3 (0, -100000.0f, 0);
		
		
	}
	
	void fishBleeed ()
	{
		// Only vehicles numbered 1 or below spawn blood. Random.Range with integers excludes the
		// upper bound, so one of the first three positions is used.
		if (UserPrefs.currentVehicle <= 1) {
			Instantiate (bloodSplat, bloodSplatPos [UnityEngine.Random.Range (0, 3)].position, Quaternion.identity);
		}
	}
	
	void JumpWaterSplashBleeed ()
	{
	}
	
	/// <summary>
	/// Returns a launch velocity that reaches target when fired at the given elevation in degrees,
	/// which must lie strictly between 0 and 90. For example, a target 10 units away on level
	/// ground at 45 degrees gives a speed of sqrt(10 × 9.81), about 9.9, aimed 45 degrees up.
	/// </summary>
	public Vector3 ballisticVel (Transform target, float angle)
	{//throw rock
		
		Vector3 dif = target.position - transform.position;
		
		// The height difference is kept apart so the direction can be rebuilt on the horizontal
		// plane.
		float alt = dif.y;
		dif.y = 0;
		float dist = dif.magnitude;
		
		float rangle = angle * Mathf.Deg2Rad;
		
		// Setting y to the horizontal distance times tan(angle) tilts the flat direction up to the
		// requested elevation.
		dif.y = dist * Mathf.Tan (rangle);
		// Adjusts the effective range for the height difference before the range equation is
		// applied.
		dist += alt / Mathf.Tan (rangle);
		
		// Range equation solved for speed: v = sqrt(range × g / sin(2 × angle)), using the
		// magnitude of the physics gravity.
		float v = Mathf.Sqrt (dist * Physics.gravity.magnitude / Mathf.Sin (2 * rangle));
		
		
		return v * dif.normalized;
	}
	
	private void CreateCallOut ()
	{
		// Logs the tutorial gameplay event, and only on episode 1, level 1.
		if (UserPrefs.currentLevel == 1 && UserPrefs.currentEpisode == 1) {
			SingeltonBase<GAManager>.Instance.LogDesignEvent ("GamePlay:Tutorial");
			
		}
	}
	
	void backToIdle ()
	{
		// Clears IsGameOver 4.9 seconds after LevelComplete raised it.
		GetComponent<Animator> ().SetBool ("IsGameOver", false);
	}
	
	#endregion JumpAndAttack
	void GrassEffect ()
	{
		// At most one dust effect exists at a time. Once it is destroyed after 0.5 seconds,
		// Unity's overloaded equality reports it as null, so a new effect can spawn at
		// GrassEffectPos.
		if (effect == null) {
			effect = (GameObject)Instantiate (Resources.Load ("Effects/Dust Effect"), grassPos.transform.position, Quaternion.identity);
			Destroy (effect, 0.5f);
		}
	}
}
