using UnityEngine;

public class Level3 : MonoBehaviour
{
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;
    public GameObject Diamond;
    public Timer timer;
    public GameObject WinMusic;
    public GameObject WinParticle;
    GameObject BGM;
    public UnityStandardAssets._2D.Platformer2DUserControl StopWalking;
    public Ad ads;
    bool IsWon;
    // Start is called before the first frame update
    void Start()
    {
        BGM = GameObject.Find("BGM");
    }
    /// <summary>
    /// Stay, not Enter: this runs on every physics step while a collider overlaps, so IsWon lets
    /// only the first step win, save and call the ad.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (IsWon)
        {
            return;
        }
        IsWon = true;
        WinMusic.SetActive(true);
        PlayingCanvas.SetActive(false);
        BGM.SetActive(false);
        WinCanvas.SetActive(true);
        Diamond.SetActive(false);
        timer.StartEnd = false;
        StopWalking.h = 0;
        WinParticle.SetActive(true);
        // Raises saved "level" to 41 but never lowers it.
        if (PlayerPrefs.GetInt("level") < 41)
        {
            PlayerPrefs.SetInt("level", 41);
        }
        ads.ShowInterstitialAd();
    }
}
