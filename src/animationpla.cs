/*
 * Keeps the "Run" clip playing by asking the Animation component to play it on every frame.
 */
using UnityEngine;

public class animationpla : MonoBehaviour
{
	public Animation aNim;

	void Start()
	{

		aNim = this.GetComponent<Animation>();
	}
	void Update()
	{
		aNim.Play("Run");
	}
}
