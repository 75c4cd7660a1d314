using UnityEngine;


public class velocityMinimizer : MonoBehaviour {
	// Use this for initialization
	void Start (){

	}
	
	// Update is called once per frame
	void Update (){
		rigidbody.velocity = rigidbody.velocity.normalized;
	}

	/// <summary>
	/// Freezes the body for 0.3 seconds; Invoke finds "on" by name.
	/// </summary>
	void off (){
		rigidbody.isKinematic = true;
		Invoke ("on", 0.3f);
	}

	void on(){
		rigidbody.isKinematic = false;
	}
}
