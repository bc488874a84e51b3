/*
 * Title screen. It makes sure an object named Music_intro exists, creating it from Resources if
 * the scene has none. On a released play_bt click it fades in, then loads Screen2 once the fader
 * reaches InEnd.
 */
using UnityEngine;

public class Screen1 : MonoBehaviour {
	public AudioClip Butt;
	public ScreenFader screenFader;
	public Camera GUICam;
	private bool play;

	void Start() {
		GameObject music = GameObject.Find ("Music_intro");
		if (music == null)
		{
			music = (GameObject)Instantiate(Resources.Load("Music_intro", typeof(GameObject)));
			music.transform.position = Vector3.zero;
			// The name lets later Find calls detect this copy, so it is not created twice.
			music.name = "Music_intro";
		}
	}

	void LateUpdate () {
	
		UI.ButtonPick (GUICam, 1);
	}

	void Update () {
		UI.ButtonPick (GUICam, 0);
		if (UI.button == "play_bt") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;	
				play = true;
				screenFader.fadeState = ScreenFader.FadeState.In;
			}
		}
		if (screenFader.fadeState == ScreenFader.FadeState.InEnd && play) {
			Application.LoadLevel("Screen2");
		}
	}
}
