/*
 * The presser moves down on a player who stays too long. Four seconds after a collider enters the
 * trigger, the presser moves down on each frame the player controller is grounded. Leaving the
 * trigger cancels the wait and stops the movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Presser : MonoBehaviour
{
    public UnityStandardAssets._2D.PlatformerCharacter2D PlayerController;
    bool EnterPresser;
    public GameObject presser;
    // Update is called once per frame
    void Update()
    {
        if (PlayerController.m_Grounded && EnterPresser)
        {
            // This moves one unit per second, whatever the frame rate.
            presser.transform.Translate(Vector3.down * 1 * Time.deltaTime);
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // The coroutine is started by name so that StopCoroutine("A") in OnTriggerExit2D can
        // cancel it.
        StartCoroutine("A");
    }
    void OnTriggerExit2D(Collider2D other)
    {
        StopCoroutine("A");
        EnterPresser = false;
    }
    IEnumerator A()
    {
        yield return new WaitForSeconds(4);
        EnterPresser = true;
    }
}
