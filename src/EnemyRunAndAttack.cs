/*
 * Runs an enemy along three waypoints the same way the civilian scripts do, then fires at the
 * civilian from the last waypoint. Each frame there it aims rcins at the civilian, shows the
 * muzzle flash and casts a ray. A hit on a collider tagged "civilbody" stops the civilian's
 * CivilianRun script, plays its death clip, sets level4.civildeath and schedules MissionFail.
 * MissionFail swaps the UI to the fail window and freezes game time.
 */
using UnityEngine;

public class EnemyRunAndAttack : MonoBehaviour
{
    public GameObject target1;
    public GameObject target2;
    public GameObject target3;

    public GameObject MuzleFlash;
    public GameObject civilian;

    public GameObject rcins;

    public GameObject MissionFailedWindow;
    public GameObject GameplayWindow;
    public GameObject Actioncame;
    int currentTarget;

    /// <summary>
    /// Reused by every raycast as its out target, so it only holds data after a hit.
    /// </summary>
    RaycastHit hit = new RaycastHit();

    // Use this for initialization
    void Start()
    {
        currentTarget = 1;
        // The flash stays hidden until the last waypoint is reached. Nothing here hides it again.
        MuzleFlash.SetActive(false);
    }

    void Update()
    {
        if (currentTarget == 1)
        {
            gameObject.GetComponent<Animation>().Play("RunAnimNew");
            transform.position = Vector3.MoveTowards(transform.position, target1.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, target1.transform.position);

            // The enemy advances within 1 unit of the first two waypoints, but it must come within
            // 0.1 of the last before it fires.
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
                // rcins is re-aimed at the civilian's pivot every frame, so the ray tracks a
                // civilian who is still running.
                rcins.transform.LookAt(civilian.transform.position);
                MuzleFlash.SetActive(true);
                // The drawn line is 20 units long, but the Raycast below has no distance limit.
                Debug.DrawRay(rcins.transform.position, rcins.transform.forward * 20, Color.green);
                // The ray stops at the first collider it meets, so anything between rcins and the
                // civilian prevents the hit.
                if (Physics.Raycast(rcins.transform.position, rcins.transform.forward, out hit))
                {
                    if (hit.collider.tag == "civilbody")
                    {
                        // The civilian object must carry CivilianRun. Disabling it stops its
                        // movement so the death clip is not overridden by its run or crouch clips.
                        civilian.GetComponent<CivilianRun>().enabled = false;
                        civilian.gameObject.GetComponent<Animation>().Play("maleDeath01");
                        level4.civildeath = true;

                        // The 0.1 s Invoke runs on scaled time, so the death clip starts just
                        // before MissionFail sets timeScale to 0.
                        Invoke("MissionFail", 0.1f);
                    }
                }
            }

        }
    }

    public void MissionFail()
    {
        GameplayWindow.SetActive(false);
        MissionFailedWindow.SetActive(true);
        Actioncame.SetActive(false);
        // With a time scale of 0, Time.deltaTime is 0, so the movement scripts stop moving and
        // scaled-time Invokes stop firing.
        Time.timeScale = 0;
        HZInterstitialAd.show("Default");
        AdsManager.SharedObject().ShowBanner();

    }
}
