using UnityEngine;

public class DynamicDOF : MonoBehaviour {
	
	//Origin of the raycast, in our case, the camera
	public Transform origin;
	//The object to be set as focal point, in our case, raycast hit point
	public GameObject target;
	
	void Start () { 
	}
	// Update is called once per frame
	void Update () {
		
		//Check if the raycast hits something
		Ray ray = new Ray (origin.position, origin.forward);
		RaycastHit hit = new RaycastHit();
		// Target moves only on a hit, so with nothing ahead it stays at the last hit point. The
		// drawn ray is one unit long.
		if (Physics.Raycast(ray, out hit, Mathf.Infinity)) {
			//Draw the raycast in the scene view
			Debug.DrawRay(origin.position, origin.forward, Color.cyan);
			target.transform.position = hit.point;
		}
		else{
			//If the raycast didn't hit anything
			Debug.DrawRay(origin.position, origin.forward, Color.cyan);
		}
	}
}
