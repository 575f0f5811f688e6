/*
 * Turret-style shooter: each frame it measures the distance to Target, and when the 0.25 second
 * timer has run out and Target is within 21 units, it turns toward Target and spawns a bullet and
 * a muzzle flash.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Representation;
using RAIN.Animation;
using RAIN.Navigation;
using RAIN.Examples;

public class bulletMuzzel : MonoBehaviour {

	public float myTimer;
	public GameObject bullet;
	public GameObject muzzelFlash;
	public Transform move;
	public bool bulletMove;
	public float distance;
	public Transform Target;

	void Start () 
	{
		myTimer = .25f;
		bulletMove = true;
		distance = 0;

	}
	
	void Update ()
	{

		distance = Vector3.Distance(transform.position,Target.position);
		Debug.Log ("distance");
		myTimer -= Time.deltaTime;
		
		// The timer keeps falling below zero while Target is out of range, so a shot fires on the
		// first frame Target comes within 21 units.
		if(myTimer <= 0 && distance <= 21)
		{
			transform.LookAt (Target.position);
			Instantiate(bullet, transform.position, transform.rotation);
			Instantiate(muzzelFlash,transform.position,transform.rotation);
			myTimer = .25f;
		}
	}
}
