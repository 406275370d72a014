/*
 * Each frame it looks for the player. Once the player is missing, it shows the death canvas, sets
 * the reason on VoidDeath and reloads the Level7 scene five seconds later, and IsActionED keeps
 * this to one run until the reload.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Level7Dead : MonoBehaviour
{
    GameObject player;
    public GameObject DeathCanvas;
    public GameObject PlayingCanvas;
    public bool IsActionED = false;
    public Death VoidDeath;
    void Update()
    {
        player = GameObject.Find("Player");
        if (player == null && !IsActionED)
        {
            PlayingCanvas.SetActive(false);
            DeathCanvas.SetActive(true);
            IsActionED = true;
            VoidDeath.DiedBecause = "你以为这样就能摆脱了吗？";
            // Reloading the scene recreates this component, so IsActionED starts false again.
            StartCoroutine(DeadWait());
        }
    }
    IEnumerator DeadWait()
    {
        yield return new WaitForSeconds(5);
        SceneManager.LoadScene("Level7");
    }
}
