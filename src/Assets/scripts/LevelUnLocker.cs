/*
 * After a level is finished, LevelUnLock copies the next level's entry from the text asset into
 * the saved LS string, where the level-select screen compares it. It then starts a frame counter
 * that returns to Screen2.
 */
using UnityEngine;
using System.Collections;

public class LevelUnLocker : MonoBehaviour {

	public TextAsset tA;
	private string loadLevelNext = string.Empty;
	private int timer;
	private bool startTimer;

	public void LevelUnLock() {
		string level = Application.loadedLevelName;
		string data = PlayerPrefs.GetString("LS");
		string[] dataArr = data.Split('|');
		string[] dataArrNew = tA.text.Split('|');
		// Finishing GameN copies entry N, which is the following level's slot; Game6 copies
		// nothing. LS must hold enough entries for that index.
		if(level == "Game1"){
			dataArr[1] = dataArrNew[1];
			loadLevelNext = "Game2";
		}
		if(level == "Game2"){
			dataArr[2] = dataArrNew[2];
			loadLevelNext = "Game3";
		}
		if(level == "Game3"){
			dataArr[3] = dataArrNew[3];
			loadLevelNext = "Game4";
		}
		if(level == "Game4"){
			dataArr[4] = dataArrNew[4];
			loadLevelNext = "Screen2";
		}
		if(level == "Game5"){
			dataArr[5] = dataArrNew[5];
			loadLevelNext = "Screen2";
		}
		if(level == "Game6"){
			loadLevelNext = "Screen2";
		}
		data = string.Empty;
		for(int i=0; i<dataArr.Length-1; i++){
			data += dataArr[i]+"|";
		}
		PlayerPrefs.SetString("LS",data);

		startTimer = true;
	}

	IEnumerator NextLevel() {
		// WaitForSeconds uses scaled time, so with timeScale 0 this wait does not advance.
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("Screen2");
	}

	void Update() {
		if (startTimer) {
				timer++;
		}
		// Counts frames, not seconds, so it advances even at timeScale 0; 120 frames is two
		// seconds at 60 fps.
		if (timer >= 120) {
			Time.timeScale = 1;
			Application.LoadLevel ("Screen2");
		}

	}
}
