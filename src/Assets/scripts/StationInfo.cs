/*
 * Returns nameStation, followed by a newline and nameSt2 when nameSt2 is not empty, giving a
 * two-line label.
 */
using UnityEngine;

public class StationInfo : MonoBehaviour {
	public string nameStation, nameSt2;

	public string GetName () {
		if (nameSt2 != string.Empty) {
			return nameStation+"\n"+nameSt2;
		} else {
			return nameStation;
		}
	}
}
