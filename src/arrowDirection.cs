using UnityEngine;

public class arrowDirection : MonoBehaviour
{   
	public float num;
	
	public Transform player;
	public Transform player1;
	public float rotationDamping; // speed of rotation
	// Use this for initialization
	void Start()
	{
		num = 0;
	}
	
	// Update is called once per frame
	void Update()
	{
		
		// While num is 0, the target follows player1 whenever player1 is set. A nonzero num keeps
		// the current target.
		if (num == 0)
		{
			if (player1)
			{
				player = player1;
			}
			
		}
		lookAtPlayer();
	}
	void lookAtPlayer()
	{
		// Look at and dampen the rotation
		Quaternion rotation = Quaternion.LookRotation(player.position - transform.position);
		// Eases toward the target. With a damping of 2 at 60 fps, each frame covers about 3% of
		// the remaining angle.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotationDamping);
	}
}
