/*
 * A station trigger. trainStart's collider entering sets Control.Station; trainEnd's clears it and
 * closes the door.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public GameObject trainStart;
	public GameObject trainEnd;
	public bool exit;
	// Use this for initialization
	void Start () {
		exit=false;
	
	}
	
	void OnTriggerEnter(Collider other){
		if(other.name==trainStart.name){
			exit=true;
			Control.Station=true;
		}
		else if(other.name==trainEnd.name){
			exit=false;

			Control.Station=false;
			Control.CloseDoor();
		}
	}
}
