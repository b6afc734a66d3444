/*
 * Drives the Animator's "pole" bool from trigger contact: it is set true when an object tagged
 * "Player" enters and false when it leaves.
 */
using UnityEngine;

public class pole_Activate : MonoBehaviour {
	
	private Animator animator;
	// Use this for initialization
	void Awake () {
		animator = GetComponent<Animator> ();
	}
	
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "Player"){ 
			animator.SetBool ("pole", true);
			
		}
	}
	void OnTriggerExit(Collider other){
		
		if (other.gameObject.tag == "Player") {
			animator.SetBool ("pole", false);
			
		}
	}
	
}
