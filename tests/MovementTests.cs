/*
 * Each test scripts a game session through Play commands, then checks the player's reported
 * position, rotation, animation, sound and log counts via AssertStatus and Logged, so the expected
 * strings pin exact movement numbers.
 */
using UnityEngine;
using Xunit;

public class ControlTests : GameTest
{
	[Fact]
	public void TheJoystickRunsWalksBackAndTurnsWithItsGraphicHiddenWhileHeld ()
	{
		Constants.checkJoyStick = false;
		Play ("platform Android", "touch 100 150", "run 1");
		AssertStatus ("pos=(0.00,0.00,4.90) rotY=0.00", "anim=IsRun ", "sound=RUNSOUND", "stick=hidden");
		Play ("touch 100 50", "run 1");
		AssertStatus ("pos=(0.00,0.00,3.53)", "anim=IsWalkBack ");
		Play ("touch 150 150", "run 1");
		AssertStatus ("rotY=24.50", "anim=IsRun ");
		Play ("release", "run 0.04");
		AssertStatus ("anim=IsIdle ", "sound=BGSOUND", "stick=shown");
		// Three separate moves still log the first-move tutorial event exactly once.
		Assert.Equal (1, Logged ("design event: Tutorial::Lvl1::MoveForFirstTime"));
	}
	
	[Fact]
	public void TiltRunsFromTheCalibratedReferenceAndASmallTiltTurnsOnTheSpot ()
	{
		// The reference is taken at tilt 0.4, so tilting to 0.7 runs the animal forward 6 units in
		// one second.
		Play ("platform Android", "controls 1", "tilt 0 0.4", "call setAccelerometerReference", "tilt 0 0.7", "run 1");
		AssertStatus ("pos=(0.00,0.00,6.00) rotY=0.00", "anim=IsRun ");
		// A tilt of 0.42 is only 0.02 from the reference, so the animal turns 20 degrees but stays
		// idle in place.
		Play ("tilt 0.5 0.42", "run 0.02");
		AssertStatus ("pos=(0.00,0.00,6.00) rotY=20.00", "anim=IsIdle ");
	}
	
	[Fact]
	public void TheKeyboardWalksRunsBacksAndTurnsOnADesktop ()
	{
		Play ("keys 1 0.5", "run 1");
		AssertStatus ("rotY=20.00", "anim=IsRun ");
		Play ("keys 0.05 0", "run 0.02");
		AssertStatus ("anim=IsWalk ");
		Play ("keys -0.5 0", "run 0.02");
		AssertStatus ("anim=IsWalkBack ");
		Play ("keys 0 0.5", "run 0.02");
		AssertStatus ("rotY=40.17", "anim=IsIdle+IsRightTurn ");
	}
	
	[Fact]
	public void WithControls0TheAnimalStaysIdle ()
	{
		Play ("platform Android", "controls 0", "touch 100 150", "keys 1 0.5", "run 0.5");
		AssertStatus ("pos=(0.00,0.00,0.00) rotY=0.00", "anim=IsIdle ");
	}
	
	[Fact]
	public void WhipModeRunsForwardAt10UnitsASecond ()
	{
		Play ("platform Android", "run 0.02", "whip on", "run 1");
		// The animal moves 10 units in one second, matching the test name.
		AssertStatus ("pos=(0.00,0.00,10.00)", "anim=IsRun ", "sound=RUNSOUND");
	}
	
	[Fact]
	public void AttackOnPressLeapsOnceAndIgnoresMovementFor0Point7Seconds ()
	{
		Play ("platform Android", "touch 100 150", "run 0.02", "call AttackOnPress", "call AttackOnPress");
		AssertStatus ("vel=(0.00,5.00,7.00)", "anim=IsAttackOnPress ");
		// The total time is 0.02 + 0.68 = 0.70 seconds and the position has not changed, so the
		// touch is still ignored at that point.
		Play ("run 0.68");
		AssertStatus ("pos=(0.00,0.00,0.00)");
		Play ("run 0.04");
		AssertStatus ("pos=(0.00,0.00,0.10)", "anim=IsRun ");
	}
	
	[Fact]
	public void ThePlayerIsKeptInsideThePlayArea ()
	{
		Play ("run 0.02");
		scene.player.transform.position = new Vector3 (500, 3, -500);
		Play ("run 0.02");
		// Only x and z are clamped: 500 becomes 280, -500 becomes -122, and y stays 3.
		AssertStatus ("pos=(280.00,3.00,-122.00)");
	}
}

public class AnimationEventTests : GameTest
{
	[Fact]
	public void JumpSwitchesGravityOnFor2SecondsAndSilencesTheSound ()
	{
		Play ("run 0.02", "hit Dustbin", "call Jump", "trigger Plane001");
		Assert.True (scene.player.rigidbody.useGravity);
		AssertStatus ("sound=NONE");
		// Gravity is still on at 2.00 seconds and switches off in the next 0.02 seconds.
		Play ("run 1.98");
		Assert.True (scene.player.rigidbody.useGravity);
		Play ("run 0.02");
		Assert.False (scene.player.rigidbody.useGravity);
		Play ("call ApplyForce");
		AssertStatus ("vel=(0.00,10.75,5.50)");
		Assert.Equal (-100000f, scene.player.GetComponent<ConstantForce> ().force.y);
	}
	
	[Fact]
	public void GrassEffectMakesOneDustEffectAtATimeGoneAfterHalfASecond ()
	{
		// The second call at 0.32 seconds makes no new effect, and the first one is gone by 0.54
		// seconds.
		Play ("run 0.02", "call GrassEffect", "run 0.3", "call GrassEffect", "run 0.22");
		Assert.Null (GameObject.Find ("Effects/Dust Effect(Clone)"));
		Play ("call GrassEffect");
		Assert.NotNull (GameObject.Find ("Effects/Dust Effect(Clone)"));
	}
	
	[Fact]
	public void BallisticVelAt45DegreesToATarget10UnitsAwayIsAbout9Point9 ()
	{
		Play ("throw 0 0 10 45");
		// A launch of (0, 7, 7) has speed √98 ≈ 9.9 at 45 degrees.
		Assert.Equal (1, Logged ("throw=(0.00,7.00,7.00)"));
	}
}
