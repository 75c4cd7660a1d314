using UnityEngine;

public class Loading : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 7 degrees per frame, so speed follows frame rate and ignores timeScale.
        gameObject.transform.Rotate(0, 0, -7);
    }
}
