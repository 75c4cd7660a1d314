using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts this object on grabeEnemy each frame and faces it toward the object tagged Player.
/// </summary>
public class EnemiesLookPlayer : MonoBehaviour
{

    //lookAt Player

    public GameObject grabeEnemy;

    GameObject target;

    // Use this for initialization
    void Start()
    {
        // The Player is looked up once; if none exists yet, target stays null and Update throws.
        target = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = grabeEnemy.transform.position;
        transform.LookAt(target.transform.position);
    }
}
