/*
 * Runs the menu-to-race flow as one persistent object. In scene 2 it loads or seeds cash, xp, car
 * and score from PlayerPrefs. In scene 3 it lets the player pick a race into arata, and a loading
 * overlay then runs gonext up until scene 4 loads. While scene 4 is active, Update copies stat and
 * enemy from the finish and starter objects. In scene 5, OnGUI pays a reward chosen by arata and
 * stat, guarded by plus, and saves it. Update owns the timers and scene reads, while OnGUI draws
 * the HUD and overlays.
 */
using UnityEngine;

public class activity : MonoBehaviour
{
    public Font font1;
    public Texture2D dk;
    public Texture2D choose;
    public Texture2D ks;
    public Texture2D dm;
    public GameObject carbon;
    public string textdk;
    public string textks;
    public string textdm;
    public string arata;
    public Texture2D race;
    public Texture2D nocar;
    public bool nocardis;
    public float time;
    public Texture2D showroom;
    public string stat;
    public GameObject enemy;
    public Texture2D done;
    public bool plus = true;
    public int cashac;
    public int xpac;
    public string carac;
    public int score;
    public bool loading;
    public Texture2D load; 
    public Texture2D lost;
    public Texture2D win;
    public Texture2D loceas;
    public Texture2D locmed;
    public Texture2D lochar;
    public Texture2D bifat;
    public AudioClip enginesound;
    /// <summary>
    /// Counts seconds of the loading overlay. It is advanced only in OnGUI and read in Update.
    /// </summary>
    public float gonext;

	/// <summary>
	/// Survives scene changes, so arata, stat and plus carry from the race scenes into the results
	/// scene.
	/// </summary>
	void Awake ()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update ()
    {
        transform.position = Camera.main.transform.position;
        // When gonext reaches 9.5 s, scene 4 loads and the counter resets. OnGUI runs once per GUI
        // event, so gonext can gain several deltaTime steps in one frame.
        if (gonext >= 9.5f)
        {
            Application.LoadLevel(4);
            gonext = 0;
        }

        // Any scene other than 3 stops the overlay, so once scene 4 loads, gonext stops growing.
        if (Application.loadedLevel != 3)
            loading = false;

        // Runs every frame in scene 2. Missing keys are seeded with cash 10000, xp 0, car "N/A"
        // and score 10000, and existing keys are read back. This picks up values written by other
        // scenes.
        if (Application.loadedLevel == 2)
        {
            if (PlayerPrefs.HasKey("cash") == false)
            {
                print("iara nu are cash");
                cashac = 10000;
                PlayerPrefs.SetInt("cash", cashac);
                PlayerPrefs.Save();
            }
            else if (PlayerPrefs.HasKey("cash") == true)
                cashac = PlayerPrefs.GetInt("cash");
            
            if (PlayerPrefs.HasKey("xp") == false)
            {
                print("iara nu are xp");
                xpac = 0;
                PlayerPrefs.SetInt("xp", xpac);
                PlayerPrefs.Save();
            }
            else if (PlayerPrefs.HasKey("xp") == true)
                xpac = PlayerPrefs.GetInt("xp");

            if (PlayerPrefs.HasKey("car") == false)
            {
                print("iara nu are masina");
                carac = "N/A";
                PlayerPrefs.SetString("car", carac);
                PlayerPrefs.Save();
            }
            else if (PlayerPrefs.HasKey("car") == true)
                carac = PlayerPrefs.GetString("car");
            
            if (PlayerPrefs.HasKey("score") == false)
            {
                print("iara nu are score");
                score = 10000;
                PlayerPrefs.SetInt("score", score);
                PlayerPrefs.Save();
            }
            else if (PlayerPrefs.HasKey("score") == true)
                score = PlayerPrefs.GetInt("score");
        }

        // The "carbon" object is looked up and resized every frame in scene 3. A width of screen +
        // 10 at x = −5 overhangs 5 px on each side. On a 1080 px high screen, height is about 635
        // and y about −343.
        if (Application.loadedLevel == 3)
        {
            carbon = GameObject.Find("carbon");
            Rect inset = carbon.GetComponent<GUITexture>().pixelInset;
            inset.width = (Screen.width + 10);
            inset.x = (-5);
            inset.height = (Screen.height/ 1.7f);
            inset.y = (-(Screen.height / 3.15f));
            carbon.GetComponent<GUITexture>().pixelInset = inset;
        }

        // The no-car message stays up until time passes 2 seconds, then both are reset.
        if (nocardis == true)
            time += Time.deltaTime;

        if (time > 2)
        {
            nocardis = false;
            time = 0;
        }

        // stat and enemy are taken from scene 4 objects and cleared in scene 2. In scene 5 the
        // last value from scene 4 is still held.
        if (Application.loadedLevel == 4)
            stat = GameObject.Find("finish").GetComponent<finish>().stat;
        else if (Application.loadedLevel == 2)
            stat = null;

        if (Application.loadedLevel == 4)
            enemy = GameObject.Find("starter").GetComponent<EnemyBehaviour>().enemycar;
        else if (Application.loadedLevel == 2)
            enemy = null;
  
    }

