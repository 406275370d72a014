/*
 * Each frame it polls the drag button's win flag. On the first frame the flag is true, it plays a
 * kick sound, shows the win screen and particles, hides the player, stops the timer, raises the
 * saved level and asks for an ad. The background music is cut one second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Level2 : MonoBehaviour
{
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;
    GameObject Player;
    public MoveButton IsWin;
    public Timer timer;
    public GameObject WinMusic;
    GameObject BGM;
    public GameObject WinParticle;
    public Ad ads;
    bool flag = true;
    public AudioClip Kicked;
    AudioSource SoundEffect;
    public GameObject Effector;
    // Start is called before the first frame update
    void Start()
    {
        BGM = GameObject.Find("BGM");
        Player = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // IsLevel1Win stays true after the win, so flag is what limits this block to a single run.
        if (IsWin.IsLevel1Win && flag)
        {
            flag = false;
            SoundEffect = this.Effector.GetComponent<AudioSource>();
            SoundEffect.PlayOneShot(Kicked);
            WinMusic.SetActive(true);
            PlayingCanvas.SetActive(false);
            WinCanvas.SetActive(true);
            Player.SetActive(false);
            // BGM keeps playing for one second next to the kick and win music, then WaitForBGM
            // disables it.
            StartCoroutine(WaitForBGM());
            timer.StartEnd = false;
            WinParticle.SetActive(true);
            // The stored level only rises: a saved 35 stays 35, while a saved 5 becomes 21.
            if (PlayerPrefs.GetInt("level") < 21)
            {
                PlayerPrefs.SetInt("level", 21);
            }
            ads.ShowInterstitialAd();
        }
    }
    IEnumerator WaitForBGM()
    {
        yield return new WaitForSeconds(1f);
        BGM.SetActive(false);
    }
}
