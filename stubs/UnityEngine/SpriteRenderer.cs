// Stand-ins for Unity's SpriteRenderer, Sprite and Material. Nothing is drawn: a renderer keeps
// whether it shows, its sprite and colour, and where its sprite lies.
namespace UnityEngine
{
    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;

        /// <summary>
        /// Centred on the object, sprite size times scale.
        /// </summary>
        public Bounds bounds { get { return BoundsOf(gameObject); } }

        /// <summary>
        /// The box of an object's sprite; a missing sprite is a blank 1 x 1 unit placeholder.
        /// Colliders use the same box.
        /// </summary>
        internal static Bounds BoundsOf(GameObject go)
        {
            SpriteRenderer renderer = go.Existing<SpriteRenderer>();
            Vector3 size = renderer != null && renderer.sprite != null ? renderer.sprite.bounds.size : new Vector3(1, 1, 0);
            Vector3 scale = go.transform.lossyScale;
            return new Bounds(go.transform.position, new Vector3(System.Math.Abs(size.x * scale.x), System.Math.Abs(size.y * scale.y), 0));
        }
    }

    /// <summary>
    /// Blank art: only the size of the sprite, in world units, is kept.
    /// </summary>
    public class Sprite : Object
    {
        public Bounds bounds { get; set; } = new Bounds(Vector3.zero, new Vector3(1, 1, 0));
    }

    public class Material : Object { }
}
