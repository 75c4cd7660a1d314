/*
 * Activates the cars one at a time on a chain of timers, where each activation schedules the next.
 * Cars[0] through Cars[3] appear 2 s apart (2, 4, 6, 8 s), and the later ones appear 5 s apart
 * (Cars[4] at 13 s, Cars[6] at 23 s), so Cars needs at least seven entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarsMovepath2 : MonoBehaviour
{

    public GameObject[] Cars;

    // Use this for initialization
    void Start()
    {
        Invoke("ActivateCar1", 2f);
    }

    void ActivateCar1()
    {
        Cars[0].SetActive(true);
        Invoke("ActivateCar2", 2f);

    }

    void ActivateCar2()
    {
        Cars[1].SetActive(true);
        Invoke("ActivateCar3", 2f);

    }
    void ActivateCar3()
    {
        Cars[2].SetActive(true);
        Invoke("ActivateCar4", 2f);

    }
    void ActivateCar4()
    {
        Cars[3].SetActive(true);
        // From here on the gap grows from 2 to 5 seconds.
        Invoke("ActivateCar5", 5f);

    }
    void ActivateCar5()
    {
        Cars[4].SetActive(true);
        Invoke("ActivateCar6", 5f);

    }
    void ActivateCar6()
    {
        Cars[5].SetActive(true);
        Invoke("ActivateCar7", 5f);

    }
    void ActivateCar7()
    {
        Cars[6].SetActive(true);
        Invoke("ActivateCar8", 5f);

    }


}
