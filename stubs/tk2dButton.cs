// Stand-in for 2D Toolkit's tk2dButton.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
    public int itemNumber;
}
