using UnityEngine;

/// <summary>
/// Sits on the object named "ButtonSound"; every UI handler finds it by that name and calls
/// PlayButtonSound for the click.
/// </summary>
public class ButtonClickSound : MonoBehaviour {

	public void PlayButtonSound () {
		GetComponent<AudioSource> ().Play ();
	}
}
