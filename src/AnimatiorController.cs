/*
 * Any 2D trigger entry enables the gate's Animator. A coroutine then enables the lift's Animator
 * after one second, hides Block five seconds later, and hides the lift one second after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class AnimatiorController : MonoBehaviour
{

    public GameObject lift;
    public GameObject gate;
    public GameObject Block;
    void OnTriggerEnter2D(Collider2D other)
    {
        gate.GetComponent<Animator>().enabled = true;
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(1f);
        lift.GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(5f);
        Block.SetActive(false);
        yield return new WaitForSeconds(1f);
        lift.SetActive(false);
    }
}
