/*
 * Draws the title screen of scene 0 with OnGUI. Its career button shows the load texture and
 * switches scene, and its reset button clears saved progress from PlayerPrefs. Start places a
 * GUITexture's pixelInset by the first true layout flag.
 */
using UnityEngine;

public class Textures : MonoBehaviour
{
    public bool isRpm;
    public bool isLRpm;
    public bool isRRpm;
    public bool isDShift;
    public bool isTitle;
    public Texture2D career;
    public Texture2D title;
    public Texture2D reset;
    public bool loading;
    public Texture2D load;

    void Update ()
    {
        // The loading overlay belongs to scene 0 only, so it is cleared as soon as any other scene
        // is active.
        if (Application.loadedLevel != 0)
            loading = false;
    }

    void OnGUI ()
    {
        // A fully transparent background means boxes and buttons show only their textures.
        GUI.backgroundColor = new Color(0,0,0,0);
        if (loading == true)
            GUI.Box(new Rect(Screen.width*0.275f, Screen.height*0.45f, Screen.width*0.45f, Screen.height*0.25f), load);
        
        if (Application.loadedLevel == 0)
        {
            GUI.Box(new Rect(Screen.width*0.15f, Screen.height*0.05f, Screen.width*0.7f, Screen.height*0.3f), title); 
            if (GUI.Button(new Rect(Screen.width*0.62f, Screen.height*0.7f, Screen.width*0.3f, Screen.height*0.2f), career))
            {
                loading = true;
                // Scene 1 is chosen when a "movie" key exists; otherwise scene 6 loads.
                Application.LoadLevel(PlayerPrefs.HasKey("movie") ? 1 : 6);
            }
            // The reset button is drawn only if at least one of these four keys exists. A press
            // also deletes "score" and then saves.
            if (PlayerPrefs.HasKey("car") || PlayerPrefs.HasKey("cash") || PlayerPrefs.HasKey("movie") || PlayerPrefs.HasKey("xp"))
                if (GUI.Button(new Rect(Screen.width*0.1f, Screen.height*0.7f, Screen.width*0.3f, Screen.height*0.2f), reset))
            {
                PlayerPrefs.DeleteKey("car");
                PlayerPrefs.DeleteKey("cash");
                PlayerPrefs.DeleteKey("movie");
                PlayerPrefs.DeleteKey("xp");
                PlayerPrefs.DeleteKey("score");
                PlayerPrefs.Save();
                print("done");
            }
        }

    }

    void Start ()
    {
        // Each branch scales the inset to screen width. With a 1000 px wide screen, isRpm gives a
        // 300×300 inset at x = 500 − 150 = 350, which centres it horizontally.
        if (isRpm == true)
        {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width*0.3f;
            inset.height = Screen.width*0.3f;
            inset.x = Screen.width/2 - inset.width/2;
            inset.y = Screen.height*-0.05f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
        else if (isLRpm == true)
        {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width*0.3f;
            inset.height = Screen.width*0.3f;
            inset.x = Screen.width/2 - inset.width;
            inset.y = Screen.height*-0.1f - inset.height*0.2f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
        else if (isRRpm == true)
        {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width*0.3f;
            inset.height = Screen.width*0.3f;
            inset.x = Screen.width/2;
            inset.y = Screen.height*-0.1f - inset.height*0.2f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
        else if (isDShift == true)
        {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width*0.2f;
            inset.height = Screen.width*0.3f;
            inset.x = Screen.width*0.05f;
            inset.y = Screen.height*-0.15f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
    }
    
}
