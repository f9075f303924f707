// Stand-in for Unity's scene manager. No scene files exist: a load destroys, at the end of the
// frame, every object not kept, makes the named scene active and tells the host (sceneLoaded),
// which adds the scene's scripts as its scene file would.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single
    }

    public struct Scene
    {
        public string name { get; }

        internal Scene(string name)
        {
            this.name = name;
        }
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            Engine.pendingScene = sceneName;
        }

        public static Scene GetActiveScene()
        {
            return new Scene(Engine.activeScene);
        }

        internal static void Loaded(string sceneName)
        {
            sceneLoaded?.Invoke(new Scene(sceneName), LoadSceneMode.Single);
        }

        internal static void ForgetHooks()
        {
            sceneLoaded = null;
        }
    }
}
