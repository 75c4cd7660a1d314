/*
 * Activates Heli[0] 5 s after Start and Heli[1] 5 s after that. Heli needs at least two entries.
 */
using UnityEngine;

public class Helimovemenu : MonoBehaviour
{

    public GameObject[] Heli;
    // Use this for initialization

    void Awake()
    {
    }

    void Start()
    {
        Invoke("ActivateHeli1", 5f);
    }

    void ActivateHeli1()
    {
        Heli[0].SetActive(true);
        Invoke("ActivateHeli2", 5f);
    }

    void ActivateHeli2()
    {
        Heli[1].SetActive(true);
    }
}
