using UnityEngine;

[System.Serializable]
public class DontDestroy	:	MonoBehaviour{
	public void Main(){
	    DontDestroyOnLoad (this);
	}
}
