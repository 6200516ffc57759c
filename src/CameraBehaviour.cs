/*
 * Runs a car shop screen. The camera slides along z between six stops 25 units apart, from -112 to
 * 13, and each stop shows one car's image, rating and price with a buy button. OnGUI changes
 * pozitia through the prev and next buttons, and Update eases the camera toward it. A buy with
 * enough cash saves the car name, the reduced cash and the added xp to PlayerPrefs and shows a
 * two-second purchased notice; with too little cash it shows a two-second notice instead. Start
 * loads cash, xp and score from PlayerPrefs, or seeds them on first run.
 */
using UnityEngine;

[System.Serializable]
public class CameraBehaviour	:	MonoBehaviour{
	public Texture2D next,prev;
	public bool turnLeft,turnRight;
	public float positia;
	/// <summary>
	/// Camera z target and shop position. Only -112, -87, -62, -37, -12 and 13 have a car branch in
	/// OnGUI, and starting at -112 puts the first stop on screen.
	/// </summary>
	public int  pozitia = -112;
	
	public Texture2D buy,ferrasti,tisubhi,spedas,lapellini,bokawe,cahovell;
	public Font font1;
	public Texture2D price10,price15,price18,price50,price80,price100;
	public Texture2D carrating,star;
	public string car="no car";
	public int cash;
	public int score;
	
	
	public GameObject lighta;
	
	// rating
	public Texture2D rat10,rat85,rat7,rat6,rat5,rat45;
	
	// NO CASH
	public Texture2D aint;
	/// <summary>
	/// display shows the not-enough-cash box and display2 the purchased box. A buy click sets one
	/// of them, and Update clears it once its timer reaches 2 seconds.
	/// </summary>
	public bool display,display2;
	/// <summary>
	/// Seconds each notice has been shown. A buy click resets the matching timer to 0, so a repeat
	/// click restarts the two seconds.
	/// </summary>
	public float time,time2;
	public Texture2D purchased;
	
	public int xp;
	public Texture2D done;
	
