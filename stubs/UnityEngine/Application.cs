// Stand-ins for Unity's Application and Debug: pages, quitting and the log are recorded or
// printed so that a run can be read.
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Player.OpenedURLs.Add(url);
            Debug.Log("OpenURL " + url);
        }

        public static void Quit()
        {
            Player.QuitRequested = true;
        }

        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
