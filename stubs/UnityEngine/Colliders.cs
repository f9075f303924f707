// Stand-ins for Unity's box colliders. Their box is the object's sprite box; they serve the
// mouse messages and, for BoxCollider2D, the 2D trigger messages.
namespace UnityEngine
{
    public class Collider : Behaviour { }

    public class BoxCollider : Collider { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D { }
}
