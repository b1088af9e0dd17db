using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

//the game keeps static state, so tests run one after another
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test plays a new scene with the example's commands, as the program joins the game.
public abstract class GameTest
{
	protected readonly GameScene scene;
	readonly StringWriter log = new StringWriter ();
	
	protected GameTest ()
	{
		UserPrefs.currentEpisode = 1;
		UserPrefs.currentLevel = 1;
		UserPrefs.accelerometerFactor = 2;
		UserPrefs.totalCoins = 0;
		UserPrefs.currentVehicle = 1;
		Console.SetOut (log);
		scene = new GameScene ();
	}
	
	protected void Play (params string[] lines)
	{
		foreach (string line in lines) {
			Program.Command (scene, line);
		}
	}
	
	protected string Status ()
	{
		return Program.Status (scene);
	}
	
	protected void AssertStatus (params string[] parts)
	{
		string status = Status ();
		foreach (string part in parts) {
			Assert.Contains (part, status);
		}
	}
	
	protected string Log {
		get { return log.ToString (); }
	}
	
	protected int Logged (string line)
	{
		return Log.Split (Environment.NewLine).Count (l => l == line);
	}
}
