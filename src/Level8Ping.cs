using UnityEngine.EventSystems;
using UnityEngine;
using System.Collections;

/// <summary>
/// Reports presses late: 2.5 s after pointer down LorR becomes 1, and 1.5 s after pointer up it
/// returns to 0.
/// </summary>
public class Level8Ping : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool IsDown = false;
    public ButtonController BC;
    private bool Level8Flag = true;
    private bool IsHeld = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        IsHeld = true;
        // Only one delayed report runs at a time; an event arriving while one is pending is
        // dropped, though a release dropped during a press is reported after it.
        if(Level8Flag == true)
        {
            StartCoroutine(PingWaitDown());
            Level8Flag = false;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        IsHeld = false;
        if(Level8Flag == true)
        {
            StartCoroutine(PingWaitUp());
            Level8Flag = false;
        }       
    }

    IEnumerator PingWaitDown()
    {
        yield return new WaitForSeconds(2.5f);
        IsDown = true;
        BC.LorR = 1;
        Level8Flag = true;
        // A release dropped while this press was pending is reported now, so LorR does not stay 1.
        if (IsHeld == false)
        {
            OnPointerUp(null);
        }
    }

    IEnumerator PingWaitUp()
    {
        yield return new WaitForSeconds(1.5f);
        IsDown = true;
        BC.LorR = 0;
        Level8Flag = true;
    }
}
