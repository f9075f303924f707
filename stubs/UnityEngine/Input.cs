// Stand-ins for Unity's Input, KeyCode and Cursor. The host (Player) moves the pointer, presses
// and releases the button and holds keys; a press or release is seen only in its own frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static bool held, down, up;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }

        internal static void EndFrame()
        {
            down = false;
            up = false;
        }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}
