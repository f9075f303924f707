/*
 * Forwards a value passed to HandleInput into the cross-platform axis named by axis.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;

        // Update is called once per frame
        void Update()
        {

        }

        public void HandleInput(float value)
        {
            // Maps 0..1 to -1..1; for example, 0.75 becomes 0.5.
            CrossPlatformInputManager.SetAxis(axis, value*2f - 1f);
        }
    }
}
