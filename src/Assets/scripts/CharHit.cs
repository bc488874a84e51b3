using UnityEngine;

public class CharHit : MonoBehaviour {
	Vector3 reP;
	Vector3 reR;
	public Respawn res;
	public AI ai;
	// Use this for initialization
	void Start () {
		reP=transform.position;
		reR=transform.eulerAngles;
		ai = GetComponent<AI>();
		
	}
	
	void OnTriggerEnter (Collider other){
		if(other.name==ai.exitObj.name) {
			Control.AddScore(10);
			GameObject gmO=(GameObject)Instantiate(Resources.Load("Respavn", typeof(GameObject)));
			gmO.transform.position=new Vector3(transform.position.x, transform.position.y, transform.position.z);
			gmO.transform.eulerAngles=new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, transform.eulerAngles.z);
			res=gmO.GetComponent<Respawn>();
			res.reP=reP;
			res.reR=reR;
			res.objname=name;
			res.tempExitObj=ai.exitObj.transform;
			Destroy(gameObject);
		}
	}
}
