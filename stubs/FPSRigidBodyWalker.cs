// Stand-in for the first-person walker of an asset that is not here. joyStickControl names the type
// and calls none of its members.
using UnityEngine;

public class FPSRigidBodyWalker : MonoBehaviour {
}
