/*
 * Plays this object's particle system once, 14.5 seconds after Start resets the timer.
 */
using UnityEngine;
using System;

[Serializable]
public class DelayedParticles : MonoBehaviour {
	
	public float timp;
	public bool scoate = true;
	
	void Update () {
		
		timp+=Time.deltaTime;
		
		if(timp>=14.5f)
			if(scoate){
				GetComponent<ParticleSystem>().Play();
				scoate=false;
			}
	}
	
	void Start () {
		
		timp=0;
	}
}
