// Stand-in for 2D Toolkit's tk2dButton: a click on its object, while the button is enabled,
// sends its message, with itemNumber, to its target. The scene sets the target and message.
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class tk2dButton : MonoBehaviour
{
    public int itemNumber;
    public GameObject targetObject;
    public string messageName;

    void OnMouseUp()
    {
        if (enabled && targetObject != null)
        {
            targetObject.SendMessage(messageName, itemNumber);
        }
    }
}
