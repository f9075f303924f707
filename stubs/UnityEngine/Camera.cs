// Stand-in for Unity's Camera: an orthographic camera of size 5 over a 320 x 480 screen.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        internal const float screenWidth = 320f, screenHeight = 480f, orthographicSize = 5f;

        public float aspect { get; set; } = screenWidth / screenHeight;

        /// <summary>
        /// The scene's camera; one is made, at z -10, where there is none.
        /// </summary>
        public static Camera main
        {
            get
            {
                Camera camera = FindObjectOfType<Camera>();
                if (camera == null)
                {
                    GameObject go = new GameObject("Main Camera") { tag = "MainCamera" };
                    go.transform.position = new Vector3(0, 0, -10);
                    camera = go.AddComponent<Camera>();
                }
                return camera;
            }
        }

        /// <summary>
        /// Pixels to world units; the returned z is the camera's z plus the given z.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector3 at = transform.position;
            return new Vector3(at.x + (position.x / screenWidth * 2f - 1f) * orthographicSize * aspect,
                               at.y + (position.y / screenHeight * 2f - 1f) * orthographicSize,
                               at.z + position.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 at = transform.position;
            return new Vector3(((position.x - at.x) / (orthographicSize * aspect) + 1f) * 0.5f * screenWidth,
                               ((position.y - at.y) / orthographicSize + 1f) * 0.5f * screenHeight,
                               position.z - at.z);
        }
    }
}
