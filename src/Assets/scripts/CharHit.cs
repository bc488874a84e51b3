/*
 * When this character reaches its AI exit, it adds 10 points and swaps itself for a Respavn
 * prefab. The prefab carries the character's start pose, name and exit.
 */
using UnityEngine;

public class CharHit : MonoBehaviour {
	Vector3 reP;
	Vector3 reR;
	public Respawn res;
	public AI ai;
	// Use this for initialization
	void Start () {
		// The pose is captured in Start so Respawn can restore it after this object is destroyed.
		reP=transform.position;
		reR=transform.eulerAngles;
		ai = GetComponent<AI>();
		
	}
	
	void OnTriggerEnter (Collider other){
		if(other.name==ai.exitObj.name) {
			Control.AddScore(10);
			GameObject respawn=(GameObject)Instantiate(Resources.Load("Respavn", typeof(GameObject)));
			respawn.transform.position=transform.position;
			respawn.transform.eulerAngles=transform.eulerAngles;
			res=respawn.GetComponent<Respawn>();
			res.reP=reP;
			res.reR=reR;
			res.objname=name;
			res.tempExitObj=ai.exitObj.transform;
			Destroy(gameObject);
		}
	}
}
