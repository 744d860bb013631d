/*
 * Keeps one background-music object alive across scene loads. The first instance to wake becomes
 * the shared instance, survives scene changes and spawns the loading screen from Resources. Any
 * later copy destroys itself. The survivor starts its AudioSource on Start only when sound is
 * enabled.
 */
using System;
using UnityEngine;

public class BackgroundMusicController : MonoBehaviour
{
    private static BackgroundMusicController mInstance = null;

    public static BackgroundMusicController instance
    {    
        get
        {
            return mInstance;
        }
    }

    public BackgroundMusicController() { }

    public void Awake()
    {
        if (mInstance == null)
        {
            mInstance = this;
            DontDestroyOnLoad(gameObject);
            UnityEngine.Object.Instantiate(Resources.Load("SubMenus/LoadingScreen"));
        }               
        else
        {
            Debug.Log("DESTROY");
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        play();
    }

    // Update is called once per frame
    void Update()
    {
            
    }

    public void play()
    {
        // The isPlaying check stops a repeated call from restarting the track from the beginning.
        if ((ControllerScript.isSoundOn())
        && (!GetComponent<AudioSource>().isPlaying))
        {
            GetComponent<AudioSource>().Play();
        }
    }
    
    public void stop()
    {
        GetComponent<AudioSource>().Stop();
    }

  
}
