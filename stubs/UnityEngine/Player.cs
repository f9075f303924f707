// The host's side of the engine stand-in: what the Unity player does around the scripts. The
// example and the tests use it to run frames, move and press the pointer, hold keys, and read
// what a run did.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>
        /// Addresses passed to Application.OpenURL, in order.
        /// </summary>
        public static readonly List<string> OpenedURLs = new List<string>();

        /// <summary>
        /// Scenes opened by SceneManager.LoadScene or Application.LoadLevel, in order.
        /// </summary>
        public static readonly List<string> LoadedScenes = new List<string>();

        public static bool QuitRequested { get; internal set; }

        /// <summary>
        /// Starts afresh: no objects, game time 0, nothing pressed or held, no sceneLoaded
        /// handlers, nothing recorded, and the given scene active.
        /// </summary>
        public static void Reset(string scene = "")
        {
            Engine.Reset(scene);
            SceneManager.ForgetHooks();
            Input.held = Input.down = Input.up = false;
            Input.keys.Clear();
            Input.mousePosition = Vector3.zero;
            Cursor.visible = true;
            OpenedURLs.Clear();
            LoadedScenes.Clear();
            QuitRequested = false;
        }

        public static void RunFrame()
        {
            Engine.Frame();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)System.Math.Round(seconds * 60); i > 0; i--)
            {
                Engine.Frame();
            }
        }

        /// <summary>
        /// Puts the pointer over a world position, as seen by the scene's camera.
        /// </summary>
        public static void PointAt(Vector3 world)
        {
            Vector3 screen = Camera.main.WorldToScreenPoint(world);
            Input.mousePosition = new Vector3(screen.x, screen.y, 0);
        }

        public static void Press()
        {
            Input.held = true;
            Input.down = true;
        }

        public static void Release()
        {
            Input.held = false;
            Input.up = true;
        }

        /// <summary>
        /// Press and release over a world position, a frame each.
        /// </summary>
        public static void Tap(Vector3 world)
        {
            PointAt(world);
            Press();
            Engine.Frame();
            Release();
            Engine.Frame();
        }

        public static void HoldKey(KeyCode key)
        {
            Input.keys.Add(key);
        }

        public static void ReleaseKey(KeyCode key)
        {
            Input.keys.Remove(key);
        }
    }
}
