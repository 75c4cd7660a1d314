using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps this object turned toward the camp object every frame; camp must be assigned or Update
/// throws.
/// </summary>
public class look_at_camp : MonoBehaviour
{
    //lookAt camp

    public GameObject camp;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(camp.transform);
    }

    void LookAtPlayer()
    {
        transform.LookAt(camp.transform);
    }
}
