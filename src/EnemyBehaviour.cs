/*
 * Drives one opponent car. Start picks one of six scene cars at random, allowing more of them as
 * saved xp grows. It also sets a shift threshold, coef, from the Activity difficulty string minus
 * points given for the player's saved car. Update accelerates the shared speed up to the current
 * gear's cap, moves and spins the chosen car, and shifts up once a speed formula reaches coef.
 */
using UnityEngine;

[System.Serializable]
public class EnemyBehaviour	:	MonoBehaviour{
	/// <summary>
	/// gear and sped are static, so all instances share them and Start never resets them. gear is 1
	/// only when the class first loads.
	/// </summary>
	static public int gear=1; // pt shifter gears
	public int xp;
	static public float sped;
	public string arata;
	public int coef;
	public int points;
	public string carac;
	public UnityScript.Lang.Array enemy = new UnityScript.Lang.Array();
	public GameObject enemycar;
	public int aleat; 
	public void Update(){
		
		// Speed is capped at gear*8. Below the cap it gains (0.3/gear)*(0.3+gear/10) per Update
		// call, which is 0.12 in gear 1 and 0.075 in gear 2.
		if(sped>=gear*8)
		sped = gear*8;
		else if(sped<gear*8)
		sped+=0.3f/gear*(0.3f+gear/10f);
			
		float em = sped;
		em*=Time.deltaTime;
		
		// Each model moves along a different local axis and sign. A name outside these six does
		// not move.
		if(enemycar.name == "FerrastiE"){
			enemycar.gameObject.transform.Translate(0,-em,0);  
		}
		else if (enemycar.name == "LapelliniE")
		enemycar.gameObject.transform.Translate(0,0,em);
		else if (enemycar.name == "SpedasE"||enemycar.name == "BokaweE"||enemycar.name == "TisubhiE"||enemycar.name == "CahovellE"){
			enemycar.gameObject.transform.Translate(0,0,-em);  
		}
		roataFata2.gameObject.transform.Rotate(0, -em*80,0);
			roataSpate2.gameObject.transform.Rotate(0, -em*80,0);
			roataFata22.gameObject.transform.Rotate(0, -em*80,0);
			roataSpate22.gameObject.transform.Rotate(0, -em*80,0);
		// In gear 1 at the cap of 8, the left side is -135 + 8.1/1.1*30 ≈ 85.9, so any coef up to
		// 85 allows a shift. With coef 60 the shift comes at about sped 7.05. Gear stops at 6.
		if( -135 + ((sped+0.1f)/(gear+0.1f)*30) >= coef ) 
		{
			if(gear<6)
			gear++;
		}
	}
	
