using UnityEngine;

// No analytics service here: design events are written to the log.
public class GAManager : SingeltonBase<GAManager>
{
	public void LogDesignEvent (string eventName)
	{
		Debug.Log ("design event: " + eventName);
	}
}
