/*
 * Spawns a copy of the Muzzel prefab at this object's position and rotation every 0.5 s of game
 * time, starting 0.5 s after Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class InstantiateMuzzel : MonoBehaviour
{
    public static InstantiateMuzzel instance;

    public GameObject Muzzel;
    private GameObject GunMuzzel;

    private float nextusage;
    private float Delay = .5F;

    public bool idle;

    // Use this for initialization
    void Start()
    {

        nextusage = Time.time + Delay;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time > nextusage)
        {
            // The next spawn is timed from now rather than from the previous deadline, so a long
            // frame delays spawns instead of bunching them. Time.time does not advance while
            // timeScale is 0, so spawning pauses too.
            nextusage = Time.time + Delay;
            MuzzleFlash();
        }
    }

    public void MuzzleFlash()
    {
        idle = true;
        // GunMuzzel keeps only the most recent copy.
        GunMuzzel = (GameObject)Instantiate(Muzzel, transform.position, transform.rotation);
    }

}
