/*
 * Stretches this object's GUITexture inset to the full screen width and 92% of the screen height
 * at start.
 */
using UnityEngine;
using System;

[Serializable]
public class FullScreenTexture : MonoBehaviour {
	
	void Start () {
		
		
		int width = Screen.width;

		// Rect is a struct, so the copy is edited and assigned back.
		Rect guiRect = GetComponent<GUITexture>().pixelInset;
		guiRect.width = width;
		
		GetComponent<GUITexture>().pixelInset = guiRect;
		
		
		int height = Screen.height;

		guiRect = GetComponent<GUITexture>().pixelInset;
		guiRect.height = height*0.92f;
		
		GetComponent<GUITexture>().pixelInset = guiRect;
		
	}
}
