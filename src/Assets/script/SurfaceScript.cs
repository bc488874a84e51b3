/*
 * Gives this object its own surface material, chosen by the parent marker's materialType, with
 * alpha from surfaceOpacity.
 */
using UnityEngine;

public class SurfaceScript : MonoBehaviour
{
	void Start ()
	{
		Material i_material;
		
		if(transform.parent.GetComponent<MarkerScript>().objectScript.materialType == 0)
		{
			// Instantiate copies the loaded asset, so the alpha change stays off the shared
			// resource.
			i_material = (Material)Instantiate(Resources.Load("surfaceMaterial",typeof(Material)));
		}
		else
		{
			i_material = (Material)Instantiate(Resources.Load("surfaceAlphaMaterial",typeof(Material)));
		}
		
		Color i_color = i_material.color;
		i_color.a = transform.parent.GetComponent<MarkerScript>().objectScript.surfaceOpacity;
		i_material.color = i_color;
		
		gameObject.renderer.sharedMaterial = i_material;
	}
}
