// Stand-in for iTween: each move or rotation is a component on the moved object, run on the
// engine's game time. Own code, written from the scripts' calls. Every ease runs as linear.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong
    }

    bool rotation, running;
    Dictionary<string, object> args;
    Vector3 from, to;
    float time, delay;
    double elapsed;

    /// <summary>
    /// Pairs of key and value; keys are read in any case.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    /// <summary>
    /// Moves to "position", or to "x" / "y" / "z" with the other axes kept, over "time" (1 s if not
    /// given) after "delay"; "islocal" moves the local position. "oncomplete" is sent to
    /// "oncompletetarget" (the moved object if not given) when the move ends.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, args, false);
    }

    /// <summary>
    /// Turns by "z" degrees (360 is one turn) at "speed" degrees a second, or over "time".
    /// </summary>
    public static void RotateBy(GameObject target, Hashtable args)
    {
        Launch(target, args, true);
    }

    /// <summary>
    /// Ends every move and rotation of the object.
    /// </summary>
    public static void Stop(GameObject target)
    {
        foreach (Component c in target.components.ToArray())
        {
            if (c is iTween tween)
            {
                tween.End();
            }
        }
    }

    static void Launch(GameObject target, Hashtable args, bool rotation)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.rotation = rotation;
        tween.args = new Dictionary<string, object>();
        foreach (DictionaryEntry entry in args)
        {
            tween.args[entry.Key.ToString().ToLowerInvariant()] = entry.Value;
        }
        tween.delay = tween.Number("delay", 0f);
        tween.time = rotation && tween.args.ContainsKey("speed")
            ? Math.Abs(tween.Number("z", 0f)) / tween.Number("speed", 1f)
            : tween.Number("time", 1f);
    }

    float Number(string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    LoopType Loop
    {
        get { return args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none; }
    }

    bool Local
    {
        get { return args.ContainsKey("islocal") && (bool)args["islocal"]; }
    }

    Vector3 Value
    {
        get { return rotation ? transform.eulerAngles : Local ? transform.localPosition : transform.position; }
        set
        {
            if (rotation)
            {
                transform.eulerAngles = value;
            }
            else if (Local)
            {
                transform.localPosition = value;
            }
            else
            {
                transform.position = value;
            }
        }
    }

    void End()
    {
        enabled = false;
        Destroy(this);
    }

    /// <summary>
    /// Takes the start value once the delay is over, ending the move (or rotation) already
    /// running on the object.
    /// </summary>
    void Begin()
    {
        foreach (Component c in gameObject.components.ToArray())
        {
            if (c is iTween other && other != this && other.running && other.rotation == rotation)
            {
                other.End();
            }
        }
        running = true;
        from = Value;
        if (rotation)
        {
            to = from + new Vector3(0, 0, Number("z", 0f));
        }
        else
        {
            to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
            to.x = Number("x", to.x);
            to.y = Number("y", to.y);
            to.z = Number("z", to.z);
        }
    }

    void Update()
    {
        elapsed += Engine.deltaTime;
        if (!running)
        {
            if (elapsed < delay - 1e-6)
            {
                return;
            }
            elapsed -= delay;
            Begin();
        }
        if (elapsed < time - 1e-6)
        {
            Value = Vector3.Lerp(from, to, (float)(elapsed / time));
            return;
        }
        Value = to;
        elapsed -= time;
        if (Loop == LoopType.loop)
        {
            Value = from;
        }
        else if (Loop == LoopType.pingPong)
        {
            Vector3 back = from;
            from = to;
            to = back;
        }
        else
        {
            End();
            if (args.ContainsKey("oncomplete"))
            {
                GameObject receiver = args.ContainsKey("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
                receiver.SendMessage((string)args["oncomplete"]);
            }
        }
    }
}
