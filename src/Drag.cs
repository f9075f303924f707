/*
 * Moves its object with the mouse while keeping the grab offset, hides the cursor during the drag,
 * and raises down, move and up events. The BoxCollider is required because Unity sends the OnMouse
 * callbacks only to objects that have a collider.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        // The offset keeps the object from jumping to the cursor. For example, an object at (1,0)
        // grabbed at (0.5,0) gets offset (0.5,0); moving the cursor to (2,0) then places the
        // object at (2.5,0).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = false;
        // The null check skips the call when nothing has subscribed.
        if (this.ActionDownEvent != null)
        {
            this.ActionDownEvent();
        }
    }
    void OnMouseDrag()
    {
        Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
        transform.position = cursorPosition;
        if (this.ActionMoveEvent != null)
        {
            this.ActionMoveEvent();
        }
    }
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (this.ActionUpEvent != null)
        {
            this.ActionUpEvent();
        }
    }
}
