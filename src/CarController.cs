/*
 * Drives the player's car along a straight track at a speed tied to the current gear, and draws a
 * speed readout, a rotating needle and shift prompts. Start reads the chosen car name from
 * PlayerPrefs, finds that car and its four wheel objects, and parents the main camera to it. Each
 * Update moves the camera, syncs the gear with the Gears component on "Gars", lets space and b
 * shift, raises speed toward the gear's cap, then moves the car and spins the wheels. OnGUI draws
 * from the same static gear and speed, which other scripts also reset.
 */
using UnityEngine;
using System;

[Serializable]
public class CarController : MonoBehaviour {
	
	
	public string CarName;
	public GameObject masina;
	
	public GameObject CameraObject;
	
	[NonSerialized]
	public static int gear=1;
	
	[NonSerialized]
	public static float sped;



	
	public GameObject roataFata;
	public GameObject roataSpate;
	public GameObject roataFata2;
	public GameObject roataSpate2;
	
	
	public Texture2D icon;
	/// <summary>
	/// Set at the end of OnGUI, so each drawing uses the angle from the previous OnGUI call.
	/// </summary>
	private float rotAngle;
	private Vector2 pivotPoint;
	
	public bool rot=true;
	
	public GameObject dusman;
	public float DistanceToEnemy;
	
	/// <summary>
	/// Camera offset along z from the car; it also sets the sideways distance through the x formula
	/// in Update.
	/// </summary>
	public float camPos=20;
	
	void Update(){
		
		// Per-frame step, not scaled by deltaTime, so going from 20 to -15 takes about 1167
		// frames.
		if(camPos>-15)
		camPos-=0.03f;
		
		// Looked up every frame; an object tagged "bruno" must exist or the distance line below
		// throws.
		dusman = GameObject.FindGameObjectWithTag("bruno");
		
		CameraObject.transform.LookAt(new Vector3(masina.transform.position.x-2.5f, masina.transform.position.y+0.5f, masina.transform.position.z));
		// Height is pinned to 5 after LookAt, so the aim is computed from the previous height.
		CameraObject.transform.position = new Vector3(CameraObject.transform.position.x, 5, CameraObject.transform.position.z);
		
		DistanceToEnemy = dusman.transform.position.z - masina.transform.position.z;
		DistanceToEnemy = Mathf.Clamp(DistanceToEnemy, -5, 10);
		
		CameraObject.transform.position = new Vector3(CameraObject.transform.position.x, CameraObject.transform.position.y, masina.transform.position.z+camPos);
		// Sideways offset is 40 minus the z distance, e.g. camPos 20 gives 20 and camPos 0 gives
		// 40.
		CameraObject.transform.position = new Vector3(masina.transform.position.x+40-Mathf.Abs(camPos), CameraObject.transform.position.y, CameraObject.transform.position.z);

		
		
		// Read first so changes made on the Gears component are picked up, then written back after
		// the key check.
		gear = GameObject.Find("Gars").GetComponent<Gears>().gear;
			
		if(Input.GetKeyDown("space")){
			// Shifting up is allowed while gear is 6 or less, so the highest gear reached is 7.
			if(gear<=6)
			gear++;
		}else{
			if(Input.GetKeyDown("b")){
				if(gear>1)
					gear--;
			}
		}
		GameObject.Find("Gars").GetComponent<Gears>().gear = gear;
		
		// Pitch rises with speed relative to gear, e.g. speed 8 in gear 1 gives 8.1/1.1/6.5, about
		// 1.13; shifting up drops it.
		masina.GetComponent<AudioSource>().pitch = (sped+0.1f)/(gear+0.1f)/6.5f;
		
		// After a downshift the speed is above the new cap and snaps straight down to gear*8.
		if(sped>=gear*8){
			sped=gear*8;
		}else{
			if(sped<gear*8){
				// Added per frame and smaller in higher gears: gear 1 adds 0.3*0.4 = 0.12, gear 2
				// adds 0.15*0.5 = 0.075; an overshoot is clamped next frame.
				sped+=0.3f/gear*(0.3f+gear/10f);
			}
		}
	
		float a;
		
		a = sped;
		
		a*=Time.deltaTime;
		
		// Each car model moves along its own local axis and sign; an unlisted name leaves the car
		// still while the wheels spin.
		if(CarName=="Fiorria")
			masina.gameObject.transform.Translate (0, -a, 0);
		else if(CarName=="Lorgwinn")
			masina.gameObject.transform.Translate (0, 0, a);
		else if(CarName=="DeKram" || CarName == "Sewrool" || CarName=="Nexion" || CarName=="Bewner")
			masina.gameObject.transform.Translate (0, 0, -a);
	
		roataFata.gameObject.transform.Rotate(0, -a*160, 0);
		roataSpate.gameObject.transform.Rotate(0, -a*160, 0);
		roataFata2.gameObject.transform.Rotate(0, -a*160, 0);
		roataSpate2.gameObject.transform.Rotate(0, -a*160, 0);
	
	}
	
	

