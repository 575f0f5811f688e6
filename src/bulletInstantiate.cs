/*
 * Fires an AI soldier's shots: while the agent's RAIN working memory holds Shoot as true, a
 * countdown runs each frame and, every 0.25 seconds, a bullet and a muzzle flash are spawned at
 * this transform.
 */
using UnityEngine;
using RAIN.Core;
using RAIN.Action;
using RAIN.Representation;
using RAIN.Animation;
using RAIN.Navigation;
using RAIN.Examples;

public class bulletInstantiate : MonoBehaviour {

	public float myTimer;
	public GameObject bullet;
	public GameObject muzzelFlash;
	public Transform move;
	public bool bulletMove;

	
	private AIRig agent;


	void Start () {

		// Searched from the root down, so this script can sit on a child object such as the gun.
		agent = transform.root.GetComponentInChildren<AIRig>();
		myTimer = .25f;
		bulletMove = true;
	}
	
	void Update (){

			if (agent.AI.WorkingMemory.GetItem<bool>("Shoot") == true)
			{
				myTimer -= Time.deltaTime;
				
				if(myTimer <= 0)
				{
					
					Instantiate(bullet, transform.position, transform.rotation);
					Instantiate(muzzelFlash,transform.position,transform.rotation);
					// The timer is not reset when Shoot turns false, so firing resumes once the
					// leftover time runs out.
					myTimer = .25f;
				
				}

			}
	}
}
