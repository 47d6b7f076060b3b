// Stand-in for the Unity engine's objects (Object, GameObject, Component, MonoBehaviour and the
// components the scripts use). The engine is not here: this holds only the members that src/, the
// host example and the tests call. There is no renderer, no audio device and no animator.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>Unity's test for null, as in <c>if (player1)</c>.</summary>
		public static implicit operator bool (Object o) {
			return o != null;
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).keptOnLoad = true;
		}

		public static void Destroy (Object obj) {
			GameObject.scene.Remove ((GameObject)obj);
		}

		public override string ToString () {
			return name + " (" + GetType ().Name + ")";
		}
	}

	public class GameObject : Object {
		/// <summary>
		/// The objects of the loaded scene. Each new GameObject joins it; the host empties it on a
		/// load but for the objects marked by DontDestroyOnLoad.
		/// </summary>
		public static readonly List<GameObject> scene = new List<GameObject> ();
		public bool keptOnLoad;
		public Transform transform;
		readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public bool activeSelf { get; private set; }

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { name = name, gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>An active object of the loaded scene with that name, or null.</summary>
		public static GameObject Find (string name) {
			return scene.FirstOrDefault (g => g.activeSelf && g.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = new Quaternion (0f, 0f, 0f, 1f);
	}

	public class Camera : Component {
		/// <summary>With no renderer, a screen point maps 1:1 to the world and keeps its z.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public class Sprite : Object {
	}

	public class AudioSource : Component {
		public void Play () {
			Console.WriteLine (name + ": AudioSource plays" + (AudioListener.pause ? " (listener paused)" : ""));
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public class Animation : Component {
		string playing;

		/// <summary>A clip already playing goes on; only a change of clip is printed.</summary>
		public void Play (string animation) {
			if (playing != animation) {
				Console.WriteLine (name + ": Animation plays " + animation);
			}
			playing = animation;
		}
	}

	public class HideInInspector : Attribute {
	}
}

namespace UnityEngine.UI {
	public class Image : Component {
		public Sprite sprite;
	}
}
