/*
 * Runs a timed attack sequence that ends in a one-second tap window. FirstAttack cycles Safe, Warn
 * and Attacker five times, then shows Danger and sets flag. Tapping this object's collider while
 * flag is set stops the sequence and starts Win; otherwise Attacker is switched on and left on.
 * The object keeps following the player, three units to its left at height 8.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Monster : MonoBehaviour
{
    private bool flag = false;
    public Transform Player;
    public GameObject Attacker;
    public GameObject Safe;
    public GameObject Warn;
    public GameObject Danger;

    public GameObject Up;
    public GameObject Left;
    public GameObject Right;
    public GameObject DeathCanvas;
    public GameObject PlayingCanvas;
    public GameObject WinCanvas;

    public Timer timer;

    public GameObject WinMusic;
    private GameObject BGM;
    public GameObject DeathTester;
    public GameObject WinParticle;

    public Ad ads;

    void Update()
    {
        float x = Player.position.x;
        transform.position = new Vector3(x - 3, 8, 0);
    }

    void Start()
    {
        Safe.SetActive(true);
        Warn.SetActive(false);
        StartCoroutine(FirstAttack());
    }

    void OnMouseDown()
    {
        if (flag == true)
        {
            // Stopping FirstAttack first keeps it from turning Attacker on after the win has
            // started; clearing flag keeps a second tap from running the win again.
            flag = false;
            StopAllCoroutines();
            StartCoroutine(Win());
            DeathCanvas.SetActive(false);
        }
    }

    IEnumerator FirstAttack()
    {
        // Each cycle lasts 4.5 seconds: 3 safe, 1 warned and 0.5 with Attacker active; five cycles
        // take 22.5.
        for (int i = 0; i < 5; i++)
        {
            yield return new WaitForSeconds(3f);
            Warn.SetActive(true);
            Safe.SetActive(false);
            yield return new WaitForSeconds(1f);
            Attacker.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            Attacker.SetActive(false);
            Warn.SetActive(false);
            Safe.SetActive(true);
        }

        // The tap window opens 25.5 seconds after Start and closes one second later.
        yield return new WaitForSeconds(3);
        flag = true;
        Safe.SetActive(false);
        Danger.SetActive(true);
        // Up, Left and Right stay hidden from here on; nothing in this class shows them again.
        Up.SetActive(false);
        Left.SetActive(false);
        Right.SetActive(false);
        yield return new WaitForSeconds(1f);
        flag = false;
        Attacker.SetActive(true);
    }
    IEnumerator Win()
    {
        // DeathCanvas is already hidden by the tap; the win UI appears one second after it.
        yield return new WaitForSeconds(1f);
        Danger.SetActive(false);
        Safe.SetActive(true);

        BGM = GameObject.Find("BGM");
        WinMusic.SetActive(true);
        PlayingCanvas.SetActive(false);
        BGM.SetActive(false);
        WinCanvas.SetActive(true);
        timer.StartEnd = false;
        WinParticle.SetActive(true);
        // Saved progress only rises, to at least 81.
        if (PlayerPrefs.GetInt("level") < 81)
        {
            PlayerPrefs.SetInt("level", 81);
        }
        DeathTester.SetActive(false);

        ads.ShowInterstitialAd();
    }
}
