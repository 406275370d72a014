using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The action button: IsActionButtonDown is true while it is pressed.
/// </summary>
public class ActionButtonDown : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public bool IsActionButtonDown = false;

    public void OnPointerDown(PointerEventData eventData)
    {
        IsActionButtonDown = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        IsActionButtonDown = false;
    }
}
