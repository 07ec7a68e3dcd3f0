/*
 * Maps ColorIndex to an RGB vector and writes it to the _CarColor vector property of this
 * renderer's material when ChangeColor is called.
 */
using UnityEngine;

public class ColorChanger : MonoBehaviour {
	
	public int ColorIndex;
	private Vector3 ShaderColor;
	
	public void ChangeColor () {	
		
		// An index outside 0–8 keeps the last vector set, which is zero before any match.
		if(ColorIndex == 0)
		{
		//Renkli
		    ShaderColor = new Vector3 (1f, 1f, 1f);
		}
		
		if(ColorIndex == 1)
		{
		//Kirmizi
		    ShaderColor = new Vector3 (1f, 0f, 0f);
		}
		if(ColorIndex == 2)
		{
		//Yeşil
		    ShaderColor = new Vector3 (0f, 1f, 0f);
		}
		if(ColorIndex == 3)
		{
		//Mavi
		    ShaderColor = new Vector3 (0f, 0f, 1f);
		}
		if(ColorIndex == 4)
		{
		    ShaderColor = new Vector3 (1f, 0.5f, 1f);
		}
		if(ColorIndex == 5)
		{
		    ShaderColor = new Vector3 (0.63f, 0.56f, 0.63f);
		}
		if(ColorIndex == 6)
		{
		//Yeşil
		    ShaderColor = new Vector3 (0.65f, 0.78f, 0.55f);
		}
		if(ColorIndex == 7)
		{
		    ShaderColor = new Vector3 (0.3f, 0.3f, 0.3f);
		}
		if(ColorIndex == 8)
		{
		//Pembe
		    ShaderColor = new Vector3 (1f, 0f, 1f);
		}
				
		// Using material rather than sharedMaterial gives this renderer its own instance, so
		// objects sharing the material keep their tint.
		GetComponent<Renderer>().material.SetVector("_CarColor", ShaderColor);
		}
}
