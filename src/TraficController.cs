using UnityEngine;

public class TraficController : MonoBehaviour
{
	public int CurrentGear = 1;
	public float EngineTorque = 2;
	public float MaxEngineRPM = 5;
	public float MinEngineRPM = 0;
	
	// Drives the car forward at torque times gear units per second, kept between the engine's
	// minimum and maximum; zeroed, the car stands.
	void FixedUpdate ()
	{
		float speed = Mathf.Clamp (EngineTorque * CurrentGear, MinEngineRPM, MaxEngineRPM);
		transform.Translate (new Vector3 (0, 0, speed * Time.deltaTime));
	}
}
