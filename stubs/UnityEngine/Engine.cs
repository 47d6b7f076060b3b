// Stand-in for the Unity engine's services: Input, Time, Screen, Application and PlayerPrefs. The
// host example feeds Input, sets Time.deltaTime and carries out the loads and the quit that
// Application records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public enum KeyCode {
		Escape,
		F9
	}

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch {
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The input of the current frame; the host fills it before the frame and clears it after.</summary>
	public static class Input {
		public static readonly List<KeyCode> keysDown = new List<KeyCode> ();
		public static readonly List<int> mouseButtonsDown = new List<int> ();
		public static Touch[] touches = new Touch[0];

		public static bool GetKeyDown (KeyCode key) {
			return keysDown.Contains (key);
		}

		/// <summary>Takes the key's name, as "f9" or "escape".</summary>
		public static bool GetKeyDown (string name) {
			return GetKeyDown ((KeyCode)Enum.Parse (typeof(KeyCode), name, true));
		}

		public static bool GetMouseButtonDown (int button) {
			return mouseButtonsDown.Contains (button);
		}
	}

	public static class Time {
		public static float timeScale = 1f;
		/// <summary>Set by the host each frame: the frame's time times timeScale.</summary>
		public static float deltaTime;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application {
		/// <summary>The build index the host loads at the end of the frame; -1 when none is asked for.</summary>
		public static int levelToLoad = -1;
		public static int loadedLevel;
		public static bool quitRequested;

		public static void LoadLevel (int index) {
			levelToLoad = index;
		}

		public static void LoadLevelAsync (int index) {
			levelToLoad = index;
		}

		public static void Quit () {
			quitRequested = true;
		}

		/// <summary>With no renderer, the screenshot is a blank placeholder file under the given name.</summary>
		public static void CaptureScreenshot (string filename) {
			File.WriteAllBytes (filename, new byte[0]);
			Console.WriteLine ("Screenshot written to " + filename);
		}
	}

	/// <summary>Ints kept in a small text file in the working folder, so they survive a restart.</summary>
	public static class PlayerPrefs {
		const string FileName = "playerprefs.txt";
		static Dictionary<string, int> prefs;

		static Dictionary<string, int> Prefs {
			get {
				if (prefs == null) {
					prefs = File.Exists (FileName)
						? File.ReadAllLines (FileName).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]))
						: new Dictionary<string, int> ();
				}
				return prefs;
			}
		}

		public static bool HasKey (string key) {
			return Prefs.ContainsKey (key);
		}

		/// <summary>0 for a missing key.</summary>
		public static int GetInt (string key) {
			int value;
			Prefs.TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Prefs[key] = value;
			Save ();
		}

		public static void DeleteAll () {
			Prefs.Clear ();
			Save ();
		}

		static void Save () {
			File.WriteAllLines (FileName, Prefs.Select (p => p.Key + "=" + p.Value));
		}
	}
}
