/*
 * This object's Image runs a colour cycle driven by clicks. Each ColorChanger call advances
 * colorStep, and Update applies that step's colour every frame. Step 1 hides YesBtn and shows
 * ZheDangImage. Step 20 clears the image, hides ZheDangImage and shows YesBtn for 0.7 seconds.
 * After that, WaitCloseYesBtn hides YesBtn again and resets the cycle to step 1. YesButton
 * deactivates Self.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LoadingChanger : MonoBehaviour
{
    /// <summary>
    /// colorStep starts at 0, which matches no case, so nothing changes until the first
    /// ColorChanger call.
    /// </summary>
    int colorStep;
    public GameObject LoaderBtn;
    public GameObject YesBtn;
    public GameObject Self;
    public GameObject ZheDangImage;
    /// <summary>
    /// Each call adds one, and Update wraps a value of 21 back to step 1.
    /// </summary>
    public void ColorChanger()
    {
        colorStep += 1;
    }
    void Update()
    {
        // The current step is applied again every frame, with a new GetComponent lookup each time.
        // Values outside 1 to 21 change nothing.
        switch(colorStep)
        {
            case 1:
                GetComponent<Image>().color = new Color(0, 0, 100, 255);
                // Step 1 is where each cycle hides YesBtn and brings back the covering image.
                YesBtn.SetActive(false);
                ZheDangImage.SetActive(true);
                break;
            case 2:
                GetComponent<Image>().color = new Color(0, 0, 255, 255);
                break;
            case 3:
                GetComponent<Image>().color = new Color(0, 255, 255, 255);
                break;
            case 4:
                GetComponent<Image>().color = new Color(0, 255, 150, 255);
                break;
            case 5:
                GetComponent<Image>().color = new Color(0, 0, 255, 255);
                break;
            case 6:
                GetComponent<Image>().color = new Color(255, 0, 255, 255);
                break;
            case 7:
                GetComponent<Image>().color = new Color(255, 150, 0, 255);
                break;
            case 8:
                GetComponent<Image>().color = new Color(255, 150, 255, 255);
                break;
            case 9:
                GetComponent<Image>().color = new Color(167, 255, 0, 255);
                break;
            case 10:
                GetComponent<Image>().color = new Color(0, 0, 100, 255);
                break;
            case 11:
                GetComponent<Image>().color = new Color(0, 0, 255, 255);
                break;
            case 12:
                GetComponent<Image>().color = new Color(0, 255, 255, 255);
                break;
            case 13:
                GetComponent<Image>().color = new Color(0, 255, 150, 255);
                break;
            case 14:
                GetComponent<Image>().color = new Color(0, 0, 255, 255);
                break;
            case 15:
                GetComponent<Image>().color = new Color(255, 0, 255, 255);
                break;
            case 16:
                GetComponent<Image>().color = new Color(255, 150, 0, 255);
                break;
            case 17:
                GetComponent<Image>().color = new Color(150, 150, 150, 255);
                break;
            case 18:
                GetComponent<Image>().color = new Color(167, 255, 0, 255);
                break;
            case 19:
                GetComponent<Image>().color = new Color(0, 255, 255, 255);
                break;
            // Only step 20 reveals YesBtn. This case runs on every frame colorStep stays 20, but
            // the wait starts only on the frame that reveals YesBtn.
            case 20:
                // An alpha of zero makes the image fully transparent for the reveal.
                GetComponent<Image>().color = new Color(0, 0, 0, 0);
                ZheDangImage.SetActive(false);
                if (YesBtn.activeSelf == false)
                {
                    StartCoroutine(WaitCloseYesBtn());
                }
                YesBtn.SetActive(true);
                break;
            // This is reached only when ColorChanger is called while at step 20, and it restarts
            // the cycle at step 1.
            case 21:
                colorStep = 1;
                break;
        }
    }
    /// <summary>
    /// After 0.7 seconds it hides YesBtn, restores the covering image and restarts at step 1. This
    /// leaves a short window at step 20 in which YesBtn is visible.
    /// </summary>
    IEnumerator WaitCloseYesBtn()
    {
        yield return new WaitForSeconds(0.7f);
        YesBtn.SetActive(false);
        ZheDangImage.SetActive(true);
        colorStep = 1;
    }
    public void YesButton()
    {
        StopCoroutine(WaitCloseYesBtn());
        // Hiding Self is how a press of YesBtn ends the colour cycle.
        Self.SetActive(false);
    }
}
