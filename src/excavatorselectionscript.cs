using UnityEngine;

/// <summary>
/// The robot selection screen before the level. bus holds the robot picked there, 1 to 3, and
/// heroattack reads it to pick the buttons and camera views.
/// </summary>
public class excavatorselectionscript : MonoBehaviour {

    public static int bus = 0;
}