    void OnGUI ()
    { 
        // Casting these to int truncates toward zero, so both depths set later are 0.
        float deppr = -0.6f;
        float depnoc = -0.9f;

        // Nothing is drawn while timeScale is 0.
        if (Time.timeScale != 0)
        {
            GUI.backgroundColor = new Color(0,0,0,0);
            // HUD text scales with screen width: at 1920 px the size is (int)53.76 = 53.
            GUI.skin.box.fontSize = (int)(Screen.width*0.028f);
            GUI.skin.box.fontStyle = FontStyle.Normal;
            GUI.skin.box.font = font1;
            GUI.skin.box.alignment = TextAnchor.UpperLeft;
            GUI.color = Color.black;


 
            // The cash, xp, car and score strip is shown everywhere except scenes 6 and 1.
            if (Application.loadedLevel != 6 && Application.loadedLevel != 1)
            {
            
                    GUI.Box(new Rect(Screen.width*0.03f, (-Screen.height*0.01f), Screen.width*0.33f, Screen.height*0.1f), "cash: " + cashac);
                    GUI.Box(new Rect(Screen.width*0.31f, (-Screen.height*0.01f), Screen.width*0.33f, Screen.height*0.1f), "xp: " + xpac);
                    GUI.Box(new Rect(Screen.width*0.5f, (-Screen.height*0.01f), Screen.width*0.33f, Screen.height*0.1f), "car: " + carac);
                    GUI.Box(new Rect(Screen.width*0.75f, (-Screen.height*0.01f), Screen.width*0.33f, Screen.height*0.1f), "score: " + score);
                }



            GUI.skin.box.fontSize = (Screen.width / 18);
            
            if (Application.loadedLevel == 3)
            {
                GUI.depth = (int)deppr;
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width*0.30f, Screen.height*0.08f, Screen.width*0.4f, Screen.height*0.2f), choose);
                GUI.Box(new Rect(Screen.width * 0.25f, Screen.height * 0.3f, Screen.width * 0.15f, Screen.height * 0.1f), loceas);
                GUI.Box(new Rect(Screen.width * 0.36f, Screen.height * 0.25f, Screen.width * 0.15f, Screen.height * 0.1f), locmed);
                GUI.Box(new Rect(Screen.width * 0.67f, Screen.height * 0.28f, Screen.width * 0.15f, Screen.height * 0.1f), lochar);
                // Only one selection is taken per event because of the else-if chain. arata keeps
                // the choice until another button is pressed.
                if (GUI.Button(new Rect(Screen.width*0.34f, Screen.height*0.25f, Screen.width*0.30f, Screen.height*0.38f), dk))
                    arata = "dk";
                else if (GUI.Button(new Rect(Screen.width*0.05f, Screen.height*0.25f, Screen.width*0.30f, Screen.height*0.38f), ks))
                    arata = "ks";
                else if (GUI.Button(new Rect(Screen.width*0.64f, Screen.height*0.25f, Screen.width*0.30f, Screen.height*0.38f), dm))
                    arata = "dm";
                
                // The showroom button sends the player to scene 1.
                if (GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.65f, Screen.width*0.25f, Screen.height*0.20f), showroom))
                {
                    Application.LoadLevel(1);
                }
            }

            if (Application.loadedLevel == 2)
            {
                GUI.color = Color.white;
                // Scene 2's race button leads to the selection screen in scene 3.
                if (GUI.Button(new Rect(Screen.width*0.71f, Screen.height*0.65f, Screen.width*0.25f, Screen.height*0.20f), race))
                    Application.LoadLevel(3);
            }

            GUI.skin.box.fontSize = (Screen.width / 30);
            GUI.skin.box.alignment = TextAnchor.UpperLeft;
            // The detail panel, the marker and a second race button appear only for the selected
            // race in scene 3. The race button starts loading only if carac is not "N/A";
            // otherwise it raises the no-car message.
            if (arata == "dk" && Application.loadedLevel == 3)
            {
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width*0.05f, Screen.height*0.7f, Screen.width*1f, Screen.height*0.5f), textdk);
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width * 0.52f, Screen.height * 0.175f, Screen.width * 0.1f, Screen.height * 0.1f), bifat);
                if (GUI.Button(new Rect(Screen.width*0.71f, Screen.height*0.65f, Screen.width*0.25f, Screen.height*0.20f), race))
                {
                    if (carac != "N/A")
                    {
                        loading = true;
                        GetComponent<AudioSource>().PlayOneShot(enginesound);
                    }
                    else if (carac == "N/A")
                        nocardis = true;
                }
            }
            else if (arata == "ks" && Application.loadedLevel == 3)
            {
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width*0.05f, Screen.height*0.7f, Screen.width*1f, Screen.height*0.5f), textks);
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width * 0.18f, Screen.height * 0.175f, Screen.width * 0.1f, Screen.height * 0.1f), bifat);
                if (GUI.Button(new Rect(Screen.width*0.71f, Screen.height*0.65f, Screen.width*0.25f, Screen.height*0.20f), race))
                {
                    if (carac != "N/A")
                    {
                        loading = true;
                        GetComponent<AudioSource>().PlayOneShot(enginesound);
                    }
                    else if (carac == "N/A")
                        nocardis = true;
                }
            }
            else if (arata == "dm" && Application.loadedLevel == 3)
            {
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width*0.05f, Screen.height*0.7f, Screen.width*1f, Screen.height*0.5f), textdm);
                GUI.color = Color.white;
                GUI.Box(new Rect(Screen.width * 0.82f, Screen.height * 0.175f, Screen.width * 0.1f, Screen.height * 0.1f), bifat);
                if (GUI.Button(new Rect(Screen.width*0.71f, Screen.height*0.65f, Screen.width*0.25f, Screen.height*0.20f), race))
                {
                    if (carac != "N/A")
                    {
                        loading = true;
                        GetComponent<AudioSource>().PlayOneShot(enginesound);
                    }
                    else if (carac == "N/A")
                        nocardis = true;
                }
             }
            // Result text is centred from here on.
            GUI.skin.box.alignment = TextAnchor.MiddleCenter;
            // Rewards are paid once per results visit, because plus turns false after paying and
            // only returns to true in scene 3. A win adds xp 5/10/15 and cash and score
            // 1500/2000/5000 for ks/dk/dm, while a loss adds 2/3/4 and 25/50/75. For example,
            // 10000 cash plus a dm win gives 15000.
            if (Application.loadedLevel == 5)
            {
                if (stat == "winner")
                {
                    if (arata == "ks" && plus == true)
                    {
                        xpac = xpac + 5;
                        PlayerPrefs.SetInt("xp", xpac);
                        PlayerPrefs.Save();
                        cashac = cashac + 1500;
                        PlayerPrefs.SetInt("cash", cashac);
                        PlayerPrefs.Save();
                        score = score + 1500;
                        PlayerPrefs.SetInt("score", score);
                        PlayerPrefs.Save();
                        plus = false;
                    }
                    else if (arata == "dk" && plus == true)
                    {
                        xpac = xpac + 10;
                        PlayerPrefs.SetInt("xp", xpac);
                        PlayerPrefs.Save();
                        cashac = cashac + 2000;
                        PlayerPrefs.SetInt("cash", cashac);
                        PlayerPrefs.Save();
                        score = score + 2000;
                        PlayerPrefs.SetInt("score", score);
                        PlayerPrefs.Save();
                        plus = false;
                    }
                    else if (arata == "dm" && plus == true)
                    {
                        xpac = xpac + 15;
                        PlayerPrefs.SetInt("xp", xpac);
                        PlayerPrefs.Save();
                        cashac = cashac + 5000;
                        PlayerPrefs.SetInt("cash", cashac);
                        PlayerPrefs.Save();
                        score = score + 5000;
                        PlayerPrefs.SetInt("score", score);
                        PlayerPrefs.Save();
                        plus = false;
                    }
                    
                    GUI.skin.box.fontSize = (Screen.width / 19);
                    GUI.color = new Color32(0, 120, 255, 255);
                    // The "rezultat" object's material shows the win texture.
                    GameObject.Find("rezultat").gameObject.GetComponent<Renderer>().material.mainTexture = win;
                }
                else if (stat == "loser")
                {
                    if (arata == "ks" && plus == true)
                    {
                        xpac = xpac + 2;
                        PlayerPrefs.SetInt("xp", xpac);
                        PlayerPrefs.Save();
                        cashac = cashac + 25;
                        PlayerPrefs.SetInt("cash", cashac);
                        PlayerPrefs.Save();
                        score = score + 25;
                        PlayerPrefs.SetInt("score", score);
                        PlayerPrefs.Save();
                        plus = false;
                    }
                    else if (arata == "dk" && plus == true)
                    {
                        xpac = xpac + 3;
                        PlayerPrefs.SetInt("xp", xpac);
                        PlayerPrefs.Save();
                        cashac = cashac + 50;
                        PlayerPrefs.SetInt("cash", cashac);
                        PlayerPrefs.Save();
                        score = score + 50;
                        PlayerPrefs.SetInt("score", score);
                        PlayerPrefs.Save();
                        plus = false;
                    }
                    else if (arata == "dm" && plus == true)
                    {
                        xpac = xpac + 4;
                        PlayerPrefs.SetInt("xp", xpac);
                        PlayerPrefs.Save();
                        cashac = cashac + 75;
                        PlayerPrefs.SetInt("cash", cashac);
                        PlayerPrefs.Save();
                        score = score + 75;
                        PlayerPrefs.SetInt("score", score);
                        PlayerPrefs.Save();
                        plus = false;
                    }
            
                    GUI.skin.box.fontSize = (Screen.width / 19);
                    GUI.color = new Color32(255, 50, 0, 255);   
                    // A loss shows the lost texture on the same object.
                    GameObject.Find("rezultat").gameObject.GetComponent<Renderer>().material.mainTexture = lost;
                }
                GUI.color = Color.white;
                // Done returns to scene 2, where Update reloads the saved values into the HUD
                // fields.
                if (GUI.Button(new Rect(Screen.width * 0.8f, Screen.height * 0.65f, Screen.width * 0.2f, Screen.width * 0.12f), done))
                    Application.LoadLevel(2);
            }

            // Re-arms the reward, so the next race's results can pay again.
            if (Application.loadedLevel == 3)
                plus = true;

            // While loading is true, the overlay is drawn above other GUI, and gonext advances
            // toward the 9.5 s threshold checked in Update.
            if (loading == true)
            {
                GUI.depth = -3;
                GUI.Box(new Rect(Screen.width*0.275f, Screen.height*0.45f, Screen.width*0.45f, Screen.height*0.25f), load);
                gonext = gonext + Time.deltaTime;
            }


            // The no-car message is drawn at depth 0 and depth is then reset to 0.
            if (nocardis == true)
            {
                GUI.depth = (int)depnoc;
                GUI.Box(new Rect(Screen.width*0.5f - Screen.width*0.15f, Screen.height*0.5f, Screen.width*0.4f, Screen.height*0.2f), nocar);
                GUI.depth = 0;
            }
        }
    }

    /// <summary>
    /// Sets the three race descriptions. An arata of "none" matches no panel, so nothing is
    /// selected until a button is pressed.
    /// </summary>
    void Start () 
    {
        textdk = " Vegas Ave. Race";
        textks = " Boardwalk Ave. Race";
        textdm = " Kentucky Ave. Race";
        arata = "none";
    }
}
