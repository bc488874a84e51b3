using UnityEngine;

public class Button : MonoBehaviour
{
	int state=0;
	float angle=1f;
	float t;
	public float scaleNorm=1f;
	public float scaleMin=0.85f;
	
	void Update()
	{
		int btn=0;
		if(name==UI.button){
			if(state==0)
				state=2;
			btn=1;
		}

		if(state==2)
		{
			t+=20*Time.deltaTime;
			float ang_norm=Mathf.Abs(Mathf.Sin(t))*-0.15f+scaleNorm;
			
			if(ang_norm>angle)
			{
				transform.localScale=new Vector3(scaleMin,scaleMin,1);
				t=0;
				state=1;
			}
			else
			{
				transform.localScale=new Vector3(ang_norm,ang_norm,1);
				angle=ang_norm;
			}
		}
		else if(state==1 && btn!=1)
		{
			t+=20*Time.deltaTime;
			float ang_norm=Mathf.Abs(Mathf.Cos(t))*-0.15f+scaleNorm;
			
			if(ang_norm<angle)
			{
				transform.localScale=new Vector3(scaleNorm,scaleNorm,scaleNorm);
				t=0;
				state=0;
				angle=1;
			}
			else
			{
				transform.localScale=new Vector3(ang_norm,ang_norm,1);
				angle=ang_norm;
			}
		}
	}
}
