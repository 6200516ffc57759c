/*
 * Decides win or loss at the finish trigger and then leaves the scene. A "bruno" entry first sets
 * num to 1; when "me" enters, stat becomes winner or loser and camera2 takes over; 1.5 s later
 * both cars' static gear and speed are reset and level 5 loads.
 */
using UnityEngine;
using System;

[Serializable]
public class finish : MonoBehaviour {
	
	
	public int num=0;
	public string stat;
	
	public float ElapsedTime;
	public bool count=false;
	
	public GameObject camera1;
	public GameObject camera2;
	public string cams = "cam1";
	
	void Update(){
		if(cams=="cam1"){
			camera1.GetComponent<Camera>().enabled = true;
			camera2.GetComponent<Camera>().enabled = false;
		}else if(cams=="cam2"){
			camera1.GetComponent<Camera>().enabled = false;
			camera2.GetComponent<Camera>().enabled = true;
		}
		
		if(count)
			ElapsedTime+=Time.deltaTime;
		
		if(ElapsedTime>=1.5f){
			count=false;
			
			EnemyBehaviour.gear = 1;
			EnemyBehaviour.sped = 1.5f;
			
			CarController.gear = 1;
			CarController.sped = 1;
			
			cams = "cam1";
			
			Application.LoadLevel(5);
		}
	}
	
	void OnTriggerEnter(Collider other) {
		
			if(other.tag=="me"){
				
				cams = "cam2";
				
				if(num==0){
					stat="winner";
					count=true;
				}else{
					if(num==1){
						stat="loser";
						count=true;
					}
				}
			}else{
				
				// Only the first "bruno" entry counts; num stays at 1 after that.
				if(other.tag=="bruno")
					if(num==0)
						num++;
			}
	}
	
}
