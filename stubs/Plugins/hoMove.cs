// Stand-in for the waypoint plug-in's path mover: instead of following a path it moves its
// object forward along its own axis at speed units a second until Stop().
using UnityEngine;

public class hoMove : MonoBehaviour
{
    public float speed = 5;
    bool stopped;

    void Update()
    {
        if (!stopped)
            transform.Translate(Vector3.forward * speed * Time.deltaTime);
    }

    public void Stop() => stopped = true;
}
