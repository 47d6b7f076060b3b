// The start: a console host that does the engine's part and no more. It builds the two scenes in
// code, as their scene files would hold them, runs Unity's order of Awake, Start, Update and OnGUI,
// and plays one typed command a line, each followed by one frame:
//   key NAME | click METHOD | send METHOD | touch FINGER PHASE X Y | frames N | show NAME
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	const float FrameTime = 1f / 60f;
	static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour> ();
	static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

	public static void Main () {
		Load (0);
		Status ();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null) {
			// As in the engine, an error is printed and play goes on.
			try {
				Run (line);
			} catch (Exception e) {
				Console.WriteLine (e.InnerException ?? e);
			}
		}
	}

	/// <summary>Plays one command and its frame, then prints the status line.</summary>
	public static void Run (string line) {
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		switch (words.Length > 1 ? words[0] : "") {
		case "key":
			Input.keysDown.Add ((KeyCode)Enum.Parse (typeof(KeyCode), words[1], true));
			break;
		case "click":
			Input.mouseButtonsDown.Add (0);
			Call (words[1], BindingFlags.Public);
			break;
		case "send":
			Call (words[1], BindingFlags.Public | BindingFlags.NonPublic);
			break;
		case "touch":
			Input.touches = new[] { new Touch {
				fingerId = int.Parse (words[1]),
				phase = (TouchPhase)Enum.Parse (typeof(TouchPhase), words[2], true),
				position = new Vector2 (float.Parse (words[3]), float.Parse (words[4]))
			} };
			break;
		case "frames":
			frames = int.Parse (words[1]);
			break;
		case "show":
			Show (words[1]);
			break;
		default:
			Console.WriteLine ("commands: key NAME, click METHOD, send METHOD, touch FINGER PHASE X Y, frames N, show NAME");
			break;
		}
		for (int i = 0; i < frames && !Application.quitRequested; i++) {
			Frame ();
		}
		Status ();
	}

	/// <summary>An object of the loaded scene by name, active or not.</summary>
	public static GameObject Find (string name) {
		return GameObject.scene.FirstOrDefault (g => g.name == name);
	}

	/// <summary>Loads a build index: the scene's objects go but for those kept, and the new ones wake.</summary>
	public static void Load (int index) {
		Application.levelToLoad = -1;
		Application.loadedLevel = index;
		GameObject.scene.RemoveAll (g => !g.keptOnLoad);
		if (index == 0) {
			Menu ();
		} else if (index == 1) {
			Game ();
		}
		Wake ();
	}

	static void Frame () {
		Time.deltaTime = FrameTime * Time.timeScale;
		Wake ();
		Invoke ("Update");
		Invoke ("OnGUI");
		Input.keysDown.Clear ();
		Input.mouseButtonsDown.Clear ();
		Input.touches = new Touch[0];
		if (Application.levelToLoad >= 0) {
			Load (Application.levelToLoad);
		}
	}

	/// <summary>Awake, then Start, on the scripts of active objects that have not had them yet.</summary>
	static void Wake () {
		foreach (MonoBehaviour script in Scripts ().Where (awoken.Add)) {
			Invoke (script, "Awake");
		}
		foreach (MonoBehaviour script in Scripts ().Where (started.Add)) {
			Invoke (script, "Start");
		}
	}

	static List<MonoBehaviour> Scripts () {
		return GameObject.scene.Where (g => g.activeSelf).SelectMany (g => g.GetComponents<MonoBehaviour> ()).ToList ();
	}

	static void Invoke (string method) {
		foreach (MonoBehaviour script in Scripts ()) {
			Invoke (script, method);
		}
	}

	/// <summary>Calls the method when the script has one and its object is still active.</summary>
	static void Invoke (MonoBehaviour script, string method, BindingFlags access = BindingFlags.Public | BindingFlags.NonPublic) {
		MethodInfo info = script.GetType ().GetMethod (method, access | BindingFlags.Instance);
		if (info != null && script.gameObject.activeSelf) {
			info.Invoke (script, null);
		}
	}

	/// <summary>A button click or a message: the method of the first script in the scene that has it.</summary>
	static void Call (string method, BindingFlags access) {
		MonoBehaviour script = Scripts ().FirstOrDefault (s => s.GetType ().GetMethod (method, access | BindingFlags.Instance) != null);
		if (script == null) {
			Console.WriteLine ("no script in this scene has " + method);
		} else {
			Invoke (script, method, access);
		}
	}

	static void Show (string name) {
		GameObject go = Find (name);
		if (go == null) {
			Console.WriteLine ("no object " + name + " in this scene");
			return;
		}
		Console.WriteLine (name + ": active " + go.activeSelf + ", position " + go.transform.position + ", rotation " + go.transform.rotation);
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour> ()) {
			foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
				Console.WriteLine ("  " + script.GetType ().Name + "." + field.Name + " = " + field.GetValue (script));
			}
		}
	}

	static void Status () {
		Console.WriteLine ("level " + Application.loadedLevel + " | levelSelected " + MainMenuScript.levelSelected
			+ " | timeScale " + Time.timeScale + " | AudioListener.pause " + AudioListener.pause
			+ " | active: " + string.Join (", ", GameObject.scene.Where (g => g.activeSelf).Select (g => g.name)));
	}

	/// <summary>A new object named after each GameObject field of the script.</summary>
	static T Fill<T> (T script) where T : MonoBehaviour {
		foreach (FieldInfo field in typeof(T).GetFields ().Where (f => f.FieldType == typeof(GameObject))) {
			field.SetValue (script, new GameObject (field.Name));
		}
		return script;
	}

	static void ButtonSound () {
		GameObject sound = new GameObject ("ButtonSound");
		sound.AddComponent<AudioSource> ();
		sound.AddComponent<ButtonClickSound> ();
	}

	/// <summary>Scene 0: the menu.</summary>
	static void Menu () {
		MainMenuScript menu = Fill (new GameObject ("MainMenu").AddComponent<MainMenuScript> ());
		menu.levelPanel.SetActive (false);
		menu.QuitePanel.SetActive (false);
		menu.soundButton.AddComponent<Image> ();
		menu.SoundOnSprite = new Sprite { name = "SoundOn" };
		menu.SoundOffSprite = new Sprite { name = "SoundOff" };
		ButtonSound ();
		new GameObject ("AdsManager").AddComponent<AdsManager> ();
	}

	/// <summary>Scene 1: the game, with all ten levels saved active.</summary>
	static void Game () {
		GameUi ui = Fill (new GameObject ("GameUi").AddComponent<GameUi> ());
		for (int level = 1; level <= 10; level++) {
			GameObject player = Find ("Level" + level + "Player");
			player.AddComponent<Animation> ();
			player.AddComponent<animationpla> ();
		}
		GameObject camera = new GameObject ("Camera");
		camera.AddComponent<TakeScreenshot> ();
		joyStickControl joystick = Fill (ui.joyStick.AddComponent<joyStickControl> ());
		joystick.joyStick_BackGround.SetActive (false);
		joystick.JoyStick_Knob.SetActive (false);
		joystick.joystickCam = camera.AddComponent<Camera> ();
		joystick.joystickrect = new Rect (0f, 0f, 0.5f, 0.5f);
		arrowDirection arrow = new GameObject ("Arrow").AddComponent<arrowDirection> ();
		arrow.player = new GameObject ("Target").transform;
		arrow.player.position = new Vector3 (10f, 0f, 0f);
		arrow.rotationDamping = 2f;
		ButtonSound ();
	}
}
