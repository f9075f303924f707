// Stand-ins for Unity's UI components that the scenes touch: Image (fill and colour), Button and
// ScrollRect (on or off). Nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1f;

        public Color color { get; set; } = Color.white;

        /// <summary>
        /// 0..1, clamped as in Unity.
        /// </summary>
        public float fillAmount
        {
            get { return fill; }
            set { fill = System.Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Behaviour { }

    public class ScrollRect : Behaviour { }
}
