/*
 * Shows a slide-in panel with an image and store link fetched at start. Start parks
 * "SageataBackground" off screen, requests a '|'-separated text reply, downloads the image named
 * in its first field, sets it on two UI images and hands the second field to ExitScript. Update
 * eases the panel toward pozitiaToGo, which the left and right handlers change while pausing or
 * resuming time.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

[Serializable]
public class sageata : MonoBehaviour {
	
	private string appId;
	private string link;
	private WWW www;
	private string result;
	private string linkImagine;	
	private string linkMarket;
	private int access;
	private GameObject imagine;
	
	private float w;
	private float h;
	private Sprite spriteImage;
	
	


	public Sprite ScrollSprite;
	public Sprite sageataI;
	
	IEnumerator Start () {
	
		appId = "com.example.app";
		
		link = "http://ads.example/ads.php?market_id="+appId;
		print (link);
		
		//--------LEFT SAGEATA-----------
		
		pozitiaToGo = Screen.width*1.5F;
		
		sb = GameObject.Find("SageataBackground");
		sb.transform.position = new Vector3(pozitiaToGo, sb.transform.position.y , sb.transform.position.z);
		
	

		imagine = GameObject.Find("SageataImage");
		
		www = new WWW(link); 
		
		
		//we get from the website what kind of image should be used and what is the market id /the search name
		yield return www; 
	
		result = www.text;
		// Fewer than three fields ends the coroutine, leaving the images and the exit link as they
		// were.
		if(result.Split('|').Length < 3)
			yield break;
		
		//the image link
		linkImagine = result.Substring(0, result.IndexOf("|"));
		result = result.Substring(result.IndexOf("|")+1);
		
		//the link for the google play
		linkMarket = result.Substring(0, result.IndexOf("|"));
		result = result.Substring(result.IndexOf("|")+1);
		// Only the first character of the third field is parsed.
		access = int.Parse(result.Substring(0,1));
		
		
		//-------TEXTURE----------
			
		www = new WWW(linkImagine);
		yield return www;
			
		w = www.texture.width;
		h = www.texture.height;
		
		
		//---------imported sprite--------------
	
		spriteImage = Sprite.Create(www.texture, new Rect(0,0,w,h), new Vector2(0,0));
		
			
		//---image---
		
		imagine.GetComponent<UnityEngine.UI.Image>().sprite = spriteImage;
		
		//--boom image---
		
		GameObject.Find("newGameExit").GetComponent<UnityEngine.UI.Image>().sprite = spriteImage;
		
		
		GameObject.Find("ExitCanvas").GetComponent<ExitScript>().link = linkMarket;
	}
	void Update () {
		
		// Each frame closes 60% of the remaining gap, e.g. from 1500 toward 500 it goes 900, 660,
		// 564; this ignores deltaTime, so the panel still slides while timeScale is 0.
		var toSmoothValue = Mathf.Lerp(sb.transform.position.x, pozitiaToGo,0.6F);

		sb.transform.position = new Vector3(toSmoothValue, sb.transform.position.y, sb.transform.position.z);
		
	}
	
	private GameObject sb;
	private float pozitiaToGo;
	
	void OnSageataLeft(){
		pozitiaToGo = Screen.width*0.5F;
		
		Time.timeScale=0;
		
	}
	
	void OnSageataRight(){//se schimba pozitia target-ului
		pozitiaToGo = Screen.width*1.5F;
		
		Time.timeScale=1;
	}
	
	void OnImage(){
		Application.OpenURL(linkMarket);
		
	}
	
	void Awake () {
		
		DontDestroyOnLoad(this);
	}
}
