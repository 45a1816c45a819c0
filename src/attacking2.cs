using UnityEngine;

/// <summary>
/// The attack script of the enemy in slot 2. heroattack turns it off when that enemy dies.
/// </summary>
public class attacking2 : MonoBehaviour {
}
