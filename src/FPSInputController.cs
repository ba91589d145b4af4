using UnityEngine;

/// <summary>
/// The player's input state that the levels set: the movement and aiming behind it are not in
/// this code.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public bool blockInput;
	public float steadyAimTime;
}
