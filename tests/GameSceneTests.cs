/*
 * Loads the driving scene through example/'s commands and checks its rules by the output and state
 * it leaves: truck choice and steering, level setup, countdown, lives, the parking hold, pickups,
 * pause and quit, store links, camera focus and the barrier. PlayerPrefs survive scene loads, so
 * each test sets the values it needs before loading the scene. Time advances only through `wait`
 * and the single 0.02 s frame each other command runs, which is what the waits below are counted
 * in.
 */
using UnityEngine;
using Xunit;

public class GameSceneTests : GameTest
{
	/// <summary>
	/// Reads the steering flags in the form RCCCarControllerV2.ToString writes them, such as
	/// "steering wheel True, accelerometer False".
	/// </summary>
	static string Truck (string name) => O (name).GetComponent<RCCCarControllerV2> ().ToString ();

	[Fact]
	public void TheChosenTruckDrivesAndChangeWrapsToTheFirst ()
	{
		// Player 3 is Players [3], Bull; Change wraps past the last truck back to 0 and reloads
		// the scene.
		PlayerPrefs.SetInt ("player", 3);
		Play (GameScene);
		Assert.True (Active ("Bull"));
		Assert.False (Active ("Travis"));
		Assert.Contains ("scene: demo_scene_1", Play ("click Change"));
		Assert.Equal (0, Pref ("player"));
		Assert.True (Active ("Travis"));
		Assert.False (Active ("Bull"));
	}

	[Fact]
	public void SteeringCyclesButtonsWheelAccelerometerOnACar ()
	{
		// Three clicks step the car from buttons to wheel, to accelerometer, and back to neither.
		Play (GameScene, "click SterAccbtn");
		Assert.Equal ("steering wheel True, accelerometer False", Truck ("Travis"));
		Play ("click SterAccbtn");
		Assert.Equal ("steering wheel False, accelerometer True", Truck ("Travis"));
		Play ("click SterAccbtn");
		Assert.Equal ("steering wheel False, accelerometer False", Truck ("Travis"));
	}

	[Fact]
	public void SteeringOnATankOnlyStoresTheControllerType ()
	{
		Play (GameScene);
		var truck = O ("Travis");
		// Swapping in a tank controller leaves the stored ControllerType flipping 1 then 0, while
		// the tank's own flag stays as the test set it.
		truck.components.Remove (truck.GetComponent<RCCCarControllerV2> ());
		var tank = truck.AddComponent<RTCTankController> ();
		Play ("click SterAccbtn");
		Assert.Equal (1, Pref ("ControllerType"));
		tank.useAccelerometerForSteer = true;
		Play ("click SterAccbtn");
		Assert.Equal (0, Pref ("ControllerType"));
		Assert.True (tank.useAccelerometerForSteer);
	}

	[Fact]
	public void TheLevelIsSetUpFromLevelNumber ()
	{
		PlayerPrefs.SetInt ("LevelNumber", 9);
		Play (GameScene);
		Assert.True (Active ("Level9"));
		Assert.False (Active ("level9Cone"));
		Assert.True (Active ("level13Police"));
		Assert.Equal ("at (-30, 1, 35) turned (0, 270, 0)", O ("Travis").transform.ToString ());
		Assert.Equal ("FUEL IS GETTING LOW! IT'S TIME TO REFILL ", Text ("InstrTxt"));
		Assert.Equal ("(-25, 0, 60)", O ("StableCharacter").transform.position.ToString ());
		Assert.True (Active ("CarImage"));
		// The instruction picture is shown at start and gone within 5 s.
		Play ("wait 5");
		Assert.False (Active ("CarImage"));
	}

	[Fact]
	public void ALevelNumberOutsideOneToTwentySetsNothingUp ()
	{
		// 21 matches none of the twenty Level objects; a blank transform string means the truck
		// was left at the origin, unturned.
		PlayerPrefs.SetInt ("LevelNumber", 21);
		Play (GameScene, "wait 6");
		for (int n = 1; n <= 20; n++)
			Assert.False (Active ("Level" + n));
		Assert.Equal ("", O ("Travis").transform.ToString ());
		Assert.True (Active ("CarImage"));
	}

	[Fact]
	public void TheGuideFigureGoesToItsLevelsSpotWhenShownOnALoss ()
	{
		PlayerPrefs.SetInt ("LevelNumber", 5);
		Play (GameScene);
		Assert.False (Active ("Cartoon"));
		// The third hit fails the level, which brings out the guide figure at level 5's spot.
		Play ("hit building", "hit building", "hit building");
		Assert.True (Active ("Cartoon"));
		Assert.Equal ("(18, 0, 108)", O ("Cartoon").transform.position.ToString ());
	}

