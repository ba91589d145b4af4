using UnityEngine;

/// <summary>
/// An enemy's state that the level rules read: the damage behind it is not in this code.
/// </summary>
public class EnemyManager : MonoBehaviour {

	public bool dead;
}
