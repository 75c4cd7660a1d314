using UnityEngine;

/// <summary>
/// Each frame, pins this object to grabeEnemy's position only; rotation is not copied.
/// </summary>
public class deadbodyposition : MonoBehaviour {

public GameObject grabeEnemy;
	// Use this for initialization
	void Start () {
		
		  
	}
	
	// Update is called once per frame
	void Update () {

		transform.position = grabeEnemy.transform.position;

		  
	}
}
