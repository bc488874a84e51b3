/*
 * Drives the level-select screen. UI.ButtonPick reports the collider name under a click, and each
 * handler acts only when UI.released is 1. Arrow buttons page LevelContainer, and level buttons
 * store their number in mission and start the screen fade. Once the fader reports InEnd, the scene
 * for that mission is loaded.
 */
using UnityEngine;

public class Screen2 : MonoBehaviour {
	public AudioClip Butt;
	public ScreenFader screenFader;
	public Camera GUICam;
	private LevelContainer levelContainer;

	/// <summary>
	/// Static, so the chosen mission survives scene loads and Screen3 can read it.
	/// </summary>
	public static int mission = 0;

	void Start() {
		levelContainer = FindObjectOfType<LevelContainer> ();
	}

	/// <summary>
	/// Mode 1 only refreshes the pointer hit position, after Update has handled press and release
	/// with mode 0.
	/// </summary>
	void LateUpdate () {
	
		UI.ButtonPick (GUICam, 1);
	}

	void Update () {
		UI.ButtonPick (GUICam, 0);
		if (UI.button == "MoreGames") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				// Clearing button and released consumes the release, so each click triggers its
				// action once.
				UI.button = null;
				UI.released = 0;	
				Application.OpenURL("market://search?q=pub:Sample+Studio");
			}
		}
		if (UI.button == "ArrowR") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				levelContainer.NextLevel ();
				UI.button = null;
				UI.released = 0;	
			}
		}
		if (UI.button == "ArrowL") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				levelContainer.PrevLevel ();
				UI.button = null;
				UI.released = 0;	
			}
		}
		if (UI.button == "Level1") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				// Loading waits until the fade in has finished; the value is checked further down.
				mission = 1;
				levelContainer.HideLockSprite();
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		if (UI.button == "Level2") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				mission = 2;
				levelContainer.HideLockSprite();
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		if (UI.button == "Level3") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				mission = 3;
				levelContainer.HideLockSprite();
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		if (UI.button == "Level4") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				mission = 4;
				levelContainer.HideLockSprite();
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		if (UI.button == "Level5") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				mission = 5;
				levelContainer.HideLockSprite();
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		if (UI.button == "Level6") {
			if(UI.released == 1){
				audio.PlayOneShot(Butt);
				UI.button = null;
				UI.released = 0;
				mission = 6;
				levelContainer.HideLockSprite();
				screenFader.fadeState = ScreenFader.FadeState.In;
				screenFader.textOn = true;
			}
		}
		// mission 0 means nothing was chosen, so a fade reaching InEnd on its own loads nothing;
		// mission 3 loads Game3.
		if (screenFader.fadeState == ScreenFader.FadeState.InEnd && mission != 0) {
				if (mission == 1) {
					Application.LoadLevel ("Game1");
				}
				if (mission == 2) {
					Application.LoadLevel ("Game2");
				}
				if (mission == 3) {
					Application.LoadLevel ("Game3");
				}
				if (mission == 4) {
					Application.LoadLevel ("Game4");
				}
				if (mission == 5) {
					Application.LoadLevel ("Game5");
				}
				if (mission == 6) {
					Application.LoadLevel ("Game6");
				}
		}
	}

}
