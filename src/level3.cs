using UnityEngine;

/// <summary>
/// Mission 3's pause flag; GUIconttrols raises it while the game is paused.
/// </summary>
public class level3 : MonoBehaviour
{
    public static bool checkpause3;
}
