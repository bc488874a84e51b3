/*
 * Animates a press on the object whose name matches UI.button. While the button is held, the
 * object shrinks from scaleNorm. After release it grows back, stepped by a three-value state
 * field.
 */
using UnityEngine;

public class Button : MonoBehaviour
{
	int state=0;
	float lastScale=1f;
	float t;
	public float scaleNorm=1f;
	public float scaleMin=0.85f;
	
	void Update()
	{
		int pressed=0;
		if(name==UI.button){
			if(state==0)
				state=2;
			pressed=1;
		}

		if(state==2)
		{
			t+=20*Time.deltaTime;
			// Scale falls as |sin t| rises. Once it starts rising again (t past about π/2, roughly
			// 0.08 s at 20 per second), the low point is passed, so it snaps to scaleMin and state
			// becomes 1.
			float scale=Mathf.Abs(Mathf.Sin(t))*-0.15f+scaleNorm;
			
			if(scale>lastScale)
			{
				transform.localScale=new Vector3(scaleMin,scaleMin,1);
				t=0;
				state=1;
			}
			else
			{
				transform.localScale=new Vector3(scale,scale,1);
				lastScale=scale;
			}
		}
		else if(state==1 && pressed!=1)
		{
			t+=20*Time.deltaTime;
			float scale=Mathf.Abs(Mathf.Cos(t))*-0.15f+scaleNorm;
			
			if(scale<lastScale)
			{
				transform.localScale=new Vector3(scaleNorm,scaleNorm,scaleNorm);
				t=0;
				state=0;
				lastScale=1;
			}
			else
			{
				transform.localScale=new Vector3(scale,scale,1);
				lastScale=scale;
			}
		}
	}
}
