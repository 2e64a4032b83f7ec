// Small working replacement for the iTween library, written from its callers in src/: it really tweens.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutQuart, easeOutBounce, easeOutElastic }
    public enum LoopType { loop, pingPong }

    string kind;
    Hashtable args;
    float elapsed;
    float time = -1;
    Vector3 from;
    Vector3 to;

    public static Hashtable Hash(params object[] pairs)
    {
        Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < pairs.Length; i += 2)
        {
            hash[pairs[i]] = pairs[i + 1];
        }
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, args["islocal"] is true ? "local" : "move");

    public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, "scale");

    public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, "rotate");

    static void Launch(GameObject target, Hashtable args, string kind)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    float Get(string key, float otherwise) => args[key] == null ? otherwise : Convert.ToSingle(args[key]);

    Vector3 Value
    {
        get { return kind == "scale" ? transform.localScale : kind == "rotate" ? transform.eulerAngles : kind == "local" ? transform.localPosition : transform.position; }
        set
        {
            switch (kind)
            {
                case "scale": transform.localScale = value; break;
                case "rotate": transform.eulerAngles = value; break;
                case "local": transform.localPosition = value; break;
                default: transform.position = value; break;
            }
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float delay = Get("delay", 0);
        if (elapsed < delay)
        {
            return;
        }
        if (time < 0)
        {
            // Once its delay is over, a tween takes over from every other tween of its kind here.
            foreach (iTween other in gameObject.GetComponents<iTween>())
            {
                if (other != this && other.kind == kind)
                {
                    Destroy(other);
                }
            }
            from = Value;
            to = new Vector3(Get("x", from.x), Get("y", from.y), Get("z", from.z));
            time = args["speed"] == null ? Get("time", 1) : Vector3.Distance(from, to) / Get("speed", 0);
        }
        float t = (elapsed - delay) / time;
        if (args["looptype"] == null)
        {
            Value = Vector3.LerpUnclamped(from, to, Ease(t));
            if (t >= 1)
            {
                Destroy(this);
                if (args["oncomplete"] != null)
                {
                    (args["oncompletetarget"] as GameObject ?? gameObject).SendMessage((string)args["oncomplete"]);
                }
            }
        }
        else
        {
            // loop starts over; pingPong goes out on even legs and back on odd ones.
            float leg = (LoopType)args["looptype"] == LoopType.loop ? t % 1 : t % 2;
            Value = Vector3.LerpUnclamped(from, to, Ease(leg < 1 ? leg : 2 - leg));
        }
    }

    float Ease(float t)
    {
        object ease = args["easetype"];
        // A tween without an easetype runs linear here, while iTween defaults to easeOutExpo.
        return t >= 1 ? 1
            : ease is EaseType.easeOutQuart ? 1 - MathF.Pow(1 - t, 4)
            : ease is EaseType.easeOutElastic ? MathF.Pow(2, -10 * t) * MathF.Sin((t * 10 - 0.75f) * 2 * MathF.PI / 3) + 1
            : ease is EaseType.easeOutBounce ? Bounce(t)
            : t;
    }

    static float Bounce(float t)
    {
        return t < 1 / 2.75f ? 7.5625f * t * t
            : t < 2 / 2.75f ? 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f
            : t < 2.5f / 2.75f ? 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f
            : 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
    }
}
