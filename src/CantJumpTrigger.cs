/*
 * While a 2D collider is inside this trigger, the six assigned Dragger objects are active; they
 * are switched off again when a collider leaves.
 */
using UnityEngine;


public class CantJumpTrigger : MonoBehaviour
{

    public GameObject Dragger1;
    public GameObject Dragger2;
    public GameObject Dragger3;
    public GameObject Dragger4;
    public GameObject Dragger5;
    public GameObject Dragger6;
    void OnTriggerEnter2D(Collider2D other)
    {
        Dragger1.SetActive(true);
        Dragger2.SetActive(true);
        Dragger3.SetActive(true);
        Dragger4.SetActive(true);
        Dragger5.SetActive(true);
        Dragger6.SetActive(true);
    }

    /// <summary>
    /// Any single exit turns all six off, even if another collider is still inside, because no
    /// count of overlapping colliders is kept.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        Dragger1.SetActive(false);
        Dragger2.SetActive(false);
        Dragger3.SetActive(false);
        Dragger4.SetActive(false);
        Dragger5.SetActive(false);
        Dragger6.SetActive(false);
    }
}
