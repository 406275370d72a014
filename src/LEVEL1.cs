/*
 * Each frame this class rates the number in IQText and checks for the level win; it also holds
 * button handlers for scene changes and a help warning. Start finds BGM, Player and DeathTester by
 * name, so those objects must exist and be active when the scene starts. A win needs ToolsTester
 * to report the item picked and the player to be below y = 0. On a win it shows the win UI, stops
 * the timer and saves progress to PlayerPrefs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class LEVEL1 : MonoBehaviour
{
    public ActionButtonDown Isdown;
    public ToolsTester Isentered;
    public IsPlayerDead Isdied;
    public GameObject WinCanvas;
    public GameObject PlayCanvas;
    public GameObject DeathCanvas;
    private GameObject DeathTester;
    public GameObject WinParticle;
    private GameObject player;
    private Vector3 playerPos;
    public Timer timer;
    public GameObject WinMusic;
    private GameObject BGM;
    public GameObject NoHelp;
    public Text IQText;
    public Text IQLevelText;
    private int IQNum;

    void Start()
    {
        BGM = GameObject.Find("BGM");
        player = GameObject.Find("Player");
        DeathTester = GameObject.Find("DeathTester");
    }

    void Update()
    {
        // This runs every frame, so a timeScale of 0 set anywhere else lasts only until this line
        // runs again.
        Time.timeScale = 1;

        // Convert.ToInt32 throws FormatException on text that is not an integer, so IQText must
        // always hold a whole number.
        IQNum = Convert.ToInt32(IQText.text);

        // Each band includes its upper bound: 80 falls in the second band and 81 in the first.
        // Anything above 100, or at or below -50, goes to the final else.
        if (IQNum <= 100 && IQNum > 80)
        {
            IQLevelText.text = "正常人水平";
        }
        else if (IQNum <= 80 && IQNum > 50)
        {
            IQLevelText.text = "人类低能水平";
        }
        else if (IQNum <= 50 && IQNum > 10)
        {
            IQLevelText.text = "人类智力缺陷水平";
        }
        else if (IQNum <= 10 && IQNum > 0)
        {
            IQLevelText.text = "动物高智商水平";
        }
        else if (IQNum <= 0 && IQNum > -10)
        {
            IQLevelText.text = "动物智商水平";
        }
        else if (IQNum <= -10 && IQNum > -50)
        {
            IQLevelText.text = "动物低能水平";
        }
        else
        {
            IQLevelText.text = "智商严重缺陷";
        }

        playerPos = player.transform.position;

        if (Isentered.IsPicked)
        {
            DeathTester.SetActive(false);
        }



        // The check repeats every frame, so once the condition holds, these activations, the
        // coroutine start and the PlayerPrefs write happen again on each frame.
        if (Isentered.IsPicked && playerPos.y < 0f)
        {
            DeathTester.SetActive(false);

            PlayCanvas.SetActive(false);

            DeathCanvas.SetActive(false);

            WinCanvas.SetActive(true);

            WinParticle.SetActive(true);

            WinMusic.SetActive(true);

            StartCoroutine(WaitForBGM());

            timer.StartEnd = false;



            // This only ever raises the saved level. A missing key reads as 0, so the first win
            // stores 11, and a higher saved value is left alone.
            if (PlayerPrefs.GetInt("level") < 11)
            {
                PlayerPrefs.SetInt("level", 11);
            }

        }

    }

    /// <summary>
    /// Only Level0 has a next level: it stores Level1 as the target and loads the Loading scene. In
    /// any other scene nothing happens.
    /// </summary>
    public void NextLevel()
    {
        string sceneName = SceneManager.GetActiveScene().name;

        switch (sceneName)
        {
            case "Level0":
                PlayerPrefs.SetString("levelNumber", "Level1");
                SceneManager.LoadScene("Loading");
                break;
        }

    }

    /// <summary>
    /// This reloads the current scene only when it is Level0 or Level1; other scenes are ignored.
    /// </summary>
    public void Restart()
    {
        string sceneName = SceneManager.GetActiveScene().name;

        switch (sceneName)
        {
            case "Level0":
                SceneManager.LoadScene("Level0");
                break;
            case "Level1":
                SceneManager.LoadScene("Level1");
                break;
        }

    }

    public void Menu()
    {
        SceneManager.LoadScene("MainMenu");
    }


    IEnumerator WaitForBGM()
    {
        yield return new WaitForSeconds(1f);
        BGM.SetActive(false);
    }

    public void NoHelper()
    {
        NoHelp.SetActive(true);
    }

    public void CloseNoHelperWarning()
    {
        NoHelp.SetActive(false);
    }
}
