using UnityEngine;

/// <summary>
/// The player's state that the level rules read: the shooting and damage behind it are not in
/// this code. Health starts above 0, since 0 means dead.
/// </summary>
public class PlayerManager : MonoBehaviour {

	public float playerHealth = 100.0f;
	public bool m24_Gun_Empty;
	public bool m24_Semi_Empty;
}
