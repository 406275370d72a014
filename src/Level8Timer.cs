/*
 * Runs a scripted countdown on a text label and opens the banned window when it finishes.
 * ServerList sets Level8timeR to 15 and then calls start, which launches one coroutine. The
 * coroutine waits through fixed, uneven steps, and after each one subtracts the same amount and
 * rewrites the label to one decimal place. The steps add up to exactly 15 seconds, so the label
 * reaches 0.0 just as the window appears.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level8Timer : MonoBehaviour
{
    public Text Level8timer;
    public float Level8timeR;

    public GameObject BannedWindow;

    /// <summary>
    /// Lowercase, so Unity does not call it on its own; each call starts another countdown on the
    /// same field.
    /// </summary>
    public void start()
    {
        StartCoroutine(Level8Time());
    }

    IEnumerator Level8Time()
    {
        // Five 0.1-second ticks come first: starting from 15, the label reads 14.9 down to 14.5.
        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        // Longer steps make the label jump: 14.5 becomes 11.5, then 9.7, 7.9, 6.9, 5.0 and 3.0.
        yield return new WaitForSeconds(3f);
        Level8timeR -= 3f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(1.8f);
        Level8timeR -= 1.8f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(1.8f);
        Level8timeR -= 1.8f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(1f);
        Level8timeR -= 1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(1.9f);
        Level8timeR -= 1.9f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(2f);
        Level8timeR -= 2f;
        Level8timer.text = Level8timeR.ToString("f1");

        // Ten more 0.1-second ticks take it from 3.0 to 2.0.
        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        yield return new WaitForSeconds(0.1f);
        Level8timeR -= 0.1f;
        Level8timer.text = Level8timeR.ToString("f1");

        // A last 2-second step; repeated float subtraction may leave a tiny remainder, which the
        // f1 format hides.
        yield return new WaitForSeconds(2f);
        Level8timeR -= 2f;
        Level8timer.text = Level8timeR.ToString("f1");

        // Shown after 15 seconds of scaled time, by which point the label reads 0.0.
        BannedWindow.SetActive(true);
    }
}
