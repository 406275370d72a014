/*
 * A UI element can be dragged with the pointer. Drag start records its position, each drag event
 * moves it to the mouse, and two seconds after release it snaps back to the recorded start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class MoveButton3 : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    Vector3 m_StartPos;
    Vector3 m_PlayerDir;
    public void OnEndDrag(PointerEventData eventData)
    {
        // Each release starts its own two-second wait, so several quick releases each snap the
        // element back in turn.
        StartCoroutine(WaitForBack());
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 offset = Input.mousePosition - m_StartPos;
        transform.position = Input.mousePosition;
        // The offset from the start is stored as an x/z direction, with screen y mapped to z.
        m_PlayerDir = new Vector3(offset.x, 0, offset.y);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        m_StartPos = transform.position;
    }
    IEnumerator WaitForBack()
    {
        yield return new WaitForSeconds(2);
        transform.position = m_StartPos;
    }
}
