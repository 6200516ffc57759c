/*
 * Gives its object a Start method that does nothing at all.
 */
using UnityEngine;

[System.Serializable]
public class CarBehaviour	:	MonoBehaviour{
	public void Start(){
	}
}
