// Stand-in for Standard Assets' CrossPlatformInputManager: named virtual axes that touch controls
// set and the game reads.
using System.Collections.Generic;

namespace UnityStandardAssets.CrossPlatformInput
{
    public static class CrossPlatformInputManager
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetAxis(string name, float value)
        {
            axes[name] = value;
        }

        /// <summary>
        /// 0 for an axis never set.
        /// </summary>
        public static float GetAxis(string name)
        {
            float value;
            axes.TryGetValue(name, out value);
            return value;
        }
    }
}