	[Fact]
	public void TheParkedCarIsSilentOnLevelsOneTwoNineAndTen ()
	{
		PlayerPrefs.SetInt ("LevelNumber", 2);
		Play (GameScene);
		Assert.False (O ("ParkedCar").GetComponent<AudioSource> ().enabled);
		PlayerPrefs.SetInt ("LevelNumber", 3);
		Play (GameScene);
		Assert.True (O ("ParkedCar").GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void TheCountdownEndsInTheFailScreenOnce ()
	{
		PlayerPrefs.SetInt ("LevelNumber", 1);
		// Half a second into the five-minute countdown reads 04:59; `wait 300` then runs it out.
		Play (GameScene, "wait 0.5");
		Assert.Equal ("04:59", Text ("timing"));
		var output = Play ("wait 300");
		Assert.Equal ("Times Up", Text ("timing"));
		Assert.Contains ("sound: damage plays loss", output);
		Assert.Equal ("Hold Your Ears, Bend 10 Times", Text ("Coment"));
		Assert.True (Active ("Cartoon"));
		Assert.False (On ("EndCanvas"));
		// The end screen waits 10 s after time is up, and the loss ad shows exactly once.
		output = Play ("wait 10");
		Assert.True (On ("EndCanvas"));
		Assert.True (Active ("tryBtn") && Active ("imageFailed"));
		Assert.False (Active ("nextBtn") || Active ("RccCanvas"));
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output, "ad: losser"));
		// Parking after the time is up wins nothing.
		Play ("enter EndBox", "wait 8");
		Assert.Equal (1, Pref ("LevelNumber"));
		Assert.False (Active ("nextBtn"));
	}

	[Fact]
	public void HitsCostLivesAndTheThirdFails ()
	{
		Play (GameScene);
		Play ("hit Object");
		Assert.Equal ("1", Text ("LiveText"));
		Assert.Equal ("Bad Move", Text ("badMoveTxt"));
		Assert.False (O ("Object").GetComponent<Renderer> ().enabled);
		// The hidden renderer returns within 1.15 s, and the bad-move text is gone 1 s later.
		Play ("wait 1.15");
		Assert.True (O ("Object").GetComponent<Renderer> ().enabled);
		Play ("wait 1");
		Assert.False (Active ("badMoveTxt"));
		Play ("hit building");
		Assert.Equal ("0", Text ("LiveText"));
		Assert.False (Active ("comment"));
		Play ("hit building", "wait 5");
		Assert.Equal ("-1", Text ("LiveText"));
		Assert.True (On ("EndCanvas") && Active ("imageFailed"));
		// Once lives have failed the level, the countdown running out plays no second loss sound.
		Assert.DoesNotContain ("plays loss", Play ("wait 300"));
	}

	[Fact]
	public void HoldingInTheEndBoxWinsTheLevel ()
	{
		PlayerPrefs.SetInt ("LevelNumber", 1);
		// The hold is 5 s in all: 2.7 s here plus 2.3 s below, then 2 s more to the end screen.
		Play (GameScene, "enter EndBox", "wait 2.7");
		Assert.True (Active ("ImageSld"));
		Assert.Equal ("40%", Text ("TextSld"));
		var output = Play ("wait 2.3");
		Assert.Equal (2, Pref ("LevelNumber"));
		Assert.Equal ("Congratulations! You Park the Car Safely", Text ("Coment"));
		Assert.Contains ("sound: damage plays win", output);
		Assert.Equal (RigidbodyConstraints.FreezeAll, O ("Travis").GetComponent<Rigidbody> ().constraints);
		output = Play ("wait 2");
		Assert.True (On ("EndCanvas") && Active ("nextBtn") && Active ("imageComplete"));
		Assert.False (Active ("tryBtn"));
		Assert.Contains ("ad: winner", output);
		// A countdown that runs out later leaves the win screen.
		Assert.DoesNotContain ("plays loss", Play ("wait 300"));
		Assert.True (Active ("nextBtn") && Active ("imageComplete"));
	}

	[Fact]
	public void ParkingRules ()
	{
		// Leaving a trigger resets the hold, so no win follows.
		PlayerPrefs.SetInt ("LevelNumber", 4);
		Play (GameScene, "enter EndBox", "wait 2", "exit Barrier");
		Assert.False (Active ("ImageSld"));
		Play ("wait 6");
		Assert.Equal (4, Pref ("LevelNumber"));
		Assert.False (On ("EndCanvas"));
		// Coming back starts the 5 s hold again, and it wins once.
		Play ("enter EndBox", "wait 1", "exit EndBox", "wait 1", "enter EndBox", "wait 4");
		Assert.Equal (4, Pref ("LevelNumber"));
		Play ("wait 4");
		Assert.Equal (5, Pref ("LevelNumber"));
		// The last level stays the last.
		PlayerPrefs.SetInt ("LevelNumber", 20);
		Play (GameScene, "enter EndBox", "wait 8");
		Assert.Equal (20, Pref ("LevelNumber"));
		Assert.True (Active ("nextBtn"));
		// With no lives left the hold ends in the fail screen.
		Play (GameScene, "hit building", "hit building", "hit building", "enter EndBox", "wait 11");
		Assert.Equal (20, Pref ("LevelNumber"));
		Assert.True (Active ("imageFailed"));
		Assert.False (Active ("imageComplete"));
	}

