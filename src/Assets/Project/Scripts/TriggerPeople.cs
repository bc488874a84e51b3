/*
 * Any trigger entry switches the linked PeopleSpawn on or off, depending on the on flag.
 */
using UnityEngine;

public class TriggerPeople : MonoBehaviour {
	public PeopleSpawn pS;
	public bool on = true;
	
	void OnTriggerEnter() {
		if (on) {
			pS.On();
		} else {
			pS.Off();
		}
	}
}
