using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		
		// Spins about the world-up axis at 10 degrees per second.
		transform.Rotate(Vector3.up * Time.deltaTime * 10 );
	
	}
}
