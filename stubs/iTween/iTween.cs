// Stand-in for the iTween tween library, written from the game's calls: MoveTo, RotateTo and ScaleTo
// with "position" / "rotation" / "scale", "time", "easetype" and "isLocal". A tween is a component
// on its object, plays on that object's frames and ends exactly on the target.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce }

    enum Kind { Move, Rotate, Scale }

    Kind kind;
    bool isLocal;
    EaseType ease;
    Vector3 from, to;
    float duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, (Vector3)args["position"], args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, (Vector3)args["rotation"], args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, (Vector3)args["scale"], args); }

    /// <summary>A new tween of the same kind on the same object replaces the one running, unless it is
    /// the same tween asked again (as a script does from Update), which lets the running one go on.</summary>
    static void Launch(GameObject target, Kind kind, Vector3 to, Hashtable args)
    {
        bool isLocal = args["isLocal"] is bool local && local;
        EaseType ease = args["easetype"] is EaseType e ? e : EaseType.linear;
        float duration = args["time"] == null ? 1f : Convert.ToSingle(args["time"]);
        foreach (Component c in target.components.ToArray())
            if (c is iTween running && running.kind == kind && running.enabled)
            {
                if (running.to == to && running.isLocal == isLocal && running.ease == ease && running.duration == duration) return;
                running.enabled = false;
                Destroy(running);
            }
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.isLocal = isLocal;
        tween.ease = ease;
        tween.duration = duration;
        tween.to = to;
        tween.from = tween.Value;
    }

    Vector3 Value
    {
        get
        {
            switch (kind)
            {
                case Kind.Move: return isLocal ? transform.localPosition : transform.position;
                case Kind.Rotate: return new Vector3(0f, 0f, isLocal ? transform.localEulerAngles.z : transform.eulerAngles.z);
                default: return transform.localScale;
            }
        }
        set
        {
            switch (kind)
            {
                case Kind.Move: if (isLocal) transform.localPosition = value; else transform.position = value; break;
                case Kind.Rotate: if (isLocal) transform.localEulerAngles = value; else transform.eulerAngles = value; break;
                default: transform.localScale = value; break;
            }
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0f ? 1f : Math.Min(1f, elapsed / duration);
        float k = ease == EaseType.easeOutBounce ? Bounce(t) : t;
        Value = t >= 1f ? to : from + (to - from) * k;
        if (t >= 1f) { enabled = false; Destroy(this); }
    }

    /// <summary>A tween stops when its object is made inactive.</summary>
    void OnDisable() { enabled = false; Destroy(this); }

    static float Bounce(float t)
    {
        if (t < 1f / 2.75f) return 7.5625f * t * t;
        if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
        if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
        t -= 2.625f / 2.75f;
        return 7.5625f * t * t + 0.984375f;
    }
}
