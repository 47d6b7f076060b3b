/*
 * Drives the main menu: it mirrors the stored sound setting and level unlocks from PlayerPrefs
 * onto the UI, opens and closes the level and quit panels, and starts the gameplay scene. Each
 * level button stores its number in the static levelSelected and loads scene index 1
 * asynchronously, so one scene serves every level. The static Number tracks menu depth (0 is the
 * main menu, 1 is a panel open) and decides what Escape does, while onoff tracks the quit panel.
 * Update re-reads PlayerPrefs every frame, so the stored values, not the fields, decide what the
 * UI shows.
 */
using UnityEngine;

using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{
	public GameObject PalyButton;
	public GameObject levelPanel;
	/// <summary>
	/// Menu depth: PlayButtonFunction adds one, and the back buttons and Escape take one away.
	/// Being static it survives scene loads, which is why Start resets it to 0.
	/// </summary>
	public static int Number;
	public GameObject QuitePanel;
	/// <summary>
	/// True while the quit panel is shown; EscapeButton toggles it and NoButton clears it. It is
	/// static, so Start resets it too.
	/// </summary>
	public static bool onoff = false;
	public GameObject level2Unlock;
	public GameObject level2lock;
	public GameObject MainMneuPanel;
	public GameObject level3Unlock;
	public GameObject level3lock;
	public GameObject level4Unlock;
	public GameObject level4lock;
	public GameObject level5Unlock;
	public GameObject level5lock;
	public GameObject level6Unlock;
	public GameObject level6lock;
	public GameObject level7Unlock;
	public GameObject level7lock;
	public GameObject level8Unlock;
	public GameObject level8lock;
	public GameObject level9Unlock;
	public GameObject level9lock;
	public GameObject level10Unlock;
	public GameObject level10lock;
	public GameObject soundButton;
	public GameObject Loading;
	/// <summary>
	/// Set by any level button; once it is true, Update keeps the Loading panel active on every
	/// frame until the scene changes.
	/// </summary>
	bool loadingScene;
	bool help;
	public bool SoundOn=true;
	/// <summary>
	/// Level chosen on the menu, 1 to 10; static so its value outlives the load of scene 1. It
	/// stays 0 until a level button runs.
	/// </summary>
	public static int levelSelected = 0;
	/// <summary>
	/// Looked up by the name "ButtonSound" before each use rather than cached once.
	/// </summary>
	ButtonClickSound bcs;
	public Sprite SoundOnSprite;
	public Sprite SoundOffSprite;
	void Awake()
	{

		// Sound is off only when the key exists and holds 0; a first run with no key, or any other
		// stored value, counts as on. AudioListener.pause silences all audio in the game, not just
		// this menu.
		if (PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 0)
		{
			soundButton.GetComponent<Image>().sprite = SoundOffSprite;
			AudioListener.pause = true;
			SoundOn = false;
		}
		else
		{
			soundButton.GetComponent<Image>().sprite = SoundOnSprite;
			AudioListener.pause = false;
			SoundOn = true;
		}

	}

	void Start()
	{
		// A level counts as unlocked when key "levelN" holds exactly N, e.g. "level4" must be 4.
		// GetInt returns 0 for a missing key, so on a fresh install levels 2 to 10 start locked;
		// level 1 has no lock object at all.
		if (PlayerPrefs.GetInt("level2") == 2)
		{
			level2lock.SetActive(false);
		}
		else
		{
			level2lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level3") == 3)
		{
			level3lock.SetActive(false);
		}
		else
		{
			level3lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level4") == 4)
		{
			level4lock.SetActive(false);
		}
		else
		{
			level4lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level5") == 5)
		{
			level5lock.SetActive(false);
		}
		else
		{
			level5lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level6") == 6)
		{
			level6lock.SetActive(false);
		}
		else
		{
			level6lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level7") == 7)
		{
			level7lock.SetActive(false);
		}
		else
		{
			level7lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level8") == 8)
		{
			level8lock.SetActive(false);
		}
		else
		{
			level8lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level9") == 9)
		{
			level9lock.SetActive(false);
		}
		else
		{
			level9lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level10") == 10)
		{
			level10lock.SetActive(false);
		}
		else
		{
			level10lock.SetActive(true);
		}
		
		// Sets normal time speed for the menu, whatever value it had before this scene loaded.
		Time.timeScale = 1;
		// Both statics keep their values from earlier visits to the menu, so they are set back to
		// the main-menu state here.
		Number = 0;
		onoff = false;
		Loading.SetActive(false);
		if (PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 0)
		{
			soundButton.GetComponent<Image>().sprite = SoundOffSprite;
			AudioListener.pause = true;
			SoundOn = false;
		}
		else
		{
			soundButton.GetComponent<Image>().sprite = SoundOnSprite;
			AudioListener.pause = false;
			SoundOn = true;
		}

	}

	//UI

	public void soundOnOffButton()
	{
		// The new state is written to "Sound" because Update re-reads that key every frame;
		// changing only the sprite and SoundOn would be undone on the next frame.
		if (SoundOn == true)
		{
			bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
			bcs.PlayButtonSound();
			soundButton.GetComponent<Image>().sprite = SoundOffSprite;
			AudioListener.pause = true;
			PlayerPrefs.SetInt("Sound", 0);
			SoundOn = false;
		}
		else
		{
			bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
			bcs.PlayButtonSound();
			soundButton.GetComponent<Image>().sprite = SoundOnSprite;
			AudioListener.pause = false;
			PlayerPrefs.SetInt("Sound", 1);
			SoundOn = true;
		}


	}

	/// <summary>
	/// Every level button follows this pattern and differs only in the value given to
	/// levelSelected; all of them load the same scene index 1.
	/// </summary>
	public void one()//level 01
	{
		print("button one click");
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 1;
		if (!loadingScene)
		{
			loadingScene = true;
		}

		// Returns at once; the menu keeps running, with its play and sound buttons hidden, until
		// scene 1 finishes loading.
		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}
	public void two()//level 02
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 2;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}

	public void three()//level 03
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 3;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}
	public void four()//level 04
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 4;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}

	public void five()//level 05
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 5;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}

	public void six()//level 06
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 6;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}
	public void Seven()//level 07
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 7;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}

	public void Eight()//level 08
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 8;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}

	public void Nine()//level 09
	{
		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 9;
		if (!loadingScene)
		{

			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}
	public void Ten()//level 10
	{

		AdsManager.Instance.HideBannner();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		levelSelected = 10;
		if (!loadingScene)
		{


			loadingScene = true;
		}

		Application.LoadLevelAsync(1);

		soundButton.SetActive(false);
		PalyButton.SetActive(false);
	}

	void Update()
	{
		// The lock checks run every frame, so UnlockButton and LockeDelete take effect on screen
		// at once without reloading the menu.
		if (PlayerPrefs.GetInt("level2") == 2)
		{
			level2lock.SetActive(false);
		}
		else
		{
			level2lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level3") == 3)
		{
			level3lock.SetActive(false);
		}
		else
		{
			level3lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level4") == 4)
		{
			level4lock.SetActive(false);
		}
		else
		{
			level4lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level5") == 5)
		{
			level5lock.SetActive(false);
		}
		else
		{
			level5lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level6") == 6)
		{
			level6lock.SetActive(false);
		}
		else
		{
			level6lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level7") == 7)
		{
			level7lock.SetActive(false);
		}
		else
		{
			level7lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level8") == 8)
		{
			level8lock.SetActive(false);
		}
		else
		{
			level8lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level9") == 9)
		{
			level9lock.SetActive(false);
		}
		else
		{
			level9lock.SetActive(true);
		}
		if (PlayerPrefs.GetInt("level10") == 10)
		{
			level10lock.SetActive(false);
		}
		else
		{
			level10lock.SetActive(true);
		}
		// Same rule as in Awake; after LockeDelete removes the key, this falls to the else branch
		// and sound comes back on.
		if (PlayerPrefs.HasKey("Sound") && PlayerPrefs.GetInt("Sound") == 0)
		{
			soundButton.GetComponent<Image>().sprite = SoundOffSprite;
			AudioListener.pause = true;
			SoundOn = false;
		}
		else
		{
			soundButton.GetComponent<Image>().sprite = SoundOnSprite;
			AudioListener.pause = false;
			SoundOn = true;
		}


		// While help is set, a click anywhere returns to the main menu and lowers Number by one.
		if (help == true && Input.GetMouseButtonDown(0))
		{
			bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
			bcs.PlayButtonSound();


			Number--;
			PalyButton.SetActive(true);
			MainMneuPanel.SetActive(true);
			soundButton.SetActive(true);
		}

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			// Tested before the Number == 1 case, so one press while the level panel is open only
			// closes it: Number is still 1 here, drops to 0 below, and the quit panel is not
			// opened in the same frame.
			if (Number == 0)
			{
				EscapeButton();
			}

			// With help unset, depth 1 means the level panel is open; with help set, it means the
			// help view, which is left by showing the main menu panel again.
			if (help == false)
			{
				if (Number == 1)
				{
					bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
					bcs.PlayButtonSound();
					levelPanel.SetActive(false);
					PalyButton.SetActive(true);
					soundButton.SetActive(true);
					Number--;

				}
			}
			else if (Number == 1)
			{
				bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
				bcs.PlayButtonSound();


				Number--;
				PalyButton.SetActive(true);
				MainMneuPanel.SetActive(true);
				soundButton.SetActive(true);
			}


		}

		if (loadingScene)
		{
			Loading.SetActive(true);
		}
	}
	public void EscapeButton()
	{
		// Toggles the quit panel; the play and sound buttons are hidden while it is shown so they
		// cannot be pressed behind it.
		if (onoff == false)
		{
			bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
			bcs.PlayButtonSound();
			QuitePanel.SetActive(true);
			PalyButton.SetActive(false);
			soundButton.SetActive(false);
			onoff = true;
		}
		else
		{
			QuitePanel.SetActive(false);
			bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
			bcs.PlayButtonSound();
			PalyButton.SetActive(true);
			soundButton.SetActive(true);
			onoff = false;
		}
	}

	public void YesButton()
	{
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		// Application.Quit has no effect in the Unity editor, only in a built player.
		Application.Quit();
	}
	public void NoButton()
	{
		// Clears onoff so the next Escape at depth 0 opens the quit panel again instead of closing
		// it.
		onoff = false;
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		QuitePanel.SetActive(false);
		PalyButton.SetActive(true);
		soundButton.SetActive(true);
	}

	public void PlayButtonFunction()
	{
		// The interstitial is requested before the level panel opens; Number goes from 0 to 1,
		// which the Escape and back handlers rely on.
		AdsManager.Instance.ShowInterstitial();
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		Number++;
		levelPanel.SetActive(true);
		PalyButton.SetActive(false);
		soundButton.SetActive(false);
	}

	public void LockeDelete()
	{
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		// Removes every PlayerPrefs key, including "Sound", so on the next frame Update relocks
		// levels 2 to 10 and turns sound back on.
		PlayerPrefs.DeleteAll();
	}

	public void UnlockButton()
	{
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		// Writes exactly the values that the lock checks in Start and Update compare against.
		PlayerPrefs.SetInt("level2", 2);
		PlayerPrefs.SetInt("level3", 3);
		PlayerPrefs.SetInt("level4", 4);
		PlayerPrefs.SetInt("level5", 5);
		PlayerPrefs.SetInt("level6", 6);
		PlayerPrefs.SetInt("level7", 7);
		PlayerPrefs.SetInt("level8", 8);
		PlayerPrefs.SetInt("level9", 9);
		PlayerPrefs.SetInt("level10", 10);
	}

	public void NextScene()
	{
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		// Loads the scene at build index 4, replacing this menu.
		Application.LoadLevel(4);
	}

	/// <summary>
	/// Closes the level panel and returns to the main menu, undoing PlayButtonFunction; Number goes
	/// back from 1 to 0.
	/// </summary>
	public void BackButtonf()
	{

		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();
		PalyButton.SetActive(true);
		MainMneuPanel.SetActive(true);
		soundButton.SetActive(true);
		levelPanel.SetActive(false);
		Number--;
	}

	/// <summary>
	/// Same result as BackButtonf, with the panels switched in a different order.
	/// </summary>
	public void BackButtonFunction()
	{
		bcs = GameObject.Find("ButtonSound").GetComponent<ButtonClickSound>();
		bcs.PlayButtonSound();


		Number--;
		levelPanel.SetActive(false);
		MainMneuPanel.SetActive(true);
		PalyButton.SetActive(true);
		soundButton.SetActive(true);
	}
}
