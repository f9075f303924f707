/*
 * Lets the player drag this object with the mouse, raising down, move and up events at each phase,
 * then snaps it back on release. The press stores its position in the shared GameManager; the
 * release restores it, re-enables the s1, s2 and dot1 colliders and sets b_dotReleased.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
public class Drag1 : MonoBehaviour
{
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        // Keeps the gap between object and cursor world point so dragging holds the grab point
        // under the cursor instead of jumping the object's centre to it.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

        Cursor.visible = true;

        if (ActionDownEvent != null)
        {
            ActionDownEvent.Invoke();
        }

        GameManager.Instance.is_old_position = gameObject.transform.position;
    }

    void OnMouseDrag()
    {
        var curScreenPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPos) + offset;

        transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent.Invoke();
        }
    }
    void OnMouseUp()
    {
        Cursor.visible = true;

        if (ActionUpEvent != null)
        {
            ActionUpEvent.Invoke();
        }

        gameObject.transform.position = GameManager.Instance.is_old_position;
        GameObject.Find("s1").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("s2").GetComponent<BoxCollider2D>().enabled = true;
        GameObject.Find("dot1").GetComponent<BoxCollider2D>().enabled = true;
        GameManager.Instance.b_dotReleased = true;

    }
}
