using UnityEngine;


/// <summary>
/// Reports tilt relative to the pose recorded by Calliberate; until it is called the offset is
/// zero.
/// </summary>
public class AccelerometerCalibrator : MonoBehaviour
{

    public static Vector3 CalliberatedInput;

    static Vector3 FirstInput;

    // Use this for initialization
    void Start()
    {
        FirstInput = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        // Example: raw (0.1, -0.9, 0) minus stored (0.1, -1, 0) gives (0, 0.1, 0).
        CalliberatedInput = Input.acceleration - FirstInput;
    }

    public static void Calliberate()
    {
        FirstInput = Input.acceleration;
    }
}
