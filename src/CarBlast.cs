/*
 * Flags the car as blasted and spawns the blast effect at its position.
 */
using UnityEngine;

public class CarBlast : MonoBehaviour
{
	public bool alreadyBlast = false;
	
	public void blastCar ()
	{
		alreadyBlast = true;
		Instantiate (Resources.Load ("Effects/Blast Effect"), transform.position, Quaternion.identity);
	}
}
