/*
 * Any trigger entry wins the level. It plays the win music, hides the pause, playing and
 * death-test objects, stops the music and timer, shows the win canvas and particles, removes the
 * player and asks for an interstitial ad.
 */
using UnityEngine;

public class Level10 : MonoBehaviour
{
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;
    public GameObject PauseCanvas;
    public GameObject DeathTester;
    public Timer timer;
    public GameObject WinMusic;
    GameObject BGM;
    GameObject Player;
    public GameObject WinParticle;
    public Ad ads;
    bool flag;
    public Pause pause;
    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find skips inactive objects, so BGM and Player must be active when the scene
        // starts.
        BGM = GameObject.Find("BGM");
        Player = GameObject.Find("Player");
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        WinMusic.SetActive(true);
        PauseCanvas.SetActive(false);
        PlayingCanvas.SetActive(false);
        // This runs before Player.SetActive(false) below, so the death tester is off before the
        // player disappears.
        DeathTester.SetActive(false);
        BGM.SetActive(false);
        WinCanvas.SetActive(true);
        timer.StartEnd = false;
        WinParticle.SetActive(true);
        Player.SetActive(false);
        ads.ShowInterstitialAd();
    }
}
