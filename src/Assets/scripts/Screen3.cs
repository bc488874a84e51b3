/*
 * Swaps the music from Music_play to Music_intro, then handles two buttons. back_bt fades to
 * Screen2, and ok_bt fades with text and loads the Game scene only when Screen2.mission is 2.
 */
using UnityEngine;

public class Screen3 : MonoBehaviour {
	public AudioClip Butt;
	public ScreenFader screenFader;
	public Camera GUICam;
	private bool back;
	private bool ok;
	
	void Start() {
		GameObject music = GameObject.Find ("Music_play");
		if (music != null) {
				Destroy (music);
		}
		music = GameObject.Find ("Music_intro");
		if (music == null)
		{
			music = (GameObject)Instantiate(Resources.Load("Music_intro", typeof(GameObject)));
			music.transform.position = Vector3.zero;
			music.name = "Music_intro";
		}
	}
	
	void LateUpdate () {
		
		UI.ButtonPick (GUICam, 1);
	}
	
	void Update () {
		UI.ButtonPick (GUICam, 0);
		if (UI.button == "back_bt") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				back = true;
				screenFader.fadeState = ScreenFader.FadeState.In;
			}
		}  else if (UI.button == "ok_bt") {
			if(UI.released ==1 )
			{
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				ok = true;
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		
		if (screenFader.fadeState == ScreenFader.FadeState.InEnd && back) {
			Application.LoadLevel ("Screen2");
		} else if (screenFader.fadeState == ScreenFader.FadeState.InEnd && ok && (Screen2.mission == 2)) {
			Application.LoadLevel("Game");
		}
	}
}
