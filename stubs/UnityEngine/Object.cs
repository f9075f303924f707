// Stand-in for Unity's UnityEngine.Object, the base of every object the engine holds.
namespace UnityEngine
{
    public class Object
    {
        static int lastId;
        internal readonly int id = ++lastId;
        internal bool destroyed;

        public string name { get; set; }

        /// <summary>
        /// Takes effect at the end of the frame; until then the object is still found and used.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.QueueDestroy(obj);
        }

        /// <summary>
        /// Keeps a root object, with its children, across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }

        /// <summary>
        /// The first living component of type T on an active object, or null; nothing is made.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.objects)
            {
                foreach (Component c in go.components)
                {
                    if (c is T found && !c.destroyed && go.activeInHierarchy)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
