/*
 * Keeps this object across scene loads and at start lays its GUITexture out as a full-width strip
 * 8% of the screen height tall.
 */
using UnityEngine;
using System;

[Serializable]
public class status : MonoBehaviour {

    public virtual void Awake() {
        GameObject.DontDestroyOnLoad(this.gameObject);
    }
	void Start () {
		
		
		int width = Screen.width;

		Rect guiRect = GetComponent<GUITexture>().pixelInset;
		guiRect.width = width;
		
		GetComponent<GUITexture>().pixelInset = guiRect;
		
		int height = Screen.height;

		guiRect = GetComponent<GUITexture>().pixelInset;
		guiRect.height = height*0.08f;
		
		GetComponent<GUITexture>().pixelInset = guiRect;
		
		//pos X
		
		int posX = 0;

		guiRect = GetComponent<GUITexture>().pixelInset;
		guiRect.x = posX;
		
		GetComponent<GUITexture>().pixelInset = guiRect;
		
		//pos Y
		
		float posY = Screen.height-Screen.height*0.07f;

		guiRect = GetComponent<GUITexture>().pixelInset;
		guiRect.y = posY;

		GetComponent<GUITexture>().pixelInset = guiRect;
		
	}
}
