/*
 * Keeps this component's object alive across scene loads once Start runs.
 */
using UnityEngine;

[System.Serializable]
public class DontDestroy	:	MonoBehaviour{
	public void Start(){
	    DontDestroyOnLoad (this);
	}
}
