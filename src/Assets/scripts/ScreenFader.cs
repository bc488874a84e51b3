/*
 * Fades a white overlay, and optionally a text object, using fadeBalance as alpha. In raises
 * fadeBalance by fadeSpeed per second until it passes 1 + fromInDelay, then the state becomes
 * InEnd. Out lowers it until it passes -fromOutDelay, then the state becomes OutEnd. The span
 * beyond 1 and below 0 only delays those end states: fadeSpeed 2 and fromInDelay 0.5 signal InEnd
 * 0.25 s after alpha reaches 1.
 */
using UnityEngine;

public class ScreenFader : MonoBehaviour {
	
	public enum FadeState {In,Out,Stop,InEnd,OutEnd,Pausa}
	
	[HideInInspector]
	public float fadeBalance = 0;
	public FadeState fadeState;
	public float fadeSpeed;
	public float fromInDelay;
	public float fromOutDelay;
	private Color fadeColor = Color.white;
	public GameObject text;
	public bool textOn;
	
	void Awake() {
		renderer.enabled = true;
		if(null != text && textOn){
			text.renderer.enabled = true;
		}
		fadeBalance = 1 + fromInDelay;
	}
	
	void Update() {
		// The end check runs before the switch, so the end state is set on the frame after the
		// overshoot.
		if (fadeBalance > 1 + fromInDelay) {
			fadeBalance = 1 + fromInDelay;
			fadeState = FadeState.InEnd;}
		if (fadeBalance < -fromOutDelay) {
			fadeBalance =-fromOutDelay;
			fadeState = FadeState.OutEnd;}
		switch (fadeState) {
		case FadeState.In:
			fadeBalance += Time.deltaTime*fadeSpeed;
			break;
		case FadeState.Out:
			fadeBalance -= Time.deltaTime*fadeSpeed;
			break;
		case FadeState.Stop:
			break;
		case FadeState.InEnd:
			fadeBalance = 1 + fromInDelay;
			break;
		case FadeState.OutEnd:
			fadeBalance = -fromOutDelay;
			break;
		case FadeState.Pausa:
			fadeBalance = 0.5f;
			break;
		}
		// Exact comparison; OutEnd with fromOutDelay 0 lands exactly on 0 and turns the renderers
		// off.
		if (fadeBalance == 0) {
			renderer.enabled = false;
			if(null != text && textOn){
				text.renderer.enabled = false;
			}
		}else{
			if(!renderer.enabled){
				renderer.enabled = true;
				if(null != text && textOn){
					text.renderer.enabled = true;
				}
			}
			fadeColor.a = fadeBalance;
			renderer.material.color = fadeColor;
			if(null != text && textOn){
				text.renderer.material.color = fadeColor;
			}
		}
	}
}
