/*
 * Shows a station name by writing it into the linked TextMesh.
 */
using UnityEngine;

public class IconStation : MonoBehaviour
{
	public TextMesh text;

	public void SetName(string n){
		
		text.text = n;	
	}
}
