/*
 * Escape, or a call to OnExit, enables five named pause Images and sets timeScale to 0. OnContinue
 * disables them and sets it back to 1. The other handlers open URLs or quit, and Start keeps the
 * object across scene loads.
 */
using UnityEngine;

[System.Serializable]
public partial class ExitScript	:	MonoBehaviour{
	public string link;
	public void Update (){
		if(Input.GetKeyDown(KeyCode.Escape))
		OnExit();
	}
	public void OnExit(){
		ToggleImage("ExitPanel",true);
		ToggleImage("ContinueExit",true);
		ToggleImage("MoreGamesExit",true);
		ToggleImage("QuitExit",true);
		ToggleImage("newGameExit",true);
		Time.timeScale=0f;
		
	}
	public void OnContinue(){
		ToggleImage("ExitPanel",false);
		ToggleImage("ContinueExit",false);
		ToggleImage("MoreGamesExit",false);
		ToggleImage("QuitExit",false);
		ToggleImage("newGameExit",false);
		Time.timeScale=1f;
		}
	
	
	
	public void OnMoreGames()
	{
	Application.OpenURL("market://search?q=pub:Sample+Games+Ltd");
	}
	
	public void OnImageExit()
	{
		Application.OpenURL(link);
		
	}
	void ToggleImage(string name, bool on){
		// Find sees only active objects, so these objects must stay active, with only their Image
		// toggled on and off.
		GameObject.Find(name).GetComponent<UnityEngine.UI.Image>().enabled = on;
	}
	public void OnQuit(){
     Application.Quit();
	}
	
 public void Start () {
	DontDestroyOnLoad (this);
	}
}
