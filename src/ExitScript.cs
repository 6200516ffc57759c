using UnityEngine;

[System.Serializable]
public partial class ExitScript	:	MonoBehaviour{
	public string link;
	public void Update (){
		if(Input.GetKeyDown(KeyCode.Escape))
		OnExit();
	}
	public void OnExit(){
		ToggleMood("ExitPanel",true);
		ToggleMood("ContinueExit",true);
		ToggleMood("MoreGamesExit",true);
		ToggleMood("QuitExit",true);
		ToggleMood("newGameExit",true);
		Time.timeScale=0f;
		
	}
	public void OnContinue(){
		ToggleMood("ExitPanel",false);
		ToggleMood("ContinueExit",false);
		ToggleMood("MoreGamesExit",false);
		ToggleMood("QuitExit",false);
		ToggleMood("newGameExit",false);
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
	void ToggleMood(string name, bool on){
		GameObject.Find(name).GetComponent<UnityEngine.UI.Image>().enabled = on;
	}
	public void OnQuit(){
     Application.Quit();
	}
	
 public void Start () {
	DontDestroyOnLoad (this);
	}
}
