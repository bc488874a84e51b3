/*
 * Turns off screen sleep and keeps this GameObject alive across scene loads.
 */
using UnityEngine;

public class ON : MonoBehaviour
{
	
	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep; 
		DontDestroyOnLoad(gameObject);
	}

}
