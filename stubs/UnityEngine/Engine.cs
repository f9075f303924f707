// The heart of the engine stand-in: the objects of the scene, game time in frames of 1/60 s,
// messages found by name, Invoke and coroutines, 2D triggers, mouse messages, deferred Destroy
// and scene loads. The host drives it through Player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal static class Engine
    {
        /// <summary>
        /// Every frame is exactly 1/60 s of game time, unlike Unity, where a frame's deltaTime
        /// follows the real time the frame took.
        /// </summary>
        internal const float deltaTime = 1f / 60f;
        const double epsilon = 1e-6;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static long frame;
        internal static string activeScene = "";
        internal static string pendingScene;

        static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<Timed> invokes = new List<Timed>();
        static readonly List<Timed> routines = new List<Timed>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static HashSet<(int, int)> contacts = new HashSet<(int, int)>();
        static GameObject pressed;

        internal static double time { get { return frame / 60.0; } }

        /// <summary>
        /// A call waiting on game time: an Invoke (method) or a coroutine (routine).
        /// </summary>
        class Timed
        {
            internal MonoBehaviour owner;
            internal string method;
            internal IEnumerator routine;
            internal double due;
        }

        internal static void Reset(string scene)
        {
            foreach (GameObject go in objects.ToArray())
            {
                DestroyNow(go);
            }
            destroyQueue.Clear();
            invokes.Clear();
            routines.Clear();
            contacts.Clear();
            pressed = null;
            frame = 0;
            activeScene = scene;
            pendingScene = null;
        }

        /// <summary>
        /// Active, living objects, as a copy that scripts may change while it is walked.
        /// </summary>
        internal static List<GameObject> Alive()
        {
            return objects.FindAll(go => go.activeInHierarchy);
        }

        static IEnumerable<MonoBehaviour> Scripts()
        {
            foreach (GameObject go in Alive())
            {
                foreach (Component c in go.components.ToArray())
                {
                    if (c is MonoBehaviour script)
                    {
                        yield return script;
                    }
                }
            }
        }

        static bool Runs(MonoBehaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void Frame()
        {
            frame++;
            foreach (MonoBehaviour script in Scripts())
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            Triggers();
            Mouse();
            foreach (MonoBehaviour script in Scripts())
            {
                if (script.started && Runs(script))
                {
                    Send(script, "Update");
                }
            }
            RunDue(invokes);
            RunDue(routines);
            EndOfFrame();
            Input.EndFrame();
        }

        // ---- messages ----

        static MethodInfo FindMethod(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    found = Array.Find(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly), m => m.Name == name);
                }
                methods[(type, name)] = found;
            }
            return found;
        }

        /// <summary>
        /// Calls the named method of a script, private and base-class ones included; one that
        /// returns IEnumerator runs as a coroutine. False when the script has no such method.
        /// </summary>
        internal static bool Send(MonoBehaviour script, string name, object value = null)
        {
            MethodInfo method = FindMethod(script.GetType(), name);
            if (method == null)
            {
                return false;
            }
            object result;
            try
            {
                result = method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                // An exception from a script leaves the frame at once and reaches the caller,
                // unlike Unity, which logs it and goes on with the other scripts.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
            if (result is IEnumerator routine)
            {
                StartRoutine(script, routine);
            }
            return true;
        }

        internal static bool SendAll(GameObject go, string name, object value = null)
        {
            bool received = false;
            foreach (Component c in go.components.ToArray())
            {
                if (c is MonoBehaviour script && !script.destroyed)
                {
                    received |= Send(script, name, value);
                }
            }
            return received;
        }

        // ---- game time ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            invokes.Add(new Timed { owner = owner, method = method, due = time + delay - epsilon });
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            Timed entry = new Timed { owner = owner, routine = routine };
            routines.Add(entry);
            Step(entry);
        }

        /// <summary>
        /// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds its seconds.
        /// </summary>
        static void Step(Timed entry)
        {
            if (!entry.routine.MoveNext())
            {
                routines.Remove(entry);
                return;
            }
            WaitForSeconds wait = entry.routine.Current as WaitForSeconds;
            entry.due = wait != null ? time + wait.seconds - epsilon : time + deltaTime / 2;
        }

        static void RunDue(List<Timed> list)
        {
            foreach (Timed entry in list.ToArray())
            {
                // Only destruction drops an entry, so a coroutine goes on stepping here after its
                // object is deactivated, unlike Unity, which stops the coroutine then.
                if (entry.owner.destroyed)
                {
                    list.Remove(entry);
                }
                else if (entry.due <= time && list.Contains(entry))
                {
                    if (entry.routine != null)
                    {
                        Step(entry);
                    }
                    else
                    {
                        list.Remove(entry);
                        Send(entry.owner, entry.method);
                    }
                }
            }
        }

        // ---- 2D triggers and mouse ----

        /// <summary>
        /// Enabled BoxCollider2Ds on active objects that overlap: OnTriggerEnter2D on the first
        /// frame of overlap, OnTriggerStay2D after, to both objects' scripts.
        /// </summary>
        static void Triggers()
        {
            List<BoxCollider2D> colliders = new List<BoxCollider2D>();
            List<Bounds> boxes = new List<Bounds>();
            foreach (GameObject go in Alive())
            {
                BoxCollider2D c = go.Existing<BoxCollider2D>();
                if (c != null && c.enabled)
                {
                    colliders.Add(c);
                    // The trigger box is the sprite's box, not the size and offset of the collider
                    // itself as in Unity.
                    boxes.Add(SpriteRenderer.BoundsOf(go));
                }
            }
            HashSet<(int, int)> now = new HashSet<(int, int)>();
            List<(BoxCollider2D, BoxCollider2D, bool)> events = new List<(BoxCollider2D, BoxCollider2D, bool)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    // Any two enabled BoxCollider2Ds trigger each other here. Unity needs one of
                    // the pair marked as a trigger and a Rigidbody2D on one of them.
                    if (Overlap(boxes[i], boxes[j]))
                    {
                        (int, int) key = (colliders[i].id, colliders[j].id);
                        now.Add(key);
                        events.Add((colliders[i], colliders[j], contacts.Contains(key)));
                    }
                }
            }
            // Pairs that stopped overlapping just leave the set, and no OnTriggerExit2D is sent,
            // unlike Unity.
            contacts = now;
            foreach ((BoxCollider2D a, BoxCollider2D b, bool stay) in events)
            {
                string message = stay ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                SendAll(a.gameObject, message, b);
                SendAll(b.gameObject, message, a);
            }
        }

        static bool Overlap(Bounds a, Bounds b)
        {
            Vector3 aMin = a.min, aMax = a.max, bMin = b.min, bMax = b.max;
            return aMin.x < bMax.x && bMin.x < aMax.x && aMin.y < bMax.y && bMin.y < aMax.y;
        }

        /// <summary>
        /// OnMouseDown on the press to the object whose enabled collider is under the pointer
        /// (the nearest to the camera), OnMouseDrag each later frame while held, OnMouseUp on
        /// release.
        /// </summary>
        static void Mouse()
        {
            if (Input.down)
            {
                pressed = UnderPointer();
                if (pressed != null)
                {
                    SendAll(pressed, "OnMouseDown");
                }
            }
            else if (Input.held && pressed != null && !pressed.destroyed)
            {
                SendAll(pressed, "OnMouseDrag");
            }
            if (Input.up && pressed != null)
            {
                GameObject released = pressed;
                pressed = null;
                if (!released.destroyed)
                {
                    SendAll(released, "OnMouseUp");
                }
            }
        }

        static GameObject UnderPointer()
        {
            Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            GameObject hit = null;
            foreach (GameObject go in Alive())
            {
                Behaviour collider = (Behaviour)go.Existing<Collider>() ?? go.Existing<Collider2D>();
                Bounds box = SpriteRenderer.BoundsOf(go);
                // The hit test uses the sprite box in x and y only, not the collider's own shape
                // as Unity's raycast for mouse messages does.
                if (collider != null && collider.enabled && point.x >= box.min.x && point.x <= box.max.x && point.y >= box.min.y && point.y <= box.max.y
                    && (hit == null || go.transform.position.z <= hit.transform.position.z))
                {
                    hit = go;
                }
            }
            return hit;
        }

        // ---- Destroy and scene loads ----

        internal static void QueueDestroy(Object obj)
        {
            if (obj != null)
            {
                destroyQueue.Add(obj);
            }
        }

        static void DestroyNow(Object obj)
        {
            // Scripts of a destroyed object get no OnDisable or OnDestroy here, unlike Unity.
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                foreach (Transform child in go.transform)
                {
                    DestroyNow(child.gameObject);
                }
                foreach (Component c in go.components)
                {
                    c.destroyed = true;
                }
                go.transform.parent = null;
                objects.Remove(go);
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
            }
        }

        static void EndOfFrame()
        {
            foreach (Object obj in destroyQueue.ToArray())
            {
                DestroyNow(obj);
            }
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                foreach (GameObject go in objects.ToArray())
                {
                    if (!go.destroyed && go.transform.parent == null && !go.kept)
                    {
                        DestroyNow(go);
                    }
                }
                activeScene = scene;
                Player.LoadedScenes.Add(scene);
                SceneManager.Loaded(scene);
            }
        }
    }
}
