/*
 * Spawns prefabSoldier at this transform on a schedule: the first after 45 seconds, then one every
 * 13 seconds, stopping after the seventh. It spawns only while the Inspector flag no is true.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Representation;
using RAIN.Animation;
using RAIN.Navigation;
using RAIN.Examples;

public class soldierInstantiate : MonoBehaviour 
{

	public Rigidbody prefabSoldier;

	private Rigidbody clone;

	public Transform target;
	public int step = 1;

	public float distance ;

	public bool zombieisdead = true;
	public int counter;

	public bool no;
	public float myTimer;



	// Use this for initialization
	void Start () {
		
		counter = 0;
		myTimer = 45;

	}
	
	// Update is called once per frame
	void Update () {
		
		if(myTimer > 0)
			myTimer -= Time.deltaTime;
		if (myTimer <= 0 && no == true)
		{
			
			
			clone = Instantiate (prefabSoldier,transform.position,transform.rotation) as Rigidbody;
			myTimer = 13;

			counter ++;

			// counter reaches 7 on the seventh spawn, so at most seven are made, at 45, 58, 71 and
			// so on up to 123 seconds.
			if(counter == 7)
			{
				no = false;
			}
			
			
		}
		
	
		
		
}
}
