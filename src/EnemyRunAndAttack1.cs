/*
 * Runs an enemy along three waypoints, then shoots a female civilian from the last one. At the
 * final waypoint it plays a firing clip, points rcins at the civilian, shows the muzzle flash and
 * raycasts along rcins. A hit tagged "civilbody" disables the civilian's CivillianFemaleRun, plays
 * "death01", sets level4.civildeath and calls MissionFail 2 s later. MissionFail shows the fail
 * window, hides the gameplay UI and action camera, and freezes time.
 */
using UnityEngine;

public class EnemyRunAndAttack1 : MonoBehaviour
{
    public GameObject target1;
    public GameObject target2;
    public GameObject target3;

    public GameObject MuzleFlash;
    public GameObject civilian;

    public GameObject rcins;


    public GameObject MissionFailedWindow;
    public GameObject GameplayWindow;
    public GameObject ActionCame;

    int currentTarget;

    /// <summary>
    /// Filled by Physics.Raycast as an out parameter. It carries no meaning before the first hit.
    /// </summary>
    RaycastHit hit = new RaycastHit();
    // Use this for initialization
    void Start()
    {
        currentTarget = 1;
        // The muzzle flash starts off and is first shown when the enemy starts firing.
        MuzleFlash.SetActive(false);
    }

    void Update()
    {
        if (currentTarget == 1)
        {
            gameObject.GetComponent<Animation>().Play("RunAnimNew");
            transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, target1.transform.position);

            // The first two waypoints count as reached within 1 unit. The last one needs 0.1
            // units.
            if (dist < 1)
            {
                transform.LookAt(target2.transform.position);
                currentTarget = 2;

            }

        }
        if (currentTarget == 2)
        {
            gameObject.GetComponent<Animation>().Play("RunAnimNew");
            transform.position = Vector3.MoveTowards(transform.position, target2.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, target2.transform.position);

            if (dist < 1)
            {

                transform.LookAt(target3.transform.position);
                currentTarget = 3;


            }

        }

        if (currentTarget == 3)
        {
            // On the last waypoint the run clip is left off, so it does not restart the clip
            // played there each frame.
            if (Vector3.Distance(transform.position, target3.transform.position) >= 0.1f)
                gameObject.GetComponent<Animation>().Play("RunAnimNew");
            transform.position = Vector3.MoveTowards(transform.position, target3.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, target3.transform.position);

            if (dist < 0.1f)
            {
                gameObject.GetComponent<Animation>().Play("StandingFire0Degree");
                // rcins is turned toward the civilian's current position each frame before the ray
                // is cast.
                rcins.transform.LookAt(civilian.transform.position);
                MuzleFlash.SetActive(true);
                Debug.DrawRay(rcins.transform.position, rcins.transform.forward * 20, Color.green);
                // This cast has no maximum distance. The 20 passed to DrawRay above only sets the
                // length of the debug line.
                if (Physics.Raycast(rcins.transform.position, rcins.transform.forward, out hit))
                {
                    if (hit.collider.tag == "civilbody")
                    {
                        // The civilian must have a CivillianFemaleRun component. Disabling it
                        // keeps its Update from replacing the death clip.
                        civilian.GetComponent<CivillianFemaleRun>().enabled = false;
                        civilian.gameObject.GetComponent<Animation>().Play("death01");
                        level4.civildeath = true;
                        // The 2 s scaled-time delay lets the death clip play before MissionFail
                        // sets timeScale to 0.
                        Invoke("MissionFail", 2f);
                    }
                }
            }

        }
    }

    public void MissionFail()
    {
        GameplayWindow.SetActive(false);
        MissionFailedWindow.SetActive(true);
        ActionCame.SetActive(false);
        // Freezing time halts every deltaTime-based mover and any pending scaled-time Invoke.
        Time.timeScale = 0;
        HZInterstitialAd.show("Default");
        AdsManager.SharedObject().ShowBanner();

    }
}
