/*
 * Shows a vertical strip map of nearby stations and measures the distance the player travels.
 * Station names and kilometre marks are parsed from kmData at Start, with one icon per station.
 * Each frame, icons within radius of currKM are placed above or below the train marker by
 * distance, and the rest are hidden. AddKMST is called on each station exit. With saveData, it
 * records each station's km and writes them to a text file in the format kmData reads.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;

public class MapStation : MonoBehaviour {
	[System.Serializable]
	public class Station {
		public string name;
		public Transform t;
		public float km;
		private Vector3 vHide;
		public Station(float kmIn, string n, Transform tIn) {
			km = kmIn;
			name = n;
			t = tIn;
			vHide = new Vector3 (50, 0, 0);
		}
		/// <summary>
		/// Moves the icon to local x 50, off the strip.
		/// </summary>
		public void HideIcon() {
			t.localPosition = vHide;
		}
	}

	public string kmData;
	public Transform trPlayer;
	public List<StationKM> listKM = new List<StationKM>();
	public GameObject prefPointStation;
	public SpriteRenderer lineSpr;
	public SpriteRenderer trainSpr;
	public float radius = 100;
	public Station[] stations;

	private Vector3 vPosIcon;
	private Vector3 vPosPlayer;
	private float dist = 0;
	private bool invert;
	private Vector3 vPosTemp;

	//SaveData
	public float currKM = 0;
	public int station = 0;
	public int targetStations = 10;
	private bool activ = false;
	public bool saveData;
	public Vector3 vStartPlayer;

	void Start () {
		vPosTemp = trPlayer.position;
		// Records look like index|name|km separated by '*'. The trailing part AddKMST writes after
		// '-' holds no '|', so the filter drops it.
		string[] datakm = Array.FindAll (kmData.Split ('*'), d => d.Contains ("|"));
		stations = new Station[datakm.Length];
		Vector3 pos = Vector3.zero;
		Quaternion rot = Quaternion.identity;
		for (int i = 0; i < datakm.Length; i++) {
			string[] val = datakm[i].Split('|');
			GameObject icon = Instantiate(prefPointStation, pos, rot) as GameObject;
			icon.transform.parent = transform;
			icon.GetComponent<IconStation>().SetName(val[1]);
			stations[i] = new Station(Convert.ToSingle(val[2]),val[1], icon.transform);
		}
	}

	void Update () {
		if (!Control.Station) {
			lineSpr.enabled = true;
			trainSpr.enabled = true;
			vPosPlayer = trPlayer.position;
			for (int i = 0; i < stations.Length; i++) {
				Station st = stations[i];
				// Only stations strictly within radius are shown; a station exactly at currKM
				// matches neither side and is hidden.
				if(st.km > currKM && st.km-currKM < radius || st.km < currKM && currKM-st.km < radius){
					float dist;
					if(st.km > currKM){
						// With radius 100 and currKM 100, a station at 150 gives y 0.5 and one at
						// 50 gives y -0.5.
						dist = (st.km-currKM)/radius;
						vPosIcon.y = dist;
					}else{
						dist = (currKM-st.km)/radius;
						vPosIcon.y = -dist;
					}
					st.t.localPosition = vPosIcon;
				}else{
					st.HideIcon();
				}
			}
		}else{
			lineSpr.enabled = false;
			trainSpr.enabled = false;
			for (int i = 0; i < stations.Length; i++) {
				Station st = stations[i];
				st.HideIcon();
			}
		}
		CountKM ();
	}

	private void CountKM() {
			// Distance builds up only after the first AddKMST. vPosTemp is not refreshed before
			// then, so the first step adds the straight line from the Start position.
			if (activ) {
				currKM += Vector3.Distance (trPlayer.position, vPosTemp);
				vPosTemp = trPlayer.position;
			}
	}

	public void AddKMST(string n) {
		if (saveData) {
			if(!activ){
				vStartPlayer = trPlayer.localPosition;
			}
			activ = true;
			StationKM st = new StationKM();
			st.km = currKM;
			st.st = station;
			st.nameStation = n;
			listKM.Add(st);
			station++;
			// After targetStations records, the list is written to the scene name plus .txt and
			// all counters reset.
			if(station == targetStations){
				string writeData = string.Empty;
				for(int i=0; i<listKM.Count; i++){
					writeData += listKM[i].st.ToString()+"|"+listKM[i].nameStation+"|"+listKM[i].km.ToString()+"*";
				}
				writeData += "-"+vStartPlayer.ToString ("F7");
				File.WriteAllText(Application.loadedLevelName+".txt", writeData);
				listKM.Clear ();
				station = 0;
				currKM = 0;
			}
		} else {
			activ = true;
			station++;
			// Without saving, reaching the target restarts counting at station 1 with currKM 0.
			if (station == targetStations) {
				currKM = 0;
				station = 1;
			}
		}
	}

	[System.Serializable]
	public class StationKM{
		public int st;
		public string nameStation;
		public float km;
	}

	/// <summary>
	/// trainCar calls Forw and Back when the train passes the map markers.
	/// </summary>
	public void Forw() {
		invert = false;
	}

	public void Back() {
		invert = true;
	}
}
