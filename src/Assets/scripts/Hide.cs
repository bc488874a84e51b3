/*
 * Turns this object's renderer off whenever the object named PLAYER is more than 100 units away,
 * and back on when it is closer.
 */
using UnityEngine;

public class Hide : MonoBehaviour
{
	GameObject player;
	float distanceMin;
	void Start ()
	{
		player = GameObject.Find ("PLAYER");
		distanceMin = 100f;
	}

	void Update () { 
		float myDistance = Vector3.Distance (player.transform.position, transform.position); 
		if (myDistance > distanceMin) {
			renderer.enabled= false;
		}else{
			renderer.enabled= true;
		}
	}
}