	[Fact]
	public void APickupVanishesOnContact ()
	{
		Play (GameScene, "enter Cuba");
		Assert.False (Active ("Cuba"));
		Assert.Equal ("2", Text ("LiveText"));
	}

	[Fact]
	public void PauseStopsTimeUntilResumedAndRestartOrMainMenuLeave ()
	{
		Play (GameScene, "wait 0.5");
		// Frame multiplies each step by Time.timeScale, so with the scale at 0 the 10 s wait
		// advances nothing and the timer still reads 04:59.
		var output = Play ("click pause", "wait 10");
		Assert.Equal (0, Time.timeScale);
		Assert.True (On ("pauseCanvas") && Active ("nativeAds"));
		Assert.False (Active ("RccCanvas"));
		Assert.Equal ("04:59", Text ("timing"));
		Assert.Contains ("ad: winner", output);
		Play ("click Resume");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Active ("RccCanvas"));
		Assert.False (On ("pauseCanvas") || Active ("nativeAds"));
		// timeScale is static and survives scene loads, so Restart and MainMenu must set it back
		// to 1 themselves.
		Assert.Contains ("scene: demo_scene_1", Play ("click pause", "click Restart"));
		Assert.Equal (1, Time.timeScale);
		Assert.False (On ("pauseCanvas"));
		Assert.Contains ("scene: Loading", Play ("click pause", "click MainMenu"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void BackKeyInTheGameStopsTimeAndAsksToQuit ()
	{
		Play (GameScene, "key escape");
		Assert.True (On ("QuitCanvas"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (Active ("RccCanvas"));
		Play ("click NoBtn");
		Assert.False (On ("QuitCanvas"));
		Assert.Equal (1, Time.timeScale);
		Assert.True (Active ("RccCanvas"));
		Assert.Contains ("scene: Loading", Play ("key escape", "click YesBtn"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void NextOpensTheLevelPanelWithTheNextLevelOpen ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		PlayerPrefs.SetInt ("LevelNumber", 1);
		// 7.1 s covers the 5 s hold and the 2 s before the end screen, which makes nextBtn
		// clickable.
		Assert.Contains ("scene: PlayScreen", Play (GameScene, "enter EndBox", "wait 7.1", "click nextBtn"));
		Assert.True (On ("LevelCanvas"));
		Assert.False (On ("StartCanvas"));
		Assert.False (PauseSetting.levelbool);
		Assert.False (Active ("Lock2"));
		Assert.Contains ("scene: demo_scene_1", Play ("click Level2"));
		Assert.True (Active ("Level2"));
	}

	[Fact]
	public void MoreAppsOpenTheirStorePages ()
	{
		// The store buttons sit on the end canvas, which Click needs enabled, so a failed level is
		// brought up first.
		var output = Play (GameScene, "hit building", "hit building", "hit building", "wait 5",
			"click Moto", "click parking", "click Prado", "click RangeRover");
		foreach (var app in new [] { "one", "two", "three", "four" })
			Assert.Contains ("open url: https://play.google.com/store/apps/details?id=com.example.game." + app, output);
	}

	[Fact]
	public void FocusFollowsTheCamerasRayAndStaysWithoutAHit ()
	{
		Play (GameScene);
		Assert.Equal ("(5, 0, 10)", O ("FocusTarget").transform.position.ToString ());
		// Pitch 0 gives forward (0, 0, 1); with no downward part, Physics.Raycast misses the
		// ground and the focus target keeps its last point.
		O ("Camera").transform.rotation = Quaternion.Euler (0, 0, 0);
		O ("Camera").transform.position = new Vector3 (50, 20, 50);
		Play ("wait 1");
		Assert.Equal ("(5, 0, 10)", O ("FocusTarget").transform.position.ToString ());
	}

	[Fact]
	public void TheBarrierOpensWhileTheTruckIsInside ()
	{
		Play (GameScene, "enter Barrier");
		Assert.Equal ("pole=True", O ("Barrier").GetComponent<Animator> ().ToString ());
		Play ("exit Barrier");
		Assert.Equal ("pole=False", O ("Barrier").GetComponent<Animator> ().ToString ());
	}
}
