using UnityEngine;

/// <summary>
/// An enemy's patrol behaviour: the level rules set only whether it is enabled. The AI behind it
/// is not in this code.
/// </summary>
public class PatrolBehavior : MonoBehaviour {
}
