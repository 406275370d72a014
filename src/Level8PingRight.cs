using UnityEngine.EventSystems;
using UnityEngine;
using System.Collections;

/// <summary>
/// Same delayed reporting as Level8Ping, but a press sets LorR to 2 instead of 1.
/// </summary>
public class Level8PingRight : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool IsDown = false;
    public ButtonController BC;
    private bool Level8Flag = true;
    private bool IsHeld = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        IsHeld = true;
        // While a report is pending, further down or up events are ignored, though a release
        // ignored during a press is reported after it.
        if (Level8Flag == true)
        {
            StartCoroutine(PingWaitDown());
            Level8Flag = false;
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        IsHeld = false;
        if (Level8Flag == true)
        {
            StartCoroutine(PingWaitUp());
            Level8Flag = false;
        }
    }

    IEnumerator PingWaitDown()
    {
        yield return new WaitForSeconds(2.5f);
        IsDown = true;
        BC.LorR = 2;
        Level8Flag = true;
        // A release dropped while this press was pending is reported now, so LorR does not stay 2.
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
