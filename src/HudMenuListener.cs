using UnityEngine;

public class HudMenuListener : MonoBehaviour
{
	//health bars left, full at the start of a level
	public int BarCounter = 10;
	//the text shown, such as "+5 Coins"
	public string extraScore = "";
	
	public void SetExtraScore (string score)
	{
		extraScore = score;
	}
	
	public void SetHealthBar (int bars)
	{
		BarCounter = bars;
	}
}
