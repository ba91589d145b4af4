using UnityEngine;

/// <summary>
/// An enemy's run behaviour: the level rules read and set only whether it is enabled. The AI
/// behind it is not in this code.
/// </summary>
public class MarineTroopHitDownToRun : MonoBehaviour {
}
