/*
 * Collects each AI under this object and activates or deactivates them together; unless
 * firstStation is set, Awake deactivates them.
 */
using UnityEngine;

public class PeopleSpawn : MonoBehaviour {
	
	public AI[] peopleScr;
	private Transform camTr;
	public bool firstStation;

	void Awake () {
		camTr = Camera.main.transform;
		peopleScr = GetComponentsInChildren<AI>();
		if (!firstStation) {
			Off();
		}
	}
	public void On() {
		for (int i = 0; i < peopleScr.Length; i++) {
			peopleScr[i].Activate();
		}
	}
	public void Off() {
		for (int i = 0; i < peopleScr.Length; i++) {
			peopleScr[i].DeActivate();
		}
	}
}
