/*
 * Shows the current gear, from 1 to 6, and changes it through on-screen shift buttons, vibrating
 * the device on each upshift. This gear is its own field, separate from EnemyBehaviour's static
 * gear. Update keeps this object at camera1's position.
 */
using UnityEngine;

[System.Serializable]
public class Gears	:	MonoBehaviour{
	public int gear;
	public Texture2D shiftUp, shiftDown;
	public Texture2D red,yellow,green;
	public float timp;
	public AudioClip sound1,sound2, gearshift;
	
	public bool da1=true;
	public bool da2=true;
	public bool da3=true;
	public Font fontul;
	
	public GameObject camera1;
	public void OnGUI () {
		

		
		if(Time.timeScale!=0) {
		
		GUI.depth=0;
		
		GUI.skin.button.alignment=TextAnchor.MiddleCenter;
		GUI.backgroundColor =new Color(0,0,0,0);
		GUI.skin.box.font=fontul;
		GUI.Box(new Rect(Screen.width*0.48f,Screen.height*0.84f,Screen.width*0.05f,Screen.width*0.05f),
		"" +gear);
		
			// Because of the else-if, the upshift button is not drawn in the event where the
			// downshift button returns true.
			if(GUI.Button(new Rect( Screen.width*0.17f,Screen.height*0.45f,Screen.width*0.2f, Screen.width*0.5f),
			shiftDown )){
				
			if(gear>=2)
				gear--;
			}
			
			
			else if(GUI.Button(new Rect( Screen.width*0.635f,Screen.height*0.45f,Screen.width*0.2f, Screen.width*0.5f),
			shiftUp)){
				
				// Only gears up to 5 can rise, which makes 6 the top gear.
				if( gear<=5)
				{
					gear++;
					Handheld.Vibrate();
				
				}
				
			}	
	}
	}
	
	public void Start (){
		
	gear = 1;
	}
	public void Update(){
	transform.position= camera1.transform.position;
	}
}
