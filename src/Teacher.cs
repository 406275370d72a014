/*
 * Hides teacherText ten seconds after the object starts, using a coroutine launched from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Teacher : MonoBehaviour {

	public GameObject teacherText;

	// Use this for initialization
	void Start () {
        StartCoroutine(Wait()); 
	}


    IEnumerator Wait()
    {
        yield return new WaitForSeconds(10f);
        teacherText.SetActive(false);
    }
}
