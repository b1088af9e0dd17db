/*
 * xUnit tests that play a fresh GameScene through Program.Command and check Program.Status and the
 * captured log. Time advances in 0.02 s frames starting at t = 0.02, so a test often stops one
 * frame short of a deadline, checks, then runs one more frame. Status parts end in a space so
 * that, for example, coins=5 does not match coins=50.
 */
using UnityEngine;
using Xunit;

public class LevelStartTests : GameTest
{
	[Fact]
	public void Episode2Level3LogsLevel9AndFillsTheFoodTableWithoutTheTutorialCallOut ()
	{
		// run 2.1 plays 105 frames, past the two-second tutorial call-out, which only the first
		// level is expected to give.
		Play ("level 2 3", "run 2.1");
		Assert.Equal (0, Logged ("design event: Tutorial::Lvl1::LvlStart"));
		Assert.Equal (1, Logged ("design event: LevelStart::Level9"));
		Assert.Equal (0, Logged ("design event: GamePlay:Tutorial"));
		AssertStatus ("anim=IsIdle ", "state=GAMEPLAY", "food=9 ");
	}
	
	[Fact]
	public void AnEpisodeOutsideOneToThreeLogsNoLevelStart ()
	{
		Play ("level 4 1", "run 0.02");
		Assert.Equal (0, Logged ("design event: Tutorial::Lvl1::LvlStart"));
		Assert.DoesNotContain ("LevelStart::", Log);
	}
	
	[Fact]
	public void TheJoystickTutorialCallOutComesTwoSecondsAfterTheFirstLevelStarts ()
	{
		// The first frame is at t = 0.02, so two seconds later is t = 2.02; run 2 stops at t =
		// 2.00, one frame short.
		Play ("run 2");
		Assert.Equal (0, Logged ("design event: GamePlay:Tutorial"));
		Play ("run 0.02");
		Assert.Equal (1, Logged ("design event: GamePlay:Tutorial"));
	}
}

public class EatingTests : GameTest
{
	[Fact]
	public void TheLastFoodEatenInAnAttackCompletesTheLevel1Point6SecondsLater ()
	{
		// The first frame runs Start before the commands, and the hit comes at t = 0.02. After 79
		// more frames (t = 1.60) the level is not yet done, and the 80th frame (t = 1.62)
		// completes it.
		Play ("run 0.02", "call AttackOnPress", "hit Deer eat");
		AssertStatus ("sound=DEERSOUND", "food=0 ");
		Play ("run 1.58");
		AssertStatus ("state=GAMEPLAY", "coins=0 ");
		Play ("run 0.02");
		AssertStatus ("state=CAMERAROTATION", "coins=50 ");
		Assert.Equal (1, Logged ("play: APPLAUSESOUND"));
	}
	
	[Fact]
	public void FoodCountsNeitherWithoutAnAttackNorWithin2Point5SecondsOfTheLast ()
	{
		Play ("run 0.02", "hit Goat eat");
		AssertStatus ("sound=GOATSOUND", "food=1 ");
		// By these expectations the unattacked hit at t = 0.02 starts the 2.5 s wait: attacks at t
		// = 0.02 and t = 2.50 are refused, and one at t = 2.52 counts.
		Play ("call AttackOnPress", "hit Goat eat", "run 2.48", "call AttackOnPress", "hit Goat eat");
		AssertStatus ("food=1 ");
		Play ("run 0.02", "call AttackOnPress", "hit Goat eat");
		AssertStatus ("food=0 ");
	}
}

public class SceneryAndTrafficTests : GameTest
{
	[Fact]
	public void SmashedSceneryGivesCoinsShownOnTheThumbHud ()
	{
		Play ("run 0.02", "hit Dustbin");
		AssertStatus ("sound=METALSOUND", "coins=5 ", "hud=\"+5 Coins\"");
		Play ("hit Hydrint");
		AssertStatus ("sound=WATERSOUND", "coins=10 ");
		Play ("hit Tree");
		AssertStatus ("sound=TREEFALLINGSOUND", "coins=20 ", "hud=\"+10 Coins\"");
		Play ("hit WoodenFence");
		AssertStatus ("coins=30 ");
		Play ("hit Cone");
		AssertStatus ("state=GAMEPLAY", "coins=35 ");
	}
	
