/*
 * Empty component; its Start and Update do nothing.
 */
using UnityEngine;

public class Semafor : MonoBehaviour
{
	void Start ()
    {
	
	}
	
	void Update ()
    {
	
	}
}
