/*
 * Activates the cars one at a time on a chain of timers: Start schedules the first, and each
 * activation schedules the next 7 seconds later. Cars[0] appears at 7 s and Cars[3] at 28 s, so
 * Cars needs at least four entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarsMove : MonoBehaviour
{

    public GameObject[] Cars;

    // Use this for initialization
    void Start()
    {
        Invoke("ActivateCar1", 7f);
    }

    void ActivateCar1()
    {
        Cars[0].SetActive(true);
        Invoke("ActivateCar2", 7f);

    }

    void ActivateCar2()
    {
        Cars[1].SetActive(true);
        Invoke("ActivateCar3", 7f);

    }
    void ActivateCar3()
    {
        Cars[2].SetActive(true);
        Invoke("ActivateCar4", 7f);

    }
    void ActivateCar4()
    {
        Cars[3].SetActive(true);
        Invoke("ActivateCar5", 7f);

    }



}
