/*
 * Activates Heli[0] 10 s after Start and Heli[1] at 20 s. Heli needs at least two entries.
 */
using UnityEngine;

public class Helimoves : MonoBehaviour
{
    public GameObject[] Heli;

    // Use this for initialization
    void Start()
    {
        Invoke("ActivateHeli1", 10f);
    }

    void ActivateHeli1()
    {
        Heli[0].SetActive(true);
        Invoke("ActivateHeli2", 10f);
    }

    void ActivateHeli2()
    {
        Heli[1].SetActive(true);
    }
}
