/*
 * Lays out a paged level-select menu three levels at a time, moving every level sprite off-screen
 * and placing the current page into three fixed slots. Saved status strings come from PlayerPrefs
 * key LS at Start. Each shown level's status is compared with its entry in levelStatusUnLock, and
 * a match removes that slot's lock overlay and enables the sprite's collider so it can be picked.
 * NextLevel and PrevLevel move the page by three and toggle the arrow objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelContainer : MonoBehaviour {
	/// <summary>
	/// Pairs a level's sprite with its saved status; isLock is recomputed each time the level is
	/// shown.
	/// </summary>
	class LevelDraw {
		public Transform sprite;
		public string myStatus;
		public bool isLock = true;
		public void CheckLock(string unLockStatus) {
			if(myStatus == unLockStatus){
				isLock = false;
			}else{
				isLock = true;
			}
		}
	}

	public GameObject arrowR;
	public GameObject arrowL;
	public GameObject[] levelsSprite;
	public SpriteRenderer[] lockSprites;
	public string[] levelStatus;
	public string[] levelStatusUnLock;

	private List<LevelDraw> listLevelDraw = new List<LevelDraw>();
	private Vector3[] posSprites;
	private Vector3 posHide = new Vector3 (-100, 0, 0);
	private int currIndex;

	void Start() {
		GetStatusAll ();
		LevelDrawInit ();
		// The first three level sprites' scene positions become the slot positions, so at least
		// three sprites are required.
		posSprites = new Vector3[3];
		posSprites [0] = levelsSprite [0].transform.position;
		posSprites [1] = levelsSprite [1].transform.position;
		posSprites [2] = levelsSprite [2].transform.position;
		ShowLevels (0);
	}
	/// <summary>
	/// On first run the Inspector values seed LS. Entries end with a trailing '|', so two levels
	/// give "x|y|", which splits into three parts, and the empty last part is skipped.
	/// </summary>
	private void GetStatusAll() {
			string data = PlayerPrefs.GetString ("LS");
			if (null == data || data == string.Empty) {
				for(int i=0; i<levelStatus.Length; i++){
					data += levelStatus[i]+"|";
				}
				PlayerPrefs.SetString("LS",data);
			}
			string[] dataArr = data.Split ('|');
			for(int i=0; i<dataArr.Length-1; i++){
				levelStatus[i] = dataArr[i];
			}
	}
	private void LevelDrawInit() {
		for (int i=0; i<levelsSprite.Length; i++) {
			LevelDraw levelDraw = new LevelDraw();
			levelDraw.sprite = levelsSprite[i].transform;
			levelDraw.myStatus = levelStatus[i];
			listLevelDraw.Add(levelDraw);
		}
	}

	/// <summary>
	/// There is no upper clamp. With 6 levels, going from 0 to 3 gives 3 &gt;= 6-4, so the right
	/// arrow is hidden.
	/// </summary>
	public void NextLevel() {
		currIndex+=3;
		ShowLevels (currIndex);
		if (currIndex > 0) {
				arrowL.SetActive (true);
		}
		if (currIndex >= listLevelDraw.Count-4) {
				arrowR.SetActive (false);
		}
	}
	/// <summary>
	/// Clamps at 0. With 6 levels, back at 0 gives 0 &lt; 2, so the right arrow shows again and the
	/// left one hides.
	/// </summary>
	public void PrevLevel() {
		currIndex-=3;
		if (currIndex < 0) {
			currIndex=0;
		}
		ShowLevels (currIndex);
		if (currIndex == 0) {
			arrowL.SetActive (false);
		}
		if (currIndex < listLevelDraw.Count-4) {
				arrowR.SetActive (true);
		}
	}

	public void ShowLevels(int index) {
		for (int i=0; i<listLevelDraw.Count; i++) {
			// Levels that are not shown also lose their colliders, so a raycast pick cannot hit
			// them.
			listLevelDraw[i].sprite.position = posHide;
			listLevelDraw[i].sprite.collider.enabled = false;
		}
		// Overlays start on, so a slot with no level left to show keeps its lock sprite.
		lockSprites [0].enabled = true;
		lockSprites [1].enabled = true;
		lockSprites [2].enabled = true;
		LevelDraw l1=null;
		LevelDraw l2=null;
		LevelDraw l3=null;
		if (index <= listLevelDraw.Count-1) {
			l1 = listLevelDraw [index];
		}
		if (index+1 <= listLevelDraw.Count-1) {
			l2 = listLevelDraw [index+1];
		}
		if (index+2 <= listLevelDraw.Count-1) {
			l3 = listLevelDraw [index+2];
		}
		if (l1 != null) {
			// A locked level is still placed in its slot, but its collider stays off so it cannot
			// be picked.
			l1.CheckLock (levelStatusUnLock[index]);
			if(!l1.isLock){
				lockSprites [0].enabled = false;
				l1.sprite.collider.enabled = true;
			}
			l1.sprite.position = posSprites [0];
		}
		if (l2 != null) {
			l2.CheckLock (levelStatusUnLock[index+1]);
			if(!l2.isLock){
				lockSprites [1].enabled = false;
				l2.sprite.collider.enabled = true;
			}
			l2.sprite.position = posSprites [1];
		}
		if (l3 != null) {
			l3.CheckLock (levelStatusUnLock[index+2]);
			if(!l3.isLock){
				lockSprites [2].enabled = false;
				l3.sprite.collider.enabled = true;
			}
			l3.sprite.position = posSprites [2];
		}
	}

	public void HideLockSprite() {
		lockSprites [0].enabled = false;
		lockSprites [1].enabled = false;
		lockSprites [2].enabled = false;
	}
}
