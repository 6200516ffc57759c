/*
 * Runs a timed intro sequence driven by seconds since Start. Up to 13 s camera1 is active and this
 * object follows it; from 13 to 14 s camera2, with door and start sounds; from 14 to 19 s camera3,
 * with the AudioSource's own clip from 15 s; after 19 s level 1 loads. OnGUI shows text1 from 9 to
 * 11.5 s and text2 from 11.5 to 14 s. Each bool flag lets its sound play once.
 */
using UnityEngine;
using System;

[Serializable]
public class control : MonoBehaviour {

	public float timp;
	
	public GameObject camera1;
	public GameObject camera2;
	public GameObject camera3;
	public GameObject man;
	
	public bool canta=true;
	
	public AudioClip UsaClip;
	public bool cantausa = true;
	
	public AudioClip getin;
	public bool urca=true;
	
	public bool trece =true;
	
	public AudioClip start;
	public bool incepe=true;
	
	public Texture2D text1;
	public Texture2D text2;
	
	void Update () {
		
		timp+= Time.deltaTime;
	
		if(timp<13){
			
			
			// Keeps this object, with its AudioSource, at camera1's position.
			gameObject.transform.position = camera1.transform.position;
			
			if(timp>=8 && urca){
				GetComponent<AudioSource>().PlayOneShot(getin);
				urca=false;
			}
				
			
			camera1.GetComponent<Camera>().enabled = true;
			camera2.GetComponent<Camera>().enabled = false;
			camera3.GetComponent<Camera>().enabled = false;

			
			
		}else{
			if(timp>=13 && timp<14){
				
				
					
				
				camera1.GetComponent<Camera>().enabled = false;
				
				camera2.GetComponent<Camera>().enabled = true;
				camera3.GetComponent<Camera>().enabled = false;

				
				
				// Strictly above 13, so a frame landing exactly on 13 defers the door sound to the
				// next frame.
				if(timp>13){
					if(cantausa){
						gameObject.transform.position = camera2.transform.position;
						
						
						
						// Volume stays at full for the clips played after this one.
						GetComponent<AudioSource>().volume = 1f;
						GetComponent<AudioSource>().PlayOneShot(UsaClip);
						cantausa=false;
					}
				}
	
					if(timp>13.2f && incepe){
						
						GetComponent<AudioSource>().PlayOneShot(start);
						incepe=false;
					}
					
			}else{
				if(timp>=14 && timp<19){
				
					if(timp>=15 && canta){
						// Play starts the AudioSource's assigned clip, unlike the one-shot clips
						// above.
						GetComponent<AudioSource>().Play();
						canta=false;
					}
						
				
					camera1.GetComponent<Camera>().enabled = false;
					camera2.GetComponent<Camera>().enabled = false;
					camera3.GetComponent<Camera>().enabled = true;
						
					
				}else{
					// Nothing happens at exactly 19 s; the level loads on the first frame past it.
					if(timp>19)
						if(trece)
							Application.LoadLevel(1);
					
				}
				
			}
		}
	

		
		}
		void OnGUI(){
			
			
			
		GUI.skin.box.alignment = TextAnchor.MiddleCenter;
			
					
			GUI.backgroundColor = new Color(0, 0, 0, 0);
			
			if(timp>=9 && timp < 11.5f){
				GUI.Box(new Rect(Screen.width*0.5f-Screen.width*0.45f, Screen.height*0.8f, Screen.width*0.9f, Screen.height*0.15f), text1);
			}else{
				if(timp>=11.5f && timp<14){
					GUI.Box(new Rect(Screen.width*0.5f-Screen.width*0.45f, Screen.height*0.8f, Screen.width*0.9f, Screen.height*0.15f), text2);
				}
			}
		}
		
		
		void Start () {
		
		timp=0;
		
		man = GameObject.Find("man");
		
		// Records that the intro has been shown and saves it immediately.
		PlayerPrefs.SetInt("movie", 1);
		PlayerPrefs.Save();
		
	}
}
