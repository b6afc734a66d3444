/*
 * Drives the menu scenes, PlayScreen and Loading, through the shared Play helper. Each test seeds
 * PlayerPrefs, loads a scene, issues clicks, keys and waits, then checks canvases, active objects,
 * stored ints and printed output. Each starts from the state GameTest's constructor resets, so
 * prefs never carry between tests. Most tests set "txt" to 1 before loading PlayScreen and then go
 * straight to the start panel's buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void FirstLaunchShowsTheTextThenTheStartPanelAndLaterLaunchesOpenItAtOnce ()
	{
		// Empty prefs make this a first launch: the text canvas shows, the start canvas is hidden,
		// and sound starts on.
		Play ("load PlayScreen");
		Assert.True (On ("textCanvas"));
		Assert.False (On ("StartCanvas"));
		Assert.True (Active ("soundon"));
		Assert.False (Active ("soundoff"));
		// After five seconds the start panel replaces the text, and the reload below opens it at
		// once, so this run must leave its mark in PlayerPrefs.
		Play ("wait 5");
		Assert.False (On ("textCanvas"));
		Assert.True (On ("StartCanvas"));
		Play ("load PlayScreen");
		Assert.True (On ("StartCanvas"));
	}

	[Fact]
	public void SoundOffSilencesEveryClickUntilTurnedOn ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		Play ("load PlayScreen");
		// Clicking soundon turns sound off, storing SoundOnOff as 1, and this click already plays
		// no sound.
		Assert.DoesNotContain ("sound:", Play ("click soundon"));
		Assert.Equal (1, Pref ("SoundOnOff"));
		Assert.True (Active ("soundoff"));
		Assert.False (Active ("soundon"));
		// Clicks on the start panel, the truck panel and the game scene's pause button stay
		// silent, so the setting carries across scenes.
		Assert.DoesNotContain ("sound:", Play ("click play", "click TruckbackBtn", GameScene, "click pause"));
		Play ("load PlayScreen");
		Assert.True (Active ("soundoff"));
		Assert.Contains ("sound: ClickSound", Play ("click soundoff"));
		Assert.Equal (0, Pref ("SoundOnOff"));
		Assert.Contains ("sound: ClickSound", Play ("click play"));
	}

	[Fact]
	public void PanelsSwitchBetweenStartTrucksAndLevels ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		Play ("load PlayScreen", "click play");
		Assert.True (On ("TruckCanvas") && Active ("TruckCanvas"));
		Assert.False (On ("StartCanvas"));
		Play ("click TruckbackBtn");
		Assert.True (On ("StartCanvas"));
		Assert.False (Active ("TruckCanvas"));
		Play ("click play", "click LevelPanel");
		Assert.True (On ("LevelCanvas"));
		Assert.False (Active ("TruckCanvas"));
		Play ("click LevelbackBtn");
		Assert.True (Active ("TruckCanvas"));
		Assert.False (On ("LevelCanvas"));
		// Select closes the level canvas only after a delay; it is still shut until the 0.1 second
		// wait.
		Play ("click SelectBtn");
		Assert.False (On ("LevelCanvas"));
		Play ("wait 0.1");
		Assert.True (On ("LevelCanvas"));
		Assert.False (Active ("TruckCanvas"));
	}

	[Fact]
	public void BackKeyOpensTheQuitDialog ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		// Escape from the truck panel hides both the start and truck panels behind the quit
		// dialog.
		Play ("load PlayScreen", "click play", "key escape");
		Assert.True (On ("QuitCanvas"));
		Assert.False (On ("StartCanvas"));
		Assert.False (Active ("TruckCanvas"));
		Play ("click NoBtn");
		Assert.True (On ("StartCanvas"));
		Assert.False (On ("QuitCanvas"));
		Assert.Contains ("quit", Play ("key escape", "click YesBtn"));
		Assert.True (EngineHost.quit);
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		var output = Play ("load PlayScreen", "click Rate", "click More");
		Assert.Contains ("open url: https://play.google.com/store/apps/details?id=com.example.game.main", output);
		Assert.Contains ("open url: https://play.google.com/store/search?q=examplestudio", output);
	}

	[Fact]
	public void OnlyAnUnlockedTruckCanBeSelected ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		// Sahin is unlocked by its key, but Rebel is not, so AdPan shows, Select is refused, and
		// player stays at 3.
		PlayerPrefs.SetInt ("player", 3);
		PlayerPrefs.SetInt ("Sahin", 1);
		Play ("load PlayScreen", "click play", "click leftbtn");
		Assert.True (Active ("Rebel"));
		Assert.False (Active ("Travis"));
		Assert.True (Active ("AdPan"));
		Assert.Contains ("SelectBtn can't be clicked", Play ("click SelectBtn"));
		Assert.Equal (3, Pref ("player"));
		Play ("click leftbtn");
		Assert.True (Active ("Sahin"));
		Assert.False (Active ("AdPan"));
		Play ("click SelectBtn");
		Assert.Equal (2, Pref ("player"));
		// Two steps right from Sahin reach Travis, where rightbtn can no longer be pressed.
		Play ("click rightbtn", "click rightbtn");
		Assert.True (Active ("Travis"));
		Assert.False (O ("rightbtn").GetComponent<Button> ().interactable);
	}

	[Fact]
	public void VehiclesAreGatedByTheirUnlockKeys ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		PlayerPrefs.SetInt ("VMotor", 1);
		// SlectBtn, spelled apart from SelectBtn, writes CurrentMotor, and the first pick stores
		// 1.
		Play ("load PlayScreen", "click play", "click SlectBtn");
		Assert.Equal (1, Pref ("CurrentMotor"));
		Play ("click left");
		Assert.True (Active ("BikeChoper"));
		// A locked bike hides SlectBtn and shows UnityBtn and FaceBtn instead.
		Assert.True (Active ("UnityBtn") && Active ("FaceBtn"));
		Assert.False (Active ("SlectBtn"));
		// VMotor set to 1 unlocks BikeVMotor, which is stored as 3.
		Play ("click left", "click SlectBtn");
		Assert.True (Active ("BikeVMotor"));
		Assert.Equal (3, Pref ("CurrentMotor"));
	}

	[Fact]
	public void LevelsUpToTheReachedOneOpenAndTheRestStayLocked ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		// LevelNumber 3 sets lockCity to 3: Lock3 is hidden, Lock4 shown, and Level4 refused.
		PlayerPrefs.SetInt ("LevelNumber", 3);
		Play ("load PlayScreen", "click play", "click LevelPanel");
		Assert.Equal (3, Pref ("lockCity"));
		Assert.False (Active ("Lock3"));
		Assert.True (Active ("Lock4"));
		Assert.Contains ("Level4 can't be clicked", Play ("click Level4"));
		Play ("click Level2");
		Assert.Equal (2, Pref ("LevelNumber"));
	}

	[Fact]
	public void ChoosingALevelLoadsTheGameWithAnInterstitial ()
	{
		PlayerPrefs.SetInt ("txt", 1);
		var output = Play ("load PlayScreen", "click play", "click LevelPanel", "click Level1");
		Assert.Equal (1, Pref ("LevelNumber"));
		Assert.Contains ("ad: interstitial", output);
		Assert.Contains ("scene: demo_scene_1 (SimpliCity Pack)", output);
		Assert.True (Active ("Level1"));
	}

	[Fact]
	public void LoadingShowsItsTextOnlyOnTheFirstLaunch ()
	{
		// The Loading scene follows the same first-launch order as PlayScreen: Txt first, then
		// Level after five seconds, and Level at once on a reload.
		Play ("load Loading");
		Assert.True (On ("Txt"));
		Assert.False (On ("Level"));
		Play ("wait 5");
		Assert.True (On ("Level"));
		Assert.False (On ("Txt"));
		Play ("load Loading");
		Assert.True (On ("Level"));
		Assert.False (On ("Txt"));
	}
}
