using UnityEngine;

/// <summary>
/// Mission 4's flags: civildeath is raised when an enemy shoots a civilian, checkpause while the
/// game is paused; GUIconttrols clears both.
/// </summary>
public class level4 : MonoBehaviour
{
    public static bool civildeath;
    public static bool checkpause;
}
