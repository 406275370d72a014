/*
 * Any trigger entry wins the level. It plays the win music, stops the background music and timer,
 * shows the win canvas and particles, raises the saved level to at least 51, then removes the
 * death tester and player and asks for an ad.
 */
using UnityEngine;

public class Level4 : MonoBehaviour
{
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;
    public Timer timer;
    public GameObject WinMusic;
    GameObject BGM;
    GameObject Player;
    public GameObject DeathTester;
    public GameObject WinParticle;
    public Ad ads;
    // Start is called before the first frame update
    void Start()
    {
        BGM = GameObject.Find("BGM");
        Player = GameObject.Find("Player");
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        WinMusic.SetActive(true);
        PlayingCanvas.SetActive(false);
        BGM.SetActive(false);
        WinCanvas.SetActive(true);
        timer.StartEnd = false;
        WinParticle.SetActive(true);
        // This only raises the stored level: a saved 60 stays 60, while a missing key reads as 0
        // and becomes 51.
        if (PlayerPrefs.GetInt("level") < 51)
        {
            PlayerPrefs.SetInt("level", 51);
        }
        // The death tester is turned off before the player is deactivated on the next line.
        DeathTester.SetActive(false);
        Player.SetActive(false);
        ads.ShowInterstitialAd();
    }
}