	public void Update(){
		
		// A lerp factor of deltaTime*3 covers about 5% of the remaining distance per frame at 60
		// fps, so the camera eases toward z = pozitia rather than jumping.
		Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-19,15,pozitia), Time.deltaTime*3 );
		if(display)
		time+=Time.deltaTime;
		// The timer only counts while its flag is set, so after the notice hides it stays at 2 or
		// more until the next click resets it.
		if(time>=2)
		display=false;
		
		if(display2)
		time2+=Time.deltaTime;
		if(time2>=2)
		display2=false;
	}
	public void OnGUI () {
		
		float bah = -0.7f;
		
		// Nothing is drawn while time is frozen, for example while ExitScript's pause panel has
		// set timeScale to 0.
		if(Time.timeScale != 0){
			
			GUI.backgroundColor =new Color(0,0,0,0);
			
		// Casting -0.7 truncates toward zero, so the depth is 0.
		GUI.depth=(int)bah;
		
		 // Both notices use the same rect, with x = 0.5w - 0.15w = 0.35w, so they draw at the same
		 // spot.
		 if(display)
		 GUI.Box(new Rect(Screen.width*0.5f - Screen.width*0.15f,Screen.height*0.5f,Screen.width*0.4f,Screen.height*0.2f),aint);
		 if(display2)
		 GUI.Box(new Rect(Screen.width*0.5f - Screen.width*0.15f,Screen.height*0.5f,Screen.width*0.4f,Screen.height*0.2f),purchased);
		
		 	GUI.skin.box.alignment=TextAnchor.UpperLeft;
			// This is integer division, so a screen 1920 pixels wide gives a font size of 64.
			GUI.skin.box.fontSize=Screen.width/30;
			GUI.skin.box.fontStyle=FontStyle.Bold;
   			GUI.skin.box.font=font1;
		
		
		
		
		// The prev button is hidden at the first stop, -112, and the next button is hidden at the
		// last, 13. Each click moves one 25-unit step.
		if (pozitia>=-111){
			if( GUI.Button(new Rect(Screen.width*0.05f,Screen.height*0.625f,Screen.width*0.2f,Screen.width*0.1f),
			prev)) {
				pozitia-=25;
				print(pozitia);
			}
		}
		
		if(pozitia<=12) {
			
			if(	GUI.Button(new Rect(Screen.width*0.78f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		next)) {
			pozitia+=25;
			print(pozitia);
		}
	 }
	 //Go back
	 if(	GUI.Button(new Rect(Screen.width*0.78f,Screen.height*0.625f,Screen.width*0.2f,Screen.width*0.12f),
		done))
		{
		// Leaves the shop by loading the scene named map. Purchases are already saved at click
		// time.
		Application.LoadLevel("map");
		}
	 if (pozitia == 13) {
		
		if(	GUI.Button(new Rect(Screen.width*0.15f - Screen.width*0.1f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		buy)) {
			
			// Every buy branch takes the same steps: check cash against the price, save the car
			// name, subtract and save cash, add and save xp, then show the purchased notice. Here
			// the price is 100000 and the xp reward is 50.
			if(cash >= 100000)
			{
				car = "Fiorria";
				
				// EnemyBehaviour reads this saved car string to set its points, and it reads the
				// saved xp to decide how many enemy cars it can pick.
				PlayerPrefs.SetString("car",car);
				PlayerPrefs.Save();
				
				// With 120000 cash this leaves 20000, saved at once so it survives leaving the
				// scene.
				cash-=100000;
				
				PlayerPrefs.SetInt("cash",cash);
				PlayerPrefs.Save();
				
				xp+=50;
				PlayerPrefs.SetInt("xp",xp);
				PlayerPrefs.Save();
				
				display2=true;
				time2=0;
			}
			else if(cash <100000)
			{
				display=true;
				time=0;
			}
		}
		//prima imagine
	
		GUI.Box(new Rect(Screen.width*0, Screen.height*0,Screen.width*0.4f, Screen.width*0.2f),
		ferrasti);
		//Rating
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.25f,Screen.width*0.18f, Screen.height*0.18f),
		carrating);
		//rating text
		GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.235f,Screen.width*0.15f, Screen.height*0.18f),
		rat10);
		
		
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.35f,Screen.width*0.25f, Screen.height*0.18f),
		price100);
		//poza pret
		
	
	}
	else if (pozitia == -87) {
		
	// Stop -87: the price is 80000, the xp reward is 40, and the saved name is Lorgwinn.
	if(	GUI.Button(new Rect(Screen.width*0.15f - Screen.width*0.1f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		buy)) {
			if(cash >=80000)
			{
				car = "Lorgwinn";
				
				PlayerPrefs.SetString("car",car);
				PlayerPrefs.Save();
				
				cash-=80000;
				
				PlayerPrefs.SetInt("cash",cash);
				PlayerPrefs.Save();
				
				xp+=40;
				PlayerPrefs.SetInt("xp",xp);
				PlayerPrefs.Save();
				display2=true;
				time2=0;
			}
			else if(cash < 80000)
			{
				display=true;
				time=0;
			}
		}
		//prima imagine
	
		GUI.Box(new Rect(Screen.width*0, Screen.height*0,Screen.width*0.4f, Screen.width*0.2f),
		lapellini);
		//Rating
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.25f,Screen.width*0.18f, Screen.height*0.18f),
		carrating);
		//rating text
		GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.215f,Screen.width*0.2f, Screen.height*0.2f),
		rat85);
		
		
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.35f,Screen.width*0.25f, Screen.height*0.18f),
		price80);
		//poza pret
	}
	else if (pozitia == -112) {
		
	// Stop -112, the starting one: the price is 15000 and the xp reward is 10, so a buy with the
	// default 10000 cash fails.
	if(	GUI.Button(new Rect(Screen.width*0.15f - Screen.width*0.1f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		buy)) {
			if(cash >= 15000)
			{
				car = "Nexion";
				
				PlayerPrefs.SetString("car",car);
				PlayerPrefs.Save();
				
				cash-=15000;
				PlayerPrefs.SetInt("cash",cash);
				PlayerPrefs.Save();
				
				xp+=10;
				PlayerPrefs.SetInt("xp",xp);
				PlayerPrefs.Save();
				display2=true;
				time2=0;
			}
			else if(cash < 15000)
			{
				display=true;
				time=0;
			}
		}
		//prima imagine
	
		GUI.Box(new Rect(Screen.width*0, Screen.height*0,Screen.width*0.4f, Screen.width*0.2f),
		bokawe);
		//Rating
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.25f,Screen.width*0.18f, Screen.height*0.18f),
		carrating);
		//rating text
		GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.235f,Screen.width*0.15f, Screen.height*0.18f),
		rat5);
		
		
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.35f,Screen.width*0.25f, Screen.height*0.18f),
		price15);
		//poza pret
	}
	else if (pozitia == -62) {
	// Stop -62: the price is 18000 and the xp reward is 10.
	if(	GUI.Button(new Rect(Screen.width*0.15f - Screen.width*0.1f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		buy)) {
			if(cash >= 18000)
			{
				car = "Bewner";
				
				PlayerPrefs.SetString("car",car);
				PlayerPrefs.Save();
				
				cash-=18000;
				PlayerPrefs.SetInt("cash",cash);
				PlayerPrefs.Save();
				
				xp+=10;
				PlayerPrefs.SetInt("xp",xp);
				PlayerPrefs.Save();
				display2=true;
				time2=0;
			}
			else if(cash < 18000)
			{
				display=true;
				time=0;
			}
		}
		//prima imagine
	
		GUI.Box(new Rect(Screen.width*0, Screen.height*0,Screen.width*0.4f, Screen.width*0.2f),
		cahovell);
		//Rating
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.25f,Screen.width*0.18f, Screen.height*0.18f),
		carrating);
		//rating text
		GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.235f,Screen.width*0.15f, Screen.height*0.18f),
		rat6);
		
		
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.35f,Screen.width*0.25f, Screen.height*0.18f),
		price18);
		//poza pret
	}
	else if (pozitia == -37) {
		
		// Stop -37: the price is 50000 and the xp reward is 25.
		if(	GUI.Button(new Rect(Screen.width*0.15f - Screen.width*0.1f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		buy)) {
			if(cash >= 50000)
			{
				car = "DeKram";
				
				PlayerPrefs.SetString("car",car);
				PlayerPrefs.Save();
				
				cash-=50000;
				PlayerPrefs.SetInt("cash",cash);
				PlayerPrefs.Save();
				
				xp+=25;
				PlayerPrefs.SetInt("xp",xp);
				PlayerPrefs.Save();
				display2=true;
				time2=0;
			}
			else if(cash < 50000)
			{
				display=true;
				time=0;
			}
		}
		//prima imagine
	
		GUI.Box(new Rect(Screen.width*0, Screen.height*0,Screen.width*0.4f, Screen.width*0.2f),
		spedas);
		//Rating
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.25f,Screen.width*0.18f, Screen.height*0.18f),
		carrating);
		//rating text
		GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.235f,Screen.width*0.15f, Screen.height*0.18f),
		rat7);
		
		
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.35f,Screen.width*0.25f, Screen.height*0.18f),
		price50);
		//poza pret
	}
	else if (pozitia == -12) {
		
	// Stop -12: the price is 10000 and the xp reward is 5. The default starting cash of 10000 is
	// exactly enough and leaves 0.
	if(	GUI.Button(new Rect(Screen.width*0.15f - Screen.width*0.1f,Screen.height*0.5f,Screen.width*0.2f,Screen.width*0.1f),
		buy)) {
			if(cash >= 10000)
			{
				car = "Sewrool";
		
				PlayerPrefs.SetString("car",car);
				PlayerPrefs.Save();
				
				cash-=10000;
				
				PlayerPrefs.SetInt("cash",cash);
				PlayerPrefs.Save();
				
				xp+=5;
				PlayerPrefs.SetInt("xp",xp);
				PlayerPrefs.Save();
				
				// notificare succes sau nu
				display2=true;
				time2=0;
			}
			else if(cash < 10000){
				display=true;
				time=0;
			}
		}
		//prima imagine
	
		GUI.Box(new Rect(Screen.width*0, Screen.height*0,Screen.width*0.4f, Screen.width*0.2f),
		tisubhi);
		//Rating
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.25f,Screen.width*0.18f, Screen.height*0.18f),
		carrating);
		//rating text
		GUI.Box(new Rect(Screen.width*0.15f,Screen.height*0.24f,Screen.width*0.15f, Screen.height*0.18f),
		rat45);
		
		
		GUI.Box(new Rect(Screen.width*0.025f,Screen.height*0.35f,Screen.width*0.25f, Screen.height*0.18f),
		price10);
		//poza pret
	}
	
		}
		
	}
	public void Start(){
		
		// Find returns null if no active object is named light.
		lighta=GameObject.Find("light");
		// CASH
		if(PlayerPrefs.HasKey("cash")==false)
    	{
			
      		// On first run only, cash is seeded with 10000 and saved, so later scenes that read
      		// cash find a value.
      		cash=10000;
			print("nu are cash");
	  		PlayerPrefs.SetInt("cash",cash);
	  		PlayerPrefs.Save();	
		}
		else if(PlayerPrefs.HasKey("cash")==true)
    	{
      	cash=PlayerPrefs.GetInt("cash");
		}
		
		if(PlayerPrefs.HasKey("xp") == false)
		{
			xp=0;
			print("nu are xp");
			PlayerPrefs.SetInt("xp",xp);
	  		PlayerPrefs.Save();	
		}
		else if(PlayerPrefs.HasKey("xp")==true){
			
			xp=PlayerPrefs.GetInt("xp");
			
		}
		
		if(PlayerPrefs.HasKey("score")==false)
    	{
      		score=10000;
			print("nu are score");
	  		PlayerPrefs.SetInt("score",score);
	  		PlayerPrefs.Save();	
		}
		else if(PlayerPrefs.HasKey("score")==true)
    	{
      	score=PlayerPrefs.GetInt("score");
		}


		// A single Lerp step here moves the camera only a fraction toward this point. Update then
		// keeps easing it toward y 15 and the current pozitia.
		Camera.main.transform.position = Vector3.Lerp(Camera.main.transform.position, new Vector3(-19,16,-113),	Time.deltaTime*3 );
		// This script never changes the rotation again, so only the position moves during
		// browsing.
		Camera.main.transform.eulerAngles= new Vector3(3.5f , 323.55f,357.7f);
	}
}
