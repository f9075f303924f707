// Stand-in for Unity's MonoBehaviour: the base of the game's scripts, with Invoke and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// Calls the named method of this script after the given seconds of game time.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Engine.AddInvoke(this, methodName, time);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
        }

        /// <summary>
        /// Finds the method by name; it runs as a coroutine as it returns IEnumerator.
        /// </summary>
        public void StartCoroutine(string methodName)
        {
            Engine.Send(this, methodName);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Asks the object to have these components; AddComponent adds the missing ones first.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : System.Attribute
    {
        internal readonly System.Type type;

        public RequireComponent(System.Type type)
        {
            this.type = type;
        }
    }

    /// <summary>
    /// Marks a script that Unity also runs in its editor; it changes nothing here.
    /// </summary>
    public class ExecuteInEditMode : System.Attribute { }
}