	[Fact]
	public void TheAudiIsBlastedOnceStoppedAndLosesItsControllerAfter2Seconds ()
	{
		Play ("run 0.02", "hit Audi", "hit Audi");
		Assert.Equal (1, Logged ("play: VEHICLECOLLISION"));
		// The car moved only in the first frame, by min(2 × 1, 5) × 0.02 = 0.04, and stands still
		// from the hit on.
		AssertStatus ("anim=IsAttack ", "car=(0.00,0.00,40.04)");
		Assert.Equal (0.5f, scene.car.GetComponent<Rigidbody> ().velocity.y, 3);
		Assert.NotNull (GameObject.Find ("Effects/Blast Effect(Clone)"));
		// The controller is still there 1.98 s after the hit and gone at 2.00 s.
		Play ("run 1.98");
		AssertStatus ("car=(0.00,0.00,40.04)");
		Assert.NotNull (scene.car.GetComponent<TraficController> ());
		Play ("run 0.02");
		Assert.Null (scene.car.GetComponent<TraficController> ());
	}
	
	[Fact]
	public void TheMonsterTruckIsAttackedAtMostEvery10Seconds ()
	{
		Play ("run 0.02", "hit MonsterTruck");
		AssertStatus ("anim=IsAttack ");
		Play ("run 1", "hit MonsterTruck");
		AssertStatus ("anim=IsIdle ");
		// Attacks at t = 0.02 and t = 10.02 land, and the one at t = 1.02 does not.
		Play ("run 9", "hit MonsterTruck");
		AssertStatus ("anim=IsAttack ");
	}
}

public class DamageTests : GameTest
{
	[Fact]
	public void MinesAndBulletsTakeHealthUntilAMineFailsTheLevel ()
	{
		Play ("platform Android", "run 0.02", "hit Mine mine");
		AssertStatus ("sound=BLASTSOUND", "health=4 ", "state=GAMEPLAY");
		Play ("hit Bullet Bullet");
		AssertStatus ("anim=IsHit ", "health=3 ");
		// The splat is expected at one of the three blood-splat points.
		float bloodX = GameObject.Find ("BloodSplat(Clone)").transform.position.x;
		Assert.Contains (bloodX, new[] { -1f, 0f, 1f });
		Play ("run 0.48");
		AssertStatus ("anim=IsHit+IsIdle ");
		Play ("run 0.02");
		AssertStatus ("anim=IsIdle ");
		Play ("hit OilDrum");
		Assert.Equal (2, Logged ("play: BLASTSOUND"));
		AssertStatus ("health=3 ", "state=CAMERAROTATION");
	}
}

public class LevelEndTests : GameTest
{
	[Fact]
	public void AFailedLevelEndsCrashedWhenAClickSkipsTheSpin ()
	{
		Play ("run 0.02", "call GameLevelFail");
		AssertStatus ("state=CAMERAROTATION", "sound=VEHICLECRASHSOUND");
		Play ("run 1.2");
		AssertStatus ("anim=IsDeath ", "state=CAMERAROTATION");
		Assert.NotEqual (1f, GameObject.Find ("EmptyBody").transform.rotation.w);
		Play ("click", "run 0.02");
		AssertStatus ("state=CRASHED", "sound=LEVELFAILSOUND");
		Assert.Equal (1, Logged ("design event: LevelFail::Level1"));
		Assert.Equal (1, Logged ("design event: Tutorial::Lvl1::LvlEnd"));
	}
	
	[Fact]
	public void ACompletedLevelEndsAfterTheWholeSpin ()
	{
		Play ("level 2 1", "run 0.02", "call GameLevelComplete", "run 1.6");
		AssertStatus ("state=CAMERAROTATION", "coins=50 ");
		Assert.Equal (1, Logged ("play: APPLAUSESOUND"));
		// The spin is expected to end between t = 18.22 and t = 18.32.
		Play ("run 16.6");
		AssertStatus ("state=CAMERAROTATION");
		Play ("run 0.1");
		AssertStatus ("state=LEVELCOMPLETE", "sound=LEVELSUCCESSSOUND");
		Assert.Equal (1, Logged ("design event: LevelSuccess::Level7"));
		Assert.Equal (0, Logged ("design event: Tutorial::Lvl1::LvlEnd"));
	}
	
	[Fact]
	public void LevelCompleteDoesNothingAfterGameOver ()
	{
		Play ("run 0.02", "call GameOver", "call GameLevelComplete", "run 1.7");
		AssertStatus ("state=GAMEPLAY", "coins=0 ");
	}
	
	[Fact]
	public void TimeOverStopsMovementAndDisablesTheJoystick ()
	{
		// The touch is 50 px above the pad's centre, with radius 100, so the joystick reads (0,
		// 0.5); the player is expected at z 2.40 and to stay there.
		Play ("platform Android", "touch 100 150", "run 0.5", "timeover", "run 0.04");
		AssertStatus ("anim=IsGameOver ", "pos=(0.00,0.00,2.40)", "stick=shown");
		Play ("run 0.5");
		AssertStatus ("pos=(0.00,0.00,2.40)", "stick=shown");
	}
}
