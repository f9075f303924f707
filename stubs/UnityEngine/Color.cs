// Stand-ins for Unity's Color (floats 0..1) and Color32 (bytes), which convert into each other.
namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1, 1); } }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        public static implicit operator Color32(Color c)
        {
            // Channels are not clamped to 0..1 before the cast, unlike Unity, which clamps them.
            return new Color32((byte)System.Math.Round(c.r * 255), (byte)System.Math.Round(c.g * 255), (byte)System.Math.Round(c.b * 255), (byte)System.Math.Round(c.a * 255));
        }
    }
}