	void OnGUI () {


		// Nothing is drawn while timeScale is 0, as set by OnSageataLeft.
		if(Time.timeScale != 0){
	
			GUI.backgroundColor = new Color(0, 0, 0, 0);
			
			GUI.skin.box.fontSize = (int)(Screen.width*0.04f);
			
					
			// Needle angle between 55 and 75 degrees shows GET READY, e.g. speed 7.5 in gear 1
			// gives -135 + 7.6/1.1*30, about 72.
			if(-135+(sped+0.1f)/(gear+0.1f)*30 >= 55 && -135+(sped+0.1f)/(gear+0.1f)*30 < 75){
				GUI.color = new Color(0.25f, 0.56f, 0.84f, 1);
				GUI.skin.box.alignment = TextAnchor.MiddleCenter;
				GUI.skin.box.fontStyle = FontStyle.Bold;
				GUI.Box (new Rect (Screen.width*0.35f,Screen.height*0.05f , Screen.width*0.3f, Screen.width*0.1f), "GET READY");
			}else if(-135+(sped+0.1f)/(gear+0.1f)*30 >= 75 && -135+(sped+0.1f)/(gear+0.1f)*30 < 85)
			{
				// Between 75 and 85 shows SHIFT NOW, e.g. speed 7.7 in gear 1 gives about 78; gear
				// 1's cap of 8 gives about 86, past both bands.
				GUI.color = new Color(0.45f, 0.84f, 0.25f, 1);
				GUI.skin.box.alignment = TextAnchor.MiddleCenter;
				GUI.skin.box.fontStyle = FontStyle.Bold;
				GUI.Box (new Rect (Screen.width*0.35f,Screen.height*0.05f , Screen.width*0.3f, Screen.width*0.1f), "SHIFT NOW");
			}
			
			
			
			GUI.skin.box.alignment = TextAnchor.MiddleCenter;
			GUI.skin.box.fontSize = (int)(Screen.width*0.02f);
			int number;
			// Shown speed is the rounded-up speed times 5, e.g. 7.2 shows 40.
			number = Mathf.CeilToInt(sped) + Mathf.CeilToInt(sped)*4;
			
			//speed
			GUI.Box(new Rect(Screen.width*0.455f, Screen.height*0.671f, Screen.width*0.1f, Screen.width*0.05f), string.Empty + number);
			//tahometru
			
			pivotPoint = new Vector2(Screen.width*0.507f+3, Screen.height*0.66f + Screen.height*0.135f);
			// The pivot sits three quarters down the needle texture, at 0.795 of screen height
			// against a texture spanning 0.66 to 0.84.
			GUIUtility.RotateAroundPivot (rotAngle, pivotPoint);
			GUI.DrawTexture(new Rect(Screen.width*0.507f, Screen.height*0.66f, Screen.height*0.018f, Screen.height*0.18f), icon);

				
			
			
	
			// Angle is capped at 120 degrees.
			if(-135+(sped+0.1f)/(gear+0.1f)*30 >= 120)
				rotAngle = 120;
			else
				if(-135+(sped+0.1f)/(gear+0.1f)*30<120){
					rotAngle = -135+(sped+0.1f)/(gear+0.1f)*30;
				}

		}
	}
	void Start () {
		
		// The name must match a scene object, or the Find returns null and the lines after it
		// throw.
		CarName = PlayerPrefs.GetString("car");
		
		masina = GameObject.Find(CarName);
		
		CameraObject = GameObject.Find("Main Camera");
		CameraObject.transform.parent = masina.transform;
		
		// Every car starts at z 43.5.
		masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x, masina.gameObject.transform.position.y, 43.5F);
		masina.GetComponent<AudioSource>().Play();
		
		//select car ready to race
		if(CarName=="Sewrool"){
			// Each branch sets its model's ride height and finds its four wheels by name; a name
			// with no branch keeps the inspector wheel references.
			masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x,  0, masina.gameObject.transform.position.z);
		
			roataFata = GameObject.Find("roataFataTis");
			roataSpate = GameObject.Find("roataSpateTis");
			roataFata2 = GameObject.Find("roataFataTis3");
			roataSpate2 = GameObject.Find("roataSpateTis3");
		}else if(CarName=="Lorgwinn"){
			
			masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x, 0.67f, masina.gameObject.transform.position.z);
			
			roataFata = GameObject.Find("roataFataLap");
			roataSpate = GameObject.Find("roataSpateLap");
			roataFata2 = GameObject.Find("roataFataLap3");
			roataSpate2 = GameObject.Find("roataSpateLap3");
			
			
		}else if(CarName=="Fiorria"){
			
			masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x, 0.04f, masina.gameObject.transform.position.z);
			
			roataFata = GameObject.Find("roataFataFer");
			roataSpate = GameObject.Find("roataSpateFer");
			roataFata2 = GameObject.Find("roataFataFer3");
			roataSpate2 = GameObject.Find("roataSpateFer3");
			
		}else if(CarName=="Bewner"){
			
			masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x, 0, masina.gameObject.transform.position.z);
			
			roataFata = GameObject.Find("roataFataCah");
			roataSpate = GameObject.Find("roataSpateCah");
			roataFata2 = GameObject.Find("roataFataCah3");
			roataSpate2 = GameObject.Find("roataSpateCah3");
			
		}else if(CarName=="Nexion"){
			
			masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x, 0, masina.gameObject.transform.position.z);
			
			roataFata = GameObject.Find("roataFataBok");
			roataSpate = GameObject.Find("roataSpateBok");
			roataFata2 = GameObject.Find("roataFataBok3");
			roataSpate2 = GameObject.Find("roataSpateBok3");
			
		}else if(CarName=="DeKram"){
			
			masina.gameObject.transform.position = new Vector3(masina.gameObject.transform.position.x, 0, masina.gameObject.transform.position.z);
			
			roataFata = GameObject.Find("roataFataSped");
			roataSpate = GameObject.Find("roataSpateSped");
			roataFata2 = GameObject.Find("roataFataSped3");
			roataSpate2 = GameObject.Find("roataSpateSped3");
			
		}
		print(masina.name);
	}
}
