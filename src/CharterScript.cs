using UnityEngine;

/// <summary>
/// An enemy's own script. heroattack turns it off when the enemy dies.
/// </summary>
public class CharterScript : MonoBehaviour {
}
