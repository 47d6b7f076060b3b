/*
 * Drives the whole program through Host as a player would and checks the result. Each test clears
 * the saved prefs, redirects the console into its own writer and loads the menu. It then plays
 * typed commands through Host.Run, one frame each. Assertions read objects by name (inactive ones
 * included), static fields, PlayerPrefs and the text printed by the ads, audio and animation
 * stubs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state (Time, PlayerPrefs, the loaded scene) is shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program afresh on the menu and plays it through the host's scenes and
/// frames, as a player would.
/// </summary>
public class GameTests {
	/// <summary>
	/// Collects everything the program prints, such as the ads messages, "AudioSource plays" and
	/// "Animation plays"; Play empties it before each batch of commands.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	/// <summary>
	/// xUnit builds a new instance for every test. DeleteAll runs first so the menu's first Awake
	/// and Start see no Sound or level prefs. SetOut comes before Restart so that printing during
	/// the load lands in this test's writer, not the real console.
	/// </summary>
	public GameTests () {
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
		Restart ();
	}

	/// <summary>
	/// Clearing the list outright also drops objects marked by DontDestroyOnLoad, which Host.Load
	/// would keep. Resetting AdsManager.Instance makes the new menu's AdsManager take the
	/// first-instance branch in Awake. Otherwise it would show the old banner and destroy itself.
	/// PlayerPrefs are left alone, so this acts as a relaunch that keeps saved choices.
	/// </summary>
	static void Restart () {
		GameObject.scene.Clear ();
		AdsManager.Instance = null;
		Application.quitRequested = false;
		Host.Load (0);
	}

	/// <summary>Plays the commands and returns what they printed.</summary>
	string Play (params string[] commands) {
		// Clearing the builder keeps Console writing to the same StringWriter that was set in the
		// constructor.
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands) {
			Host.Run (command);
		}
		return output.ToString ();
	}

	/// <summary>
	/// Host.Find also returns inactive objects, unlike GameObject.Find; a name missing from the
	/// loaded scene throws a NullReferenceException here.
	/// </summary>
	static bool Active (string name) {
		return Host.Find (name).activeSelf;
	}

	static T Script<T> (string name) {
		return Host.Find (name).GetComponent<T> ();
	}

	/// <summary>
	/// Range(2, 9) yields 2 through 10, so this gives the nine objects level2lock to level10lock.
	/// </summary>
	static IEnumerable<GameObject> Locks () {
		return Enumerable.Range (2, 9).Select (level => Host.Find ("level" + level + "lock"));
	}

	[Fact]
	public void SoundButtonFlipsSpriteListenerAndPrefAndTheChoiceHoldsAfterARestart () {
		Image image = Script<Image> ("soundButton");
		Assert.Same (Script<MainMenuScript> ("MainMenu").SoundOnSprite, image.sprite);
		Assert.False (AudioListener.pause);
		Play ("click soundOnOffButton");
		Assert.Same (Script<MainMenuScript> ("MainMenu").SoundOffSprite, image.sprite);
		Assert.True (AudioListener.pause);
		// After one click the Sound pref reads 0, the sound-off value that a relaunch must
		// restore.
		Assert.Equal (0, PlayerPrefs.GetInt ("Sound"));
		// AudioListener.pause is static and survives Restart, so it is reset here; the true value
		// checked after the restart can then only come from the saved pref.
		AudioListener.pause = false;
		Restart ();
		Assert.Same (Script<MainMenuScript> ("MainMenu").SoundOffSprite, Script<Image> ("soundButton").sprite);
		Assert.True (AudioListener.pause);
		Play ("click soundOnOffButton");
		Assert.False (AudioListener.pause);
		Assert.Equal (1, PlayerPrefs.GetInt ("Sound"));
	}

	[Fact]
	public void ALevelLockShowsUnlessItsPrefHoldsExactlyItsNumber () {
		Assert.All (Locks (), l => Assert.True (l.activeSelf));
		// "level5" holds 5 and its lock must hide; "level3" holds 2, which is not its own number,
		// so its lock must stay. The prefs are set after the menu woke, so a frame is played
		// before checking.
		PlayerPrefs.SetInt ("level5", 5);
		PlayerPrefs.SetInt ("level3", 2);
		Play ("frames 1");
		Assert.False (Active ("level5lock"));
		Assert.True (Active ("level3lock"));
	}

	[Fact]
	public void UnlockButtonHidesEveryLockAndLockeDeleteErasesEveryPref () {
		// Clicking the sound button first creates a Sound pref, so LockeDelete can be shown to
		// erase it and to unpause the listener as well.
		Play ("click soundOnOffButton", "click UnlockButton");
		Assert.All (Locks (), l => Assert.False (l.activeSelf));
		Play ("click LockeDelete");
		Assert.All (Locks (), l => Assert.True (l.activeSelf));
		Assert.False (PlayerPrefs.HasKey ("Sound"));
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void PlayShowsAnInterstitialAndOpensTheLevelPanel () {
		string printed = Play ("click PlayButtonFunction");
		Assert.Matches ("interstitial .* shown", printed);
		Assert.Contains ("ButtonSound: AudioSource plays", printed);
		Assert.True (Active ("levelPanel"));
		Assert.False (Active ("PalyButton"));
		Assert.False (Active ("soundButton"));
		Assert.Equal (1, MainMenuScript.Number);
	}

	[Theory]
	[InlineData ("click BackButtonFunction")]
	[InlineData ("click BackButtonf")]
	[InlineData ("key Escape")]
	public void BackFromTheLevelPanelShowsTheMainMenuAtDepthZero (string back) {
		// All three ways back must leave the same state, with Number back at 0.
		Play ("click PlayButtonFunction", back);
		Assert.False (Active ("levelPanel"));
		Assert.False (Active ("QuitePanel"));
		Assert.True (Active ("MainMneuPanel"));
		Assert.True (Active ("PalyButton"));
		Assert.True (Active ("soundButton"));
		Assert.Equal (0, MainMenuScript.Number);
	}

	[Fact]
	public void ChoosingALevelHidesTheBannerAndLoadsTheGameScene () {
		// The reference is taken before the load: Host.Load drops the menu's objects from the
		// scene list, so Host.Find could no longer reach "Loading" afterwards.
		GameObject loading = Host.Find ("Loading");
		Play ("click PlayButtonFunction");
		string printed = Play ("click Seven");
		Assert.Matches ("banner .* hidden", printed);
		Assert.Contains ("ButtonSound: AudioSource plays", printed);
		Assert.Equal (7, MainMenuScript.levelSelected);
		Assert.True (loading.activeSelf);
		// Application.LoadLevel only records the index; Host.Frame loads it at the end of that
		// same frame, so one click command suffices.
		Assert.Equal (1, Application.loadedLevel);
		Assert.NotNull (Host.Find ("GameUi"));
	}

	[Fact]
	public void EscapeOrEscapeButtonTogglesTheQuitPanelNoClosesItAndYesQuits () {
		Play ("key Escape");
		Assert.True (Active ("QuitePanel"));
		Assert.False (Active ("PalyButton"));
		Assert.False (Active ("soundButton"));
		Play ("click EscapeButton");
		Assert.False (Active ("QuitePanel"));
		Assert.True (Active ("PalyButton"));
		Assert.True (Active ("soundButton"));
		Play ("click EscapeButton", "click NoButton");
		Assert.False (Active ("QuitePanel"));
		Assert.True (Active ("PalyButton"));
		Play ("key Escape");
		Assert.True (Active ("QuitePanel"));
		Assert.False (Application.quitRequested);
		Play ("click YesButton");
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void NextSceneLoadsBuildIndexFourEmpty () {
		// Host.Load builds nothing for index 4, so only objects kept by DontDestroyOnLoad remain
		// there.
		Play ("click NextScene");
		Assert.Equal (4, Application.loadedLevel);
		Assert.Null (Host.Find ("MainMenu"));
	}

	[Theory]
	[InlineData ("one", 1)]
	[InlineData ("two", 2)]
	[InlineData ("three", 3)]
	[InlineData ("four", 4)]
	[InlineData ("five", 5)]
	[InlineData ("six", 6)]
	[InlineData ("Seven", 7)]
	[InlineData ("Eight", 8)]
	[InlineData ("Nine", 9)]
	[InlineData ("Ten", 10)]
	public void TheChosenLevelAndItsPlayerAreTheOnlyOnesShownWithNoDialog (string button, int chosen) {
		Play ("click PlayButtonFunction", "click " + button);
		for (int level = 1; level <= 10; level++) {
			Assert.Equal (level == chosen, Active ("Level" + level));
			Assert.Equal (level == chosen, Active ("Level" + level + "Player"));
		}
		Assert.False (Active ("pauseDialogue"));
		Assert.False (Active ("levelFailDialogue"));
		Assert.False (Active ("levelCompleteDialogue"));
	}

	[Fact]
	public void ALevelSelectedOutsideOneToTenLeavesTheLevelsAsTheSceneSavedThem () {
		// levelSelected is static and outlives the menu, so the game scene is loaded directly with
		// a value that selects no level.
		MainMenuScript.levelSelected = 0;
		Host.Load (1);
		for (int level = 1; level <= 10; level++) {
			Assert.True (Active ("Level" + level));
			Assert.True (Active ("Level" + level + "Player"));
		}
	}

	[Fact]
	public void PauseFreezesTheGameBehindItsDialogAndResumeUndoesIt () {
		// With timeScale 0, Host.Frame sets Time.deltaTime to FrameTime × 0 = 0, which freezes
		// anything that scales by it.
		Action<bool> paused = p => {
			Assert.Equal (p, Active ("pauseDialogue"));
			Assert.Equal (!p, Active ("Controls"));
			Assert.Equal (!p, Active ("joyStick"));
			Assert.Equal (p ? 0f : 1f, Time.timeScale);
		};
		Play ("click PlayButtonFunction", "click one");
		string printed = Play ("key Escape");
		Assert.Matches ("interstitial .* shown", printed);
		Assert.Contains ("ButtonSound: AudioSource plays", printed);
		paused (true);
		Play ("key Escape");
		paused (false);
		Play ("click PauseGame");
		paused (true);
		Play ("click ResumeGame");
		paused (false);
	}

	[Fact]
	public void LevelFailShowsItsDialogAndFreezesTheGame () {
		Play ("click PlayButtonFunction", "click one", "send ShowLevelFail");
		Assert.True (Active ("levelFailDialogue"));
		Assert.False (Active ("Controls"));
		Assert.False (Active ("joyStick"));
		Assert.Equal (0f, Time.timeScale);
		// Escape, which toggles the pause dialog, must not close the fail dialog or resume time.
		Play ("key Escape", "key Escape");
		Assert.True (Active ("levelFailDialogue"));
		Assert.False (Active ("Controls"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void RestartFromThePauseDialogReloadsTheSameLevelPlaying () {
		Play ("click PlayButtonFunction", "click four", "key Escape");
		GameUi paused = Script<GameUi> ("GameUi");
		Play ("click RestartGame");
		// Host.Load builds a new GameUi on every load of scene 1, so a different instance proves
		// that the level really reloaded.
		Assert.NotSame (paused, Script<GameUi> ("GameUi"));
		Assert.True (Active ("Level4"));
		Assert.False (Active ("pauseDialogue"));
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void NextButtonAdvancesALevelUpToTen () {
		Play ("click PlayButtonFunction", "click Nine", "click NextButton");
		Assert.Equal (10, MainMenuScript.levelSelected);
		Assert.True (Active ("Level10"));
		Assert.False (Active ("Level9"));
		GameUi last = Script<GameUi> ("GameUi");
		Play ("click NextButton");
		Assert.Equal (10, MainMenuScript.levelSelected);
		// At level 10 the NextButton must not reload: the same GameUi instance shows that no load
		// happened.
		Assert.Same (last, Script<GameUi> ("GameUi"));
	}

	[Theory]
	[InlineData ("click MenuButton")]
	[InlineData ("click GameWinNext")]
	public void BackToTheMenuRunsItAtNormalSpeedWithItsBannerAndOneAdsManager (string back) {
		Play ("click PlayButtonFunction", "click one", "key Escape");
		string printed = Play (back);
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (1f, Time.timeScale);
		Assert.Matches ("banner .* shown", printed);
		// Menu() adds a second AdsManager on each menu load. Its Awake calls Show on the kept
		// banner, which prints "shown", and then removes its own object, so exactly one stays.
		Assert.Single (GameObject.scene, g => g.GetComponent<AdsManager> () != null);
	}

	[Fact]
	public void JoystickFollowsItsFingerClampedOnEachAxisAndHidesOnRelease () {
		Play ("click PlayButtonFunction", "click one", "touch 0 Began 100 100");
		GameObject knob = Host.Find ("JoyStick_Knob");
		joyStickControl joystick = Script<joyStickControl> ("joyStick");
		Assert.True (knob.activeSelf);
		Assert.True (Active ("joyStick_BackGround"));
		Assert.Equal (new Vector3 (100f, 100f, 10f), knob.transform.position);
		Play ("touch 0 Moved 108 91");
		Assert.Equal (new Vector2 (5f, -5f), joystick.deltaVec);
		// The stub camera maps screen to world 1:1. The move from (100, 100) to (108, 91) gives
		// (8, −9), clamped on each axis to (5, −5). The knob therefore sits at (105, 95).
		Assert.Equal (new Vector3 (105f, 95f, 0f), knob.transform.position);
		Play ("touch 0 Ended 108 91");
		Assert.False (knob.activeSelf);
		Assert.False (Active ("joyStick_BackGround"));
		Assert.Equal (new Vector3 (100f, 100f, 10f), knob.transform.position);
		Assert.Equal (new Vector2 (0f, 0f), joystick.deltaVec);
		// A release outside the rect still frees the joystick for the next touch.
		Play ("touch 0 Began 100 100", "touch 0 Moved 108 91", "touch 0 Moved 900 600", "touch 0 Ended 900 600");
		Assert.False (knob.activeSelf);
		Assert.Equal (new Vector2 (0f, 0f), joystick.deltaVec);
		Play ("touch 1 Began 200 200");
		Assert.Equal (new Vector3 (200f, 200f, 10f), knob.transform.position);
	}

	[Fact]
	public void OtherFingersAndTouchesOutsideTheRectLeaveTheJoystickAlone () {
		Play ("click PlayButtonFunction", "click one", "touch 0 Began 900 600");
		Assert.False (Active ("JoyStick_Knob"));
		// Finger 1 began after finger 0 took the joystick, so its moves and release are ignored.
		// Finger 0 then moving out of the area leaves deltaVec at zero and the knob where it
		// began.
		Play ("touch 0 Began 100 100", "touch 1 Began 200 200", "touch 1 Moved 102 102", "touch 0 Moved 900 600", "touch 1 Ended 102 102");
		Assert.True (Active ("JoyStick_Knob"));
		Assert.Equal (new Vector3 (100f, 100f, 10f), Host.Find ("JoyStick_Knob").transform.position);
		Assert.Equal (new Vector2 (0f, 0f), Script<joyStickControl> ("joyStick").deltaVec);
	}

	[Fact]
	public void ArrowEasesTowardPlayerWhilePlayer1IsUnsetThenTowardPlayer1 () {
		Play ("click PlayButtonFunction", "click one", "frames 1");
		Transform arrow = Host.Find ("Arrow").transform;
		// The target stands on +x, a quarter turn away; one frame covers 2/60 of it.
		Assert.InRange (arrow.rotation.y, 0.025f, 0.027f);
		Play ("frames 600");
		Assert.Equal (0.7071f, arrow.rotation.y, 3);
		Assert.Equal (0.7071f, arrow.rotation.w, 3);
		arrowDirection script = Script<arrowDirection> ("Arrow");
		script.player1 = new GameObject ("Target1").transform;
		script.player1.position = new Vector3 (-10f, 0f, 0f);
		Play ("frames 600");
		Assert.Same (script.player1, script.player);
		// A target on −x is the opposite quarter turn, so y becomes −0.7071 while w stays at
		// 0.7071.
		Assert.Equal (-0.7071f, arrow.rotation.y, 3);
		Assert.Equal (0.7071f, arrow.rotation.w, 3);
	}

	[Fact]
	public void TheShownPlayerPlaysRun () {
		Play ("click PlayButtonFunction", "click two");
		string printed = Play ("frames 1");
		Assert.Contains ("Level2Player: Animation plays Run", printed);
		// Host only invokes scripts on active objects, so the hidden Level1Player prints nothing;
		// Animation.Play prints only when the clip changes.
		Assert.DoesNotContain ("Level1Player", printed);
	}

	[Fact]
	public void F9WritesAScreenshotUnderTheFirstNameNotTaken () {
		// Old screenshots from earlier runs are removed from the working folder. A kept
		// screenshot1.png then forces the next free name, screenshot2.png, and its content must be
		// left untouched.
		foreach (string file in Directory.GetFiles (".", "screenshot*.png")) {
			File.Delete (file);
		}
		File.WriteAllText ("screenshot1.png", "kept");
		Play ("click PlayButtonFunction", "click one", "key F9");
		Assert.True (File.Exists ("screenshot2.png"));
		Assert.Equal ("kept", File.ReadAllText ("screenshot1.png"));
	}
}
