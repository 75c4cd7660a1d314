/*
 * Moves a car along a fixed route of four waypoint objects. Each frame it advances toward the
 * current waypoint with Vector3.MoveTowards and switches to the next waypoint once within 1 unit.
 * Update calls move_enemy every frame, and currentTarget, set to 1 in Start, is the only state.
 */
using UnityEngine;

public class MoveEnemyCars : MonoBehaviour {
	public GameObject target1;
	public GameObject target2;
	public GameObject target3;
	public GameObject target4;
	/// <summary>
	/// Applied per frame and not scaled by Time.deltaTime, so real speed depends on frame rate:
	/// 0.01 at 60 fps is 0.6 units per second.
	/// </summary>
	public float speed = 0.01f;
	/// <summary>
	/// The target the car heads for, 1 to 4; 5 means the route is finished and the car stays put.
	/// </summary>
	int currentTarget;
	bool enemy_idle;
	// Use this for initialization
	void Start () {		
		currentTarget = 1;

	}	

	void Update () {
		
		move_enemy (); 
			
	} 

	public void move_enemy()
	{
		// The branches are separate ifs, not else-ifs, so a car that reaches a waypoint starts
		// toward the next one in the same frame.
		if (currentTarget == 1) 
		{
			transform.position = Vector3.MoveTowards (transform.position,target1.transform.position,speed);
			float dist=Vector3.Distance(this.transform.position,target1.transform.position);

			if(dist<1)	
			{
				Quaternion newRotation = Quaternion.LookRotation(target2.transform.position- transform.position); 
				// The car turns to face the next target as the leg ends.
				this.transform.rotation = newRotation;
				currentTarget=2;
			}
		}

		if (currentTarget == 2) 
		{
			transform.position = Vector3.MoveTowards (transform.position,target2.transform.position,speed);
			float dist=Vector3.Distance(this.transform.position,target2.transform.position);	
			if(dist<1)	
			{   
				Quaternion newRotation = Quaternion.LookRotation(target3.transform.position- transform.position); 
				this.transform.rotation = newRotation;
				currentTarget=3;
			}
		}  
		if (currentTarget == 3) 
		{
			transform.position = Vector3.MoveTowards (transform.position,target3.transform.position,speed);
			float dist=Vector3.Distance(this.transform.position,target3.transform.position);
			if(dist<1)	
			{ 
				Quaternion newRotation = Quaternion.LookRotation(target4.transform.position- transform.position); 
				this.transform.rotation = newRotation;
				currentTarget=4;
			}    
		}

		if (currentTarget == 4) 
		{
			transform.position = Vector3.MoveTowards (transform.position,target4.transform.position,speed);
			float dist=Vector3.Distance(this.transform.position,target4.transform.position);
			if(dist<1)	
			{ 
				// On the last leg the car turns along the line to target4 itself; currentTarget
				// then becomes 5 and no branch runs again.
				Quaternion newRotation = Quaternion.LookRotation(target4.transform.position- transform.position); 
				this.transform.rotation = newRotation;
				currentTarget=5;
			}    
		}
	}
	
}
