using UnityEngine;

public class movefan : MonoBehaviour
{
    public GameObject soilder;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 1000 degrees per second about Y, independent of frame rate.
        gameObject.transform.Rotate(0, 1000 * Time.deltaTime, 0);
    }
}
