/*
 * Wipes every saved PlayerPrefs key when OnMoreGames is called.
 */
using UnityEngine;

[System.Serializable]
public class Butoane	:	MonoBehaviour{
	public void OnMoreGames()
	{
		PlayerPrefs.DeleteAll();
	}
	public void Start (){
	}
}