	public GameObject roataFata2;
	public GameObject roataSpate2;
	public GameObject roataFata22;
	public GameObject roataSpate22;
	public void Start(){
	
	xp = PlayerPrefs.GetInt("xp");
	arata=GameObject.Find("Activity").GetComponent<activity>().arata;
	
	// The xp ranges below pick from the front of this list, so Tisubhi, Bokawe and Cahovell are
	// always possible, while Ferrasti appears only above 100 xp.
	enemy[0] = GameObject.Find("TisubhiE");
	enemy[1] = GameObject.Find("BokaweE");
	enemy[2] = GameObject.Find("CahovellE");
	enemy[3] = GameObject.Find("SpedasE");
	enemy[4] = GameObject.Find("LapelliniE");
	enemy[5] = GameObject.Find("FerrastiE");
	
	carac = PlayerPrefs.GetString("car");
	// Any other saved name leaves points unchanged.
	if(carac == "Fiorria") points = 2;
	else if (carac == "Lorgwinn") points = 4;
	else if(carac == "DeKram") points = 6;
	else if(carac == "Bewner") points = 8;
	else if (carac == "Nexion") points = 10;
	else if (carac == "Sewrool") points = 12;
	
	// Int Random.Range excludes its upper bound, so ks gives 57 to 66 before points are
	// subtracted. A lower coef lets the shift rule pass sooner.
	if(arata == "ks") coef = Random.Range(57,67) - points;
	else if(arata == "dk") coef = Random.Range(67,72) - points;
	else if(arata == "dm") coef = Random.Range(72,86) - points;
	
	if(xp<=10) aleat = Random.Range(0,3);
	else if (xp>10 && xp <=50) aleat = Random.Range(0,4);
	else if (xp>50 && xp <= 100) aleat = Random.Range(0,5);
	else if (xp>100 && xp<=150) aleat = Random.Range(0,6);
	else if (xp>150 && xp<=200) aleat = Random.Range(0,6);
	else if (xp>200) aleat = Random.Range(0,6);
		
		enemycar = (GameObject)enemy[aleat];
		enemycar.tag="bruno";
	


	// Each model gets its own ground height and four wheel objects found by name. With no match,
	// the wheel fields keep their previous values.
	if(enemycar.name == "TisubhiE")
		{
			Vector3 tisubhiPos = enemycar.gameObject.transform.position;
			tisubhiPos.y = 0;
			enemycar.gameObject.transform.position = tisubhiPos;
			
			roataFata2 = GameObject.Find("roataFataTis2");
			roataSpate2 = GameObject.Find("roataSpateTis2");
			roataFata22 = GameObject.Find("roataFataTis4");
			roataSpate22 = GameObject.Find("roataSpateTis4");
		}
		else if (enemycar.name == "LapelliniE")
		{
			Vector3 lapPos = enemycar.gameObject.transform.position;
			lapPos.y = 0.67f;
			enemycar.gameObject.transform.position = lapPos;
			
			roataFata2 = GameObject.Find("roataFataLap2");
			roataSpate2 = GameObject.Find("roataSpateLap2");
			roataFata22 = GameObject.Find("roataFataLap4");
			roataSpate22 = GameObject.Find("roataSpateLap4");
		}
		else if (enemycar.name == "FerrastiE")
		{
			Vector3 ferPos = enemycar.gameObject.transform.position;
			ferPos.y = 0.04f;
			enemycar.gameObject.transform.position = ferPos;
			
			roataFata2 = GameObject.Find("roataFataFer2");
			roataSpate2 = GameObject.Find("roataSpateFer2");
			roataFata22 = GameObject.Find("roataFataFer4");
			roataSpate22 = GameObject.Find("roataSpateFer4");
		}
		else if (enemycar.name == "CahovellE")
		{
			Vector3 cahPos = enemycar.gameObject.transform.position;
			cahPos.y = 0;
			enemycar.gameObject.transform.position = cahPos;
			
			roataFata2 = GameObject.Find("roataFataCah2");
			roataSpate2 = GameObject.Find("roataSpateCah2");
			roataFata22 = GameObject.Find("roataFataCah4");
			roataSpate22 = GameObject.Find("roataSpateCah4");
		}	
		else if (enemycar.name == "BokaweE")
		{
			Vector3 bokPos = enemycar.gameObject.transform.position;
			bokPos.y = 0;
			enemycar.gameObject.transform.position = bokPos;
			
			roataFata2 = GameObject.Find("roataFataBok2");
			roataSpate2 = GameObject.Find("roataSpateBok2");
			roataFata22 = GameObject.Find("roataFataBok4");
			roataSpate22 = GameObject.Find("roataSpateBok4");
		}
		else if (enemycar.name == "SpedasE")
		{	
			Vector3 spedPos = enemycar.gameObject.transform.position;
			spedPos.y = 0;
			enemycar.gameObject.transform.position = spedPos;
			
			roataFata2 = GameObject.Find("roataFataSped2");
			roataSpate2 = GameObject.Find("roataSpateSped2");
			roataFata22 = GameObject.Find("roataFataSped4");
			roataSpate22 = GameObject.Find("roataSpateSped4");
		}
	
	}
}
