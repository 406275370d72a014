/*
 * Win ends the level. It swaps the playing canvas for the win canvas, plays the win music, raises
 * the saved level to at least 31, stops the background music and timer, shows particles and asks
 * for an ad.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour
{
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;
    public GameObject WinMusic;
    GameObject BGM;
    public Timer timer;
    public GameObject WinParticle;
    public Ad ads;
    // Start is called before the first frame update
    void Start()
    {
        // BGM is found by name here, so Win relies on Start having already run.
        BGM = GameObject.Find("BGM");
    }

    public void Win()
    {
        PlayingCanvas.SetActive(false);
        WinCanvas.SetActive(true);
        WinMusic.SetActive(true);
        // The stored level only rises: a saved 40 stays 40, while a saved 21 becomes 31.
        if (PlayerPrefs.GetInt("level") < 31)
        {
            PlayerPrefs.SetInt("level", 31);
        }
        BGM.SetActive(false);
        timer.StartEnd = false;
        WinParticle.SetActive(true);
        ads.ShowInterstitialAd();
    }
}
