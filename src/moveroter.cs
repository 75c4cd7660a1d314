using UnityEngine;

// ReSharper disable once CheckNamespace
public class moveroter : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        gameObject.transform.Rotate(Vector3.up * 800 * Time.deltaTime);
    }
}
