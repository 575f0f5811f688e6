using UnityEngine;

public class spawn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Loads the prefab from Resources at the path _prefabs/Marine; if it is missing, the cast
		// yields null and Instantiate fails.
		Instantiate (Resources.Load("_prefabs/Marine",typeof(GameObject)) as GameObject, transform.position, transform.rotation);

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
