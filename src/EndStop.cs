using UnityEngine;

/// <summary>
/// Carries no logic: both callbacks are empty.
/// </summary>
public class EndStop : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
