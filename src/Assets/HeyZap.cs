using UnityEngine;

public class LANRIDORHeyzap : MonoBehaviour {
	// Aqui voce entra com o seu publisher ID
	public string publisherId = "YOUR_PUBLISHER_ID"; //HERE
	public bool banner=false;
	public bool bannerIsBottom=false;
	
	public bool test;
	private float t;
	
	// Use this for initialization
	void Start () {
		// Starting above the 50-second threshold makes the first Update show an interstitial at
		// once; after that one shows every 50 seconds.
		t = 107f;
		HeyzapAds.start( publisherId, HeyzapAds.FLAG_NO_OPTIONS);	// inicializa o HZSDK
		if ( test == true ) {		// Heyzap Mediation console test
			HeyzapAds.showMediationTestSuite();
		}
		if ( banner == true ) {
			if ( bannerIsBottom == true ) {
				HZBannerAd.show(HZBannerAd.POSITION_BOTTOM);
			}
			else {
				HZBannerAd.show(HZBannerAd.POSITION_TOP);
			}
		}


	}
	
	void Update () {
		t = t + Time.deltaTime;

		if(t > 50f){
			t=0;
			HZInterstitialAd.show("default");
		}
	}
}
