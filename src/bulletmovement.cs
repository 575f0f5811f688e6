/*
 * Moves a bullet forward at step units per second, and the bullet is destroyed three seconds
 * later.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Representation;
using RAIN.Animation;
using RAIN.Navigation;
using RAIN.Examples;

public class bulletmovement : MonoBehaviour {

	public int step;
	

	void Start () {

		step = 100;
		Time.timeScale = 1;
	}
	
	void Update ()
	{
		Destroy(gameObject,3);
		transform.Translate(Vector3.forward *step*Time.deltaTime);

	}
}
