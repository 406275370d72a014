/*
 * Wins the level when any 2D collider enters this trigger. It swaps the playing UI and music for
 * the win UI, stops the timer, hides the player and shows an interstitial ad.
 */
using UnityEngine;

public class Level8 : MonoBehaviour
{
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;

    public Timer timer;

    public GameObject WinMusic;
    private GameObject BGM;
    private GameObject Player;
    public GameObject WinParticle;

    public Ad ads;

    void Start()
    {
        BGM = GameObject.Find("BGM");
        Player = GameObject.Find("Player");
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        WinMusic.SetActive(true);
        PlayingCanvas.SetActive(false);
        BGM.SetActive(false);
        WinCanvas.SetActive(true);
        timer.StartEnd = false;
        WinParticle.SetActive(true);

        // Saved progress only rises: a stored level of 95 stays, while 40 becomes 91.
        if (PlayerPrefs.GetInt("level") < 91)
        {
            PlayerPrefs.SetInt("level", 91);
        }

        Player.SetActive(false);

        ads.ShowInterstitialAd();
    }
}
