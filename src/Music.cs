/*
 * Keeps this object alive across scene loads and counts seconds in timp while scene 6 is loaded.
 * It follows the main camera except in scene 3, where it is parked far away.
 */
using UnityEngine;

public class Music : MonoBehaviour
{
    public float timp;

    void Awake ()
    {
        DontDestroyOnLoad(this);
    }

    void Update ()
    {
        if (Application.loadedLevel == 6)
            timp += Time.deltaTime;
        if (Application.loadedLevel != 3)
            this.gameObject.transform.position = Camera.main.transform.position;
        else if (Application.loadedLevel == 3)
            this.gameObject.transform.position = new Vector3(5000,5000,5000);
    }

    void Start ()
    {
        timp = 0;
    }

}
