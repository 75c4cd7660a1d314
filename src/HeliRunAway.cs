/*
 * Makes helicopters leave once their paired enemy is gone. Start finds three enemies by tag. Each
 * frame, for each enemy reference that compares equal to null, Update stops that helicopter's
 * hoMove and starts a coroutine. After 5 s the coroutine moves the helicopter 0.2 units along its
 * local forward axis. Update starts a new coroutine every frame, so after the first 5 s the
 * helicopter moves 0.2 units each frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeliRunAway : MonoBehaviour
{

    public GameObject Heli1;
    public GameObject Heli2;
    public GameObject Heli3;

    GameObject enemy1;
    GameObject enemy2;
    GameObject enemy3;
    // Use this for initialization
    void Start()
    {
        // FindGameObjectWithTag returns null when no object has the tag. In that case the matching
        // helicopter is stopped and sent off from the first frame.
        enemy1 = GameObject.FindGameObjectWithTag("MyEnemy1");
        enemy2 = GameObject.FindGameObjectWithTag("MyEnemy2");
        enemy3 = GameObject.FindGameObjectWithTag("MyEnemy3");

    }

    // Update is called once per frame
    void Update()
    {
        // A destroyed object compares equal to null, so this also catches an enemy destroyed after
        // Start.
        if (enemy1 == null)
        {
            Heli1.GetComponent<hoMove>().Stop();
            StartCoroutine("Heliwait1");
        }
        if (enemy2 == null)
        {
            Heli2.GetComponent<hoMove>().Stop();
            StartCoroutine("Heliwait2");
        }
        if (enemy3 == null)
        {
            Heli3.GetComponent<hoMove>().Stop();
            StartCoroutine("Heliwait3");
        }
    }

    IEnumerator Heliwait1()
    {
        yield return new WaitForSeconds(5);
        // Translate uses the helicopter's own forward axis, so it flies off in whatever direction
        // it faces when stopped.
        Heli1.transform.Translate(Vector3.forward * 0.2f);
    }

    IEnumerator Heliwait2()
    {
        yield return new WaitForSeconds(5);
        Heli2.transform.Translate(Vector3.forward * 0.2f);
    }

    IEnumerator Heliwait3()
    {
        yield return new WaitForSeconds(5);
        Heli3.transform.Translate(Vector3.forward * 0.2f);
    }
}
