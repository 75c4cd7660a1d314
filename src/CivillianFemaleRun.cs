/*
 * Runs a female civilian along three waypoints at 3 units per second and plays a "run" clip. It
 * switches to the next waypoint within 1 unit of the current one and turns to face it. At the last
 * waypoint it moves until it is within 0.1 units, then plays "crouch".
 */
using UnityEngine;

public class CivillianFemaleRun : MonoBehaviour
{
    public GameObject ctarget1;
    public GameObject ctarget2;
    public GameObject ctarget3;


    /// <summary>
    /// Stage index from 1 to 3. It only advances, and it never loops back.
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
            gameObject.GetComponent<Animation>().Play("run");
            transform.position = Vector3.MoveTowards(transform.position, ctarget1.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, ctarget1.transform.position);

            // The civilian switches early, up to 1 unit before the waypoint. A larger radius
            // rounds the corner more.
            if (dist < 1)
            {

                transform.LookAt(ctarget2.transform.position);

                currentTarget = 2;

            }

        }
        // Because this is not else-if, a switch made above is acted on in the same frame.
        if (currentTarget == 2)
        {
            gameObject.GetComponent<Animation>().Play("run");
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
                gameObject.GetComponent<Animation>().Play("run");
            transform.position = Vector3.MoveTowards(transform.position, ctarget3.transform.position, 3 * Time.deltaTime);

            float dist = Vector3.Distance(transform.position, ctarget3.transform.position);

            // The target is fixed and MoveTowards stops exactly on it, so after arrival this
            // branch keeps replaying "crouch" each frame.
            if (dist < 0.1f)
            {
                gameObject.GetComponent<Animation>().Play("crouch");
            }

        }
    }

}
