/*
 * Spins this object about its local z axis at 400 degrees per second.
 */
using UnityEngine;

public class TyreMoves : MonoBehaviour
{
	void Start ()
	{
	} 
	void Update ()
	{   
		gameObject.transform.Rotate (0.0f, 0.0f, -400.0f * Time.deltaTime);
	}
}
