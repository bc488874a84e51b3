/*
 * Finds the object named PLAYER at Start and measures its distance from this object every frame
 * against a 150-unit threshold. The four man references are Inspector fields.
 */
using UnityEngine;

public class Hide1 : MonoBehaviour
{
	public GameObject man1;
	public GameObject man2;
	public GameObject man3;
	public GameObject man4;

	float distanceMin;
	GameObject target;	
	void Start ()
	{
		distanceMin = 150f;
		target = GameObject.Find ("PLAYER");
	}
	
	void Update () {
		float myDistance = Vector3.Distance (target.transform.position, transform.position);
		if (myDistance > distanceMin) {
		}
	}
}
