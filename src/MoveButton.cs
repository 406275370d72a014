/*
 * Makes a UI element follow the pointer while dragged and flags a win when the drag offset falls
 * inside a set window. OnBeginDrag records the start position, and OnDrag stores the offset with
 * screen y moved into z. Update tests that offset every frame. OnEndDrag returns the element to
 * its start position half a second after release.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;


public class MoveButton : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{

    public ActionButtonDown IsDown;
    public bool IsLevel1Win;

    private Vector3 m_StartPos;
    private Vector3 m_PlayerDir;

    public void OnEndDrag(PointerEventData eventData)
    {
        StartCoroutine(WaitForBack());
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 offset = Input.mousePosition - m_StartPos;
        this.transform.position = Input.mousePosition;
        m_PlayerDir = new Vector3(offset.x, 0f, offset.y);
    }

    void Update()
    {
        // Example: a drag 500 pixels left with 20 pixels of vertical drift gives (-500, 0, 20),
        // which sets the flag if the action button is up. The offset is kept after the drag ends,
        // and the flag is never cleared here.
        if (m_PlayerDir.x > -600f && m_PlayerDir.x < -400f && m_PlayerDir.z < 90f && m_PlayerDir.z > -90f && IsDown.IsActionButtonDown == false)
        {
            IsLevel1Win = true;
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        m_StartPos = this.transform.position;
    }

    IEnumerator WaitForBack()
    {
        yield return new WaitForSeconds(.5f);
        this.transform.position = m_StartPos;
    }
}
