/*
 * Declares a MonoBehaviour whose Start and Update have empty bodies.
 */
using UnityEngine;

public class OptimizerPeople : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
