/*
 * Moves one car of the train along Train's path at a speed derived from control.accelerationT. The
 * engine car steers toward path point i and drags the visible Train object with it. Other cars
 * trail their target car. Trigger hits advance i and report map markers and station exits to
 * MapStation.
 */
using UnityEngine;

public class trainCar : MonoBehaviour {
	
	public Control control;
	public GameObject target;
	public Train trainScr;
	public bool engine;
	public float distanceMin;
	private int i; 
	public GameObject Train;
	public float smoothRot = 2;
	public float rotCorrector = 1;
	public float trainDistCorrector = 3;
	private Transform myTr;
	public float speedLerpN;
	
	void Start ()
	{
		i = 0;
		myTr = transform;
	}
	
	void Update () {
		speedLerpN = control.accelerationT;
		if (!control.Pause) {
			if (control.accelerationT > -2.48f) {
				if (engine) {
					// i advances in OnTriggerEnter. When it reaches the path length it wraps to 0,
					// and the car keeps its heading for that frame.
					if (i == trainScr.path.Length) {
						i = 0;
					} else {
						transform.LookAt (trainScr.path [i]);
					}
					myTr.position += myTr.forward * 0.15f * (control.accelerationT + 2.5f);
					Train.transform.localPosition = target.transform.localPosition;
					Train.transform.rotation = Quaternion.Slerp (Train.transform.rotation, myTr.rotation, smoothRot * (control.accelerationT + 2.5f));
				} else {
					myTr.rotation = Quaternion.Slerp (myTr.rotation, target.transform.rotation, (control.accelerationT + 2.5f) / smoothRot);
					// Keeps the car trainDistCorrector units behind its target along its own
					// forward axis.
					myTr.position = target.transform.position - myTr.TransformDirection (Vector3.forward * trainDistCorrector);
				}
			}
			
		}
	}
	
	private void OnTriggerEnter (Collider other)
	{
		// Only the next expected point counts, so points hit out of order are ignored.
		if (other.name == "point" + i) {
			i++;
		}
		if(other.name == "MapInvertBack"){
			MapStation m = FindObjectOfType<MapStation>();
			if(m){
				m.Back();
			}
		}
		if(other.name == "MapInvertForw"){
			MapStation m = FindObjectOfType<MapStation>();
			if(m){
				m.Forw();
			}
		}
		if(other.GetComponent<Exit>()){
			MapStation m = FindObjectOfType<MapStation>();
			if(m){
				// The station name comes from a StationInfo two levels above the exit's collider.
				string name = other.transform.parent.parent.GetComponent<StationInfo>().GetName();
				m.AddKMST(name);
			}
		}
	}
}
