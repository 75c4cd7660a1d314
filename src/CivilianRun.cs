/*
 * Runs a civilian along three waypoints at 3 units per second and plays a run clip on its
 * Animation component. It switches to the next waypoint when it gets within 1 unit of the current
 * one and turns to face the new target. At the last waypoint it keeps closing in until it is
 * within 0.1 units, then crouches.
 */
using UnityEngine;

public class CivilianRun : MonoBehaviour
{
    public GameObject ctarget1;
    public GameObject ctarget2;
    public GameObject ctarget3;


    /// <summary>
    /// Holds the active stage, 1 to 3, and only ever counts up, so the civilian never turns back to
    /// an earlier waypoint.
    /// </summary>
    int currentTarget;
    // Use this for initialization
    void Start()
    {
        currentTarget = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (currentTarget == 1)
        {
            gameObject.GetComponent<Animation>().Play("maleRun");
            transform.position = Vector3.MoveTowards(transform.position, ctarget1.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, ctarget1.transform.position);

            // The 1-unit switch radius means the civilian never quite reaches the first two
            // waypoints. It cuts the corner up to 1 unit short.
            if (dist < 1)
            {

                transform.LookAt(ctarget2.transform.position);

                currentTarget = 2;

            }

        }
        // These are plain ifs, not else-ifs, so the frame that switches to target 2 also takes a
        // step toward it.
        if (currentTarget == 2)
        {
            gameObject.GetComponent<Animation>().Play("maleRun");
            transform.position = Vector3.MoveTowards(transform.position, ctarget2.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, ctarget2.transform.position);

            if (dist < 1)
            {

                transform.LookAt(ctarget3.transform.position);

                currentTarget = 3;


            }

        }

        if (currentTarget == 3)
        {
            // On the last waypoint the run clip is left off, so it does not restart the clip
            // played there each frame.
            if (Vector3.Distance(transform.position, ctarget3.transform.position) >= 0.1f)
                gameObject.GetComponent<Animation>().Play("maleRun");
            transform.position = Vector3.MoveTowards(transform.position, ctarget3.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, ctarget3.transform.position);

            // MoveTowards never overshoots, so once the civilian arrives it stays inside this
            // radius and the crouch clip is requested again every frame.
            if (dist < 0.1f)
            {
                gameObject.GetComponent<Animation>().Play("maleCrouch");
            }

        }
    }

}
