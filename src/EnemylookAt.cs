/*
 * An empty MonoBehaviour. Attaching it adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemylookAt : MonoBehaviour
{
}
