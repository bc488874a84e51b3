/*
 * Once the object named PLAYER is more than 100 units away, loads the prefab named objname from
 * Resources. It places the prefab at reP with rotation reR and gives its AI component tempExitObj
 * as the exit object. Then it destroys itself, so each instance spawns only once.
 */
using UnityEngine;

public class Respawn : MonoBehaviour {
	
	public Vector3 reP;
	public Vector3 reR;
	
	public Transform tempExitObj;
	public string objname;
	float distanceMin;
	GameObject target;
	
	void Start ()
	{
		distanceMin = 100f;
		target = GameObject.Find ("PLAYER");
	}
	
	void Update () { 
		float myDistance = Vector3.Distance (target.transform.position, transform.position); 
		if (myDistance > distanceMin) {
			GameObject man = (GameObject)Instantiate(Resources.Load(objname, typeof(GameObject)));
			man.transform.position = reP;
			man.transform.eulerAngles = reR;
			man.name = objname;
			man.GetComponent<AI>().exitObj = tempExitObj.gameObject;
			Destroy(this.gameObject);
		}
	}
}
