// Stand-in for iTween, the tween library: ScaleTo, MoveTo and ValueTo do their real work as a
// component on the target. After the delay, over the time, eased, the named axes of localScale or
// localPosition go from their value at the start to the target, and ValueTo hands its eased value
// to "onupdate". A new tween of the same kind on an object replaces the running one.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeOutElastic, easeOutExpo };

    string kind;
    Hashtable args;
    float elapsed;
    bool running;
    Vector3 from;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        // An odd number of arguments quietly drops the last key here, while iTween's Hash logs an
        // error and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            hash[args[i]] = args[i + 1];
        }
        return hash;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Launch(target, "scale", args);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Launch(target, "move", args);
    }

    public static void ValueTo(GameObject target, Hashtable args)
    {
        Launch(target, "value", args);
    }

    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween old in target.components.OfType<iTween>().ToList())
        {
            if (old.kind == kind)
            {
                old.Stop();
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Number(string key, float value)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key], CultureInfo.InvariantCulture) : value;
    }

    void Stop()
    {
        gameObject.components.Remove(this);
        destroyed = true;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Number("delay", 0), time = Number("time", 1);
        if (elapsed < delay)
        {
            return;
        }
        if (!running)
        {
            running = true;
            from = kind == "scale" ? transform.localScale : transform.localPosition;
        }
        float done = time > 0 ? Math.Min((elapsed - delay) / time, 1) : 1;
        float eased = Ease(args.ContainsKey("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo, done);
        if (kind == "value")
        {
            float start = Number("from", 0);
            ((Action<object>)args["onupdate"])(start + (Number("to", 0) - start) * eased);
        }
        else
        {
            Vector3 value = new Vector3(Number("x", from.x), Number("y", from.y), Number("z", from.z));
            value = new Vector3(from.x + (value.x - from.x) * eased, from.y + (value.y - from.y) * eased, from.z + (value.z - from.z) * eased);
            if (kind == "scale")
            {
                transform.localScale = value;
            }
            else
            {
                // This stub always sets localPosition and ignores any "islocal" key, while
                // iTween's MoveTo moves in world space unless islocal is true.
                transform.localPosition = value;
            }
        }
        if (done >= 1)
        {
            Stop();
        }
    }

    static float Ease(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.easeOutExpo:
                return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
            case EaseType.easeOutElastic:
                return t >= 1 ? 1 : (float)(Math.Pow(2, -10 * t) * Math.Sin((t * 10 - 0.75) * 2 * Math.PI / 3)) + 1;
            case EaseType.easeOutBounce:
                if (t < 1 / 2.75f)
                {
                    return 7.5625f * t * t;
                }
                if (t < 2 / 2.75f)
                {
                    t -= 1.5f / 2.75f;
                    return 7.5625f * t * t + 0.75f;
                }
                if (t < 2.5f / 2.75f)
                {
                    t -= 2.25f / 2.75f;
                    return 7.5625f * t * t + 0.9375f;
                }
                t -= 2.625f / 2.75f;
                return 7.5625f * t * t + 0.984375f;
            default:
                return t;
        }
    }
}
