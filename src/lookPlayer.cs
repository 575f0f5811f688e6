/*
 * Turns this object every frame so that its forward axis points at target1's position.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Representation;
using RAIN.Animation;
using RAIN.Navigation;
using RAIN.Examples;

public class lookPlayer : MonoBehaviour {


	public Transform target1;

	void Start () 
	{


	}
	
	void Update ()
	{

		transform.LookAt (target1.position);
	
	}
		



}
