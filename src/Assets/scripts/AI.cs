/*
 * Moves a passenger toward its exit object only while it is active and the static Control.Station
 * and Control.Butt_door flags are both true.
 */
using UnityEngine;

public class AI : MonoBehaviour {

	public GameObject exitObj;
	public float speed = 1.5f;
	private bool move = true;

	public void Activate() {
		renderer.enabled = true;
		move = true;
	}

	public void DeActivate() {
		renderer.enabled = false;
		move = false;
	}

	void Update () {
		if (move && Control.Station && Control.Butt_door) {
			transform.position = Vector3.MoveTowards (transform.position, exitObj.transform.position, speed * Time.deltaTime);
		}
	}
}
