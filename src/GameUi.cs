/*
 * Runs the in-level screen of a ten-level game. For each number from 1 to 10 in the static
 * MainMenuScript.levelSelected, it shows one level root and its matching player object. It also
 * handles pause, fail, restart, menu and next-level flows. Awake and Start both apply that
 * selection, and Start also closes the pause, complete and fail panels. Pausing and failing set
 * Time.timeScale to 0 and hide the on-screen controls, while resuming, restarting and moving on
 * set it back to 1. Restart and next reload the current scene, so the static level number, which
 * keeps its value through the reload, decides which level the fresh Awake shows.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every serialized reference below must be assigned in the scene, because each method uses them
/// directly without null checks.
/// </summary>
public class GameUi : MonoBehaviour {
	
	/// <summary>
	/// This is the panel for a won level. This class only ever hides it, and Update refuses to
	/// pause while it is active.
	/// </summary>
	public GameObject levelCompleteDialogue;
	/// <summary>
	/// PauseGame shows this panel, and ResumeGame, ShowLevelFail, Start and NextButton hide it.
	/// </summary>
	public GameObject pauseDialogue;
	
	bool pause=false;
	/// <summary>
	/// ShowLevelFail opens this fail panel, and while it is active Escape cannot pause.
	/// </summary>
	public GameObject levelFailDialogue;
	/// <summary>
	/// Level roots and player objects come in numbered pairs, LevelN with LevelNPlayer. Awake,
	/// Start and NextButton treat N as the value of MainMenuScript.levelSelected.
	/// </summary>
	public GameObject Level1;
	public GameObject Level1Player;
	public GameObject Level2;
	public GameObject Level2Player;
	public GameObject Level3;
	public GameObject Level3Player;
	public GameObject Level4;
	public GameObject Level4Player;
	public GameObject Level5;
	public GameObject Level5Player;
	public GameObject Level6;
	public GameObject Level6Player;
	public GameObject Level7;
	public GameObject Level7Player;
	public GameObject Level8;
	public GameObject Level8Player;
	public GameObject Level9;
	public GameObject Level9Player;
	public GameObject Level10;
	public GameObject Level10Player;
	/// <summary>
	/// The virtual joystick is hidden whenever time is frozen or a scene change is requested, and
	/// only ResumeGame shows it again.
	/// </summary>
	public GameObject joyStick;
	/// <summary>
	/// This button-sound component is looked up again by name before each use, so the scene needs a
	/// live object named ButtonSound.
	/// </summary>
	ButtonClickSound bcs;
	/// <summary>
	/// This flag is true only between PauseGame and ResumeGame, and Update reads it to decide
	/// whether Escape pauses or resumes.
	/// </summary>
	public bool IsPause=false;
	/// <summary>
	/// This on-screen controls container is toggled together with the joystick by pause, resume and
	/// fail.
	/// </summary>
	public GameObject Controls;
	
	/// <summary>
	/// Awake picks the level before any Start in the scene runs. For each number from 1 to 10, the
	/// matching branch enables that level root and player and disables the other eighteen objects.
	/// Any other value matches no branch and leaves all twenty as the scene saved them. For
	/// example, levelSelected 4 enables Level4 and Level4Player and disables Level1 to Level3 and
	/// Level5 to Level10 along with their players.
	/// </summary>
	void Awake(){
		// This starts the level unpaused on every scene load, including the reloads done by
		// RestartGame and NextButton.
		IsPause = false;
		if (MainMenuScript.levelSelected==1) {
			
			Level1Player.SetActive(true);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level1.SetActive(true);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);

		} else if (MainMenuScript.levelSelected == 2) {
			
			Level2Player.SetActive(true);
			Level1Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level2.SetActive(true);
			Level1.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);

		} else if (MainMenuScript.levelSelected == 3) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (true);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level3.SetActive(true);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 4) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (true);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(true);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 5) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (true);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (true);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 6) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (true);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (true);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 7) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (true);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (true);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 8) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (true);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (true);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 9) {
			Level10.SetActive(false);
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (true);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (true);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 10) {
			
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive (true);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(true);
		}
	}
	
	/// <summary>
	/// Start runs after every object's Awake and before this object's first Update. It applies the
	/// same level selection again and closes all three panels, so the level opens with no panel up
	/// and Escape free to pause.
	/// </summary>
	void Start () {
		
		pause = false;
		pauseDialogue.SetActive (false);
		// Hiding the complete and fail panels matters to Update, which will not pause while either
		// of them is active.
		levelCompleteDialogue.SetActive(false);
		levelFailDialogue.SetActive (false);
		
		// This is the same ten-branch table as Awake, so a number outside 1 to 10 again changes
		// nothing.
		if (MainMenuScript.levelSelected==1) {
			
			Level1Player.SetActive(true);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level1.SetActive(true);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);

		} else if (MainMenuScript.levelSelected == 2) {
			
			Level2Player.SetActive(true);
			Level1Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level2.SetActive(true);
			Level1.SetActive (false);
			Level3.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);

		} else if (MainMenuScript.levelSelected == 3) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (true);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level3.SetActive(true);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level4.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 4) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (true);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(true);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 5) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (true);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (true);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 6) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (true);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (true);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 7) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (true);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (true);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 8) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (true);
			Level9Player.SetActive (false);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (true);
			Level9.SetActive (false);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 9) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (true);
			Level10Player.SetActive(false);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (true);
			Level10.SetActive(false);
		} else if (MainMenuScript.levelSelected == 10) {
			Level1Player.SetActive(false);
			Level2Player.SetActive (false);
			Level3Player.SetActive (false);
			Level4Player.SetActive (false);
			Level5Player.SetActive (false);
			Level6Player.SetActive (false);
			Level7Player.SetActive (false);
			Level8Player.SetActive (false);
			Level9Player.SetActive (false);
			Level10Player.SetActive (true);
			Level4.SetActive(false);
			Level1.SetActive (false);
			Level2.SetActive (false);
			Level3.SetActive (false);
			Level5.SetActive (false);
			Level6.SetActive (false);
			Level7.SetActive (false);
			Level8.SetActive (false);
			Level9.SetActive (false);
			Level10.SetActive(true);
		}
		
	}
	
	/// <summary>
	/// Update keeps being called while Time.timeScale is 0, which is why a second Escape press can
	/// still resume a frozen game.
	/// </summary>
	void Update () {
		// Escape toggles between pause and resume based on IsPause. It does not pause while the
		// fail or complete dialog shows, so it cannot hide that dialog and resume a finished level.
		if (Input.GetKeyDown (KeyCode.Escape)&&!IsPause&&!levelFailDialogue.activeSelf&&!levelCompleteDialogue.activeSelf) {
			PauseGame();
		} else if (Input.GetKeyDown (KeyCode.Escape) && IsPause) {
			ResumeGame();
		}
	}
	
	/// <summary>
	/// The fail panel stays up and the joystick off until a button loads a scene. ResumeGame is the
	/// only method here that turns the joystick and controls back on.
	/// </summary>
	void ShowLevelFail(){
		Controls.SetActive(false);
		// Failing freezes time and hides the controls and joystick. IsPause stays false, and Update
		// ignores Escape while this dialog shows.
		Time.timeScale=0;
		levelFailDialogue.SetActive(true);
		// The pause and complete panels are closed so that only the fail panel is visible.
		pauseDialogue.SetActive(false);
		joyStick.SetActive(false);
		levelCompleteDialogue.SetActive(false);
	}
	
	/// <summary>
	/// Update reaches this on Escape, and because it is public, UI buttons can also call it. The ad
	/// request comes first, then the controls hide, IsPause is set and the click sound plays.
	/// </summary>
	public void PauseGame(){
		// This asks the AdsManager singleton for an interstitial on every pause, so each Escape
		// press that pauses requests an ad.
		AdsManager.Instance.ShowInterstitial();
		Controls.SetActive(false);
		IsPause = true;
		// The lookup by name runs on every click. If no active object is named ButtonSound,
		// GameObject.Find returns null and the GetComponent call throws.
		bcs = GameObject.Find ("ButtonSound").GetComponent<ButtonClickSound> ();
		bcs.PlayButtonSound ();
		joyStick.SetActive(false);
		pauseDialogue.SetActive(true);
		// Freezing time stops physics and time-scaled movement, while Update keeps running so that
		// Escape still works.
		Time.timeScale=0;
		// Closing the other two panels leaves the pause panel as the only one showing.
		levelFailDialogue.SetActive(false);
		levelCompleteDialogue.SetActive (false);
	}
	
	/// <summary>
	/// This undoes PauseGame by bringing back the controls, joystick and normal time and closing
	/// the pause panel. It does not check IsPause, so calling it from a button while unpaused also
	/// forces time back to 1.
	/// </summary>
	public void ResumeGame() {
		Controls.SetActive(true);
		bcs = GameObject.Find ("ButtonSound").GetComponent<ButtonClickSound> ();
		bcs.PlayButtonSound ();
		IsPause = false;
		Time.timeScale = 1;
		pauseDialogue.SetActive(false);
		joyStick.SetActive(true);
	}

	/// <summary>
	/// This plays the click sound and then requests scene build index 0. The joystick call after
	/// the request still runs, because the load request does not end this method.
	/// </summary>
	public void MenuButton(){
		bcs = GameObject.Find ("ButtonSound").GetComponent<ButtonClickSound> ();
		bcs.PlayButtonSound ();
		Application.LoadLevel (0);
		joyStick.SetActive(false);
	}
	
	public void RestartGame(){
		bcs = GameObject.Find ("ButtonSound").GetComponent<ButtonClickSound> ();
		bcs.PlayButtonSound ();
		// Reloading the current scene while levelSelected is unchanged brings the same level back.
		// The time scale is reset first, as in NextButton, so a restart from the pause or fail
		// dialog does not open the level frozen.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		joyStick.SetActive(false);
	}

	/// <summary>
	/// This returns to scene 0 without a click sound. The panel and joystick calls that follow the
	/// load request still run on the objects of the scene being left.
	/// </summary>
	public void GameWinNext() {
		Application.LoadLevel (0);
		pauseDialogue.SetActive(false);
		levelFailDialogue.SetActive(false);
		joyStick.SetActive(false);
	}
	
	/// <summary>
	/// This advances levelSelected by one and reloads the current scene, so the fresh GameUi's
	/// Awake and Start show the next level. For example, at 3 the number becomes 4, and after the
	/// reload Level4 and Level4Player are active. At 10, or any value outside 1 to 9, no branch
	/// runs, so time is set back to 1 and the joystick hidden, but no scene loads.
	/// </summary>
	public void NextButton(){
		bcs = GameObject.Find ("ButtonSound").GetComponent<ButtonClickSound> ();
		bcs.PlayButtonSound ();
		// Time resumes before the reload because a scene load does not reset Time.timeScale, so
		// without this the next level would open frozen.
		Time.timeScale = 1;
		joyStick.SetActive(false);
		
		if (MainMenuScript.levelSelected == 1) {
			MainMenuScript.levelSelected = 2;
			// The number has to change before this reload, because the new scene's Awake reads it
			// to choose the level.
			Application.LoadLevel (Application.loadedLevel);
			// These panel calls run after the load request, on the scene being left.
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		} else if (MainMenuScript.levelSelected == 2) {
			
			MainMenuScript.levelSelected = 3;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		} else if (MainMenuScript.levelSelected == 3) {
			
			MainMenuScript.levelSelected = 4;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		} else if (MainMenuScript.levelSelected == 4) {
			
			MainMenuScript.levelSelected = 5;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		} else if (MainMenuScript.levelSelected == 5) {
			
			MainMenuScript.levelSelected = 6;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		} else if (MainMenuScript.levelSelected == 6) {
			
			MainMenuScript.levelSelected = 7;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		} else if (MainMenuScript.levelSelected == 7) {
			
			MainMenuScript.levelSelected = 8;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		}else if (MainMenuScript.levelSelected == 8) {
			
			MainMenuScript.levelSelected = 9;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);

		}else if (MainMenuScript.levelSelected == 9) {
			
			// 9 is the last number that advances, since level 10 has no following branch.
			MainMenuScript.levelSelected = 10;
			Application.LoadLevel (Application.loadedLevel);
			levelCompleteDialogue.SetActive(false);
			pauseDialogue.SetActive(false);
			joyStick.SetActive(false);
			
		}
	}
}
