/*
 * Holds a start flag, two GameObject references and an index, with no behaviour of its own.
 */
using UnityEngine;

public class PointEdit : MonoBehaviour {
	
	public bool start;
	public GameObject point, pointParent;
	public int currIndex;

}
