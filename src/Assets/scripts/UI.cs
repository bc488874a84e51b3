/*
 * Holds the static pointer state shared by every screen script. ButtonPick mode 0 raycasts from
 * GUICam while the mouse or a touch is down, storing the hit collider's name in button and setting
 * Click. On the next frame with no press, released becomes 1, so callers can act and then reset
 * button and released. Mode 1 only refreshes x and y with the current hit point.
 */
using UnityEngine;

public class UI : MonoBehaviour {

	public static string button;
	public static int Click;
	public static int released;
	void Awake ()
	{
		TouchPad = false;
	}



	public static float x;
	public static float y;
	public static float x1;
	public static float y1;
	public static bool TouchPad;

	public static void ButtonPick(Camera GUICam, int mode){
		if(TouchPad){
			if(mode == 0){
				// Each touch is processed in turn, so with several touches the last one decides
				// the state.
				foreach(Touch touch in Input.touches)
				{
					if(touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled){
						RaycastHit hit;
						Ray ray = GUICam.ScreenPointToRay(new Vector3(touch.position.x, touch.position.y,-100));
						Physics.Raycast(ray, out hit);
						if (hit.collider != null)
						{
							x = hit.point.x;
							y = hit.point.y;
							x1 = hit.collider.transform.position.x;
							y1 = hit.collider.transform.position.y;
							button = hit.collider.name;
							if(Click == 0){
								Click=1;
							}
						}
					}else{
						if(Click == 1){
							released = 1;
							Click = 0;
						}else{
							button = null;
							released = 0;
						}
					}
					
				}
			}
		}else {
		if(mode == 0){
			//----------------------------------Одинарный клик
			if(Input.GetMouseButton(0)){
				RaycastHit hit;
				Ray ray = GUICam.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y,-100));
				Physics.Raycast(ray, out hit);
				if (hit.collider != null)
				{
					x = hit.point.x;
					y = hit.point.y;
					x1 = hit.collider.transform.position.x;
					y1 = hit.collider.transform.position.y;
					button = hit.collider.name;
					if(Click == 0){
						Click=1;
					}
				}
			}else{
				// Pressing over ArrowR sets button and Click. On release, released is 1 for that
				// frame, and if nobody consumes it, both are cleared a frame later.
				if(Click == 1){
					released = 1;
					Click = 0;
				}else{
					button = null;
					released = 0;
				}
			}
			
		}else{
			//----------------------------------Перемещение
			RaycastHit hit;
			Ray ray = GUICam.ScreenPointToRay(new Vector3(Input.mousePosition.x, Input.mousePosition.y,-100));
			Physics.Raycast(ray, out hit);
			x = hit.point.x;
			y = hit.point.y;
			
			
		}
		}
	}
}
