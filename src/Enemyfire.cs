using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every method here has an empty body.
/// </summary>
public class Enemyfire : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void Enemy_fire()
    {
    }
}
