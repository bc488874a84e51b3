/*
 * Builds the track path from scene objects named point0, point1 and so on. It maps the control's
 * accelerationT onto engine sound volume, pitch and a gauge pointer's rotation.
 */
using UnityEngine;

public class Train : MonoBehaviour
{
	
	public Control control;
	public Vector3[] path;
	public GameObject Pointer;
	private int i; 
	
	void Start ()
	{
		// FindScale counts consecutive point objects into i, which then sizes path. A gap in the
		// numbering ends the path, so point0 to point4 give a length of 5.
		i = 0;
		FindScale ();
		path = new Vector3[i];
		i = 0;
		FindPath ();
	}
	
	void Update () {
		if (control.accelerationT < -2.48f) {
			audio.volume = Mathf.Lerp (audio.volume, 0f, Time.deltaTime * 2);
		} else {
			audio.volume = Mathf.Lerp (audio.volume, 1f, Time.deltaTime * 2);
		}
		// Evaluated left to right in float, so at accelerationT -2.5 pitch is 0.3 and each unit
		// above adds 0.75.
		audio.pitch = 0.3f + (control.accelerationT + 2.5f) * 3 / 4;
		
		Pointer.transform.eulerAngles = new Vector3(0,0,-1 * ((control.accelerationT + 2.5f) * 274 / 4) + 100);
	}
	
	private void FindScale ()
	{
		GameObject gm = GameObject.Find ("point" + i);
		if (gm != null) {
				i++;
				FindScale ();
		} else {
				return;
		}
	}
	
	private void FindPath ()
	{
		GameObject gm = GameObject.Find ("point" + i);
		if (gm != null) {
				path [i] = gm.transform.position;
				i++;
				FindPath ();
		} else {
				return;
		}
	}
	
}
