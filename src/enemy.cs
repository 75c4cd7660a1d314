/*
 * Walks this character back and forth between two waypoints at 1 unit per second with the walk
 * animation, turning to face the other waypoint on arriving within 1 unit.
 */
using UnityEngine;

public class enemy : MonoBehaviour {
	
	public GameObject target1; 
	public GameObject target2; 
	int currentTarget;
	
	bool enemy_idle;
	
	// Use this for initialization
	void Start () {
		
		currentTarget = 1;
	}
	
	// Update is called once per frame

	void Update () {
		
		move_enemy (); 
		
	} 
	
	public void move_enemy()
	{
		if (currentTarget == 1)
		{
			gameObject.GetComponent<Animation>().Play("WalkNormal");
			transform.position = Vector3.MoveTowards (transform.position,target1.transform.position,1*Time.deltaTime);
			float dist=Vector3.Distance(this.transform.position,target1.transform.position);
			
			if(dist<1)
			{
				gameObject.GetComponent<Animation>().Play("IdleAnimNew");
				transform.LookAt(target2.transform.position);
				currentTarget=2;
			}
		}
		
		// enemy_idle is never set in this class, so the idle animation started at target1 is
		// replaced by WalkNormal in the same frame.
		if (currentTarget == 2 && !enemy_idle)
		{
			gameObject.GetComponent<Animation>().Play("WalkNormal");
			transform.position = Vector3.MoveTowards (transform.position,target2.transform.position,1*Time.deltaTime);
			float dist=Vector3.Distance(this.transform.position,target2.transform.position);
			
			if(dist<1)
			{ 
				transform.LookAt(target1.transform.position);
				currentTarget=1;
			}  
		}
	}
}
