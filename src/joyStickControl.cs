/*
 * Implements a floating on-screen joystick: a touch that begins inside joystickrect claims it and
 * places the knob and background under the finger, and later moves of that finger are clamped
 * around that point. The clamped offset is kept in the public deltaVec, and release zeroes it.
 */
using UnityEngine;

public class joyStickControl : MonoBehaviour
{
	public GameObject joyStick_BackGround;
	public GameObject JoyStick_Knob;
	public Rect joystickrect;
	[HideInInspector]
	public Vector2 deltaVec;
	public
	float radius = 5f;
	public float cameraZOffset = 10f;
	public FPSRigidBodyWalker FPSplayer;
	private Vector3 center;
	public Camera joystickCam;
	
	/// <summary>
	/// -1 means no finger owns the joystick.
	/// </summary>
	int fingerId = -1;
	// Use this for initialization
	void Start()
	{
		fingerId = -1;
		// The inspector values are fractions of the screen; e.g. x 0.1 on a 1920-pixel-wide screen
		// becomes 192 pixels.
		joystickrect = new Rect(joystickrect.x * Screen.width, joystickrect.y * Screen.height, joystickrect.width * Screen.width, joystickrect.height * Screen.height);
	}
	
	// Update is called once per frame
	void Update()
	{
	}
	void OnGUI()
	{
		foreach (Touch touch in Input.touches)
		{
			if (joystickrect.Contains(touch.position) || (touch.fingerId == fingerId && (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)))
			{
				// Only a new touch while no finger owns the joystick claims it; a second finger
				// inside the rect is ignored.
				if (touch.phase == TouchPhase.Began && fingerId == -1)
				{
					fingerId = touch.fingerId;
					Vector2 pos = touch.position;
					center = joystickCam.ScreenToWorldPoint(new Vector3(pos.x, pos.y, cameraZOffset));
					JoyStick_Knob.transform.position = center;
					joyStick_BackGround.transform.position = center + new Vector3(0f, 0f, 5f);
					joyStick_BackGround.SetActive(true);
					JoyStick_Knob.SetActive(true);
				}
				else if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Stationary)
				{
					if (touch.fingerId == fingerId)
					{
						// Assigning to a Vector2 drops z, so the clamp works in x and y only.
						Vector2 pos = joystickCam.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, cameraZOffset));
						JoyStick_Knob.transform.position = ClampToRadius(pos);
						
					}
					
				}
				// Only the owning finger releases the joystick. The release hides it, recentres
				// the knob and zeroes deltaVec so movement stops. It is taken even outside the rect;
				// other touches outside the rect are never seen here.
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
					
				{
					if ((touch.fingerId == fingerId))
					{
						joyStick_BackGround.SetActive(false);
						JoyStick_Knob.SetActive(false);
						JoyStick_Knob.transform.position = center;
						fingerId = -1;
						deltaVec.x = 0f;
						deltaVec.y = 0f;
					}
				}
			}
		}
		
	}
	
	
	public Vector2 ClampToRadius(Vector2 TouchPosition)
	{
		Vector2 offset = new Vector2(TouchPosition.x - center.x, TouchPosition.y - center.y);
		
		// Clamps each axis separately, so the reachable area is a square: radius 5 and offset (8,
		// -2) give deltaVec (5, -2).
		deltaVec = new Vector2(Mathf.Clamp(offset.x, -radius, radius), Mathf.Clamp(offset.y, -radius, radius));
		
		return new Vector2(center.x + deltaVec.x, center.y + deltaVec.y);
	}
}
