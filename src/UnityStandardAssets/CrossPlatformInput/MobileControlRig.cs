/*
 * Deactivates every direct child of this object each time it is enabled, in the editor as well. On
 * Start, it adds an EventSystem with a StandaloneInputModule if the scene has none.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace UnityStandardAssets.CrossPlatformInput
{
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {
        // Use this for initialization
        void OnEnable()
        {
            CheckEnableControlRig();
        }

        void Start()
        {
            // this just adds an event system to the scene 
            // if there is not one already
            EventSystem es = FindObjectOfType<EventSystem>();
            if (es == null)
            {
                GameObject eventSystem = new GameObject("EventSystem");
                eventSystem.AddComponent<EventSystem>();
                eventSystem.AddComponent<StandaloneInputModule>();
            }
        }

        private void CheckEnableControlRig()
        {
            // EnableControlRig is called only with false here, so this class never shows the child
            // controls.
            EnableControlRig(false);
        }

        private void EnableControlRig(bool enabled)
        {
            // Iterating a Transform visits only its direct children; deeper objects are hidden
            // along with their parents.
            foreach (Transform t in transform)
            {
                t.gameObject.SetActive(enabled);
            }
        }
    }
}
