// A small working replacement for the iTween tween library, not iTween itself: each tween is a
// component that moves, rotates or scales its GameObject's transform frame by frame, linearly.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum LoopType { none, loop, pingPong }
    public enum EaseType { linear }

    enum Kind { move, rotate, scale }

    Kind kind;
    Vector3 from, to;
    Vector3[] path;
    float time, delay, elapsed;
    LoopType loopType;
    bool islocal;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.move, args, false, false); }
    public static void MoveFrom(GameObject target, Hashtable args) { Launch(target, Kind.move, args, true, false); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.rotate, args, false, false); }
    public static void RotateFrom(GameObject target, Hashtable args) { Launch(target, Kind.rotate, args, true, false); }
    /// <summary>Adds the given amounts in whole turns.</summary>
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, Kind.rotate, args, false, true); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.scale, args, false, false); }
    public static void ScaleFrom(GameObject target, Hashtable args) { Launch(target, Kind.scale, args, true, false); }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>().ToArray()) Destroy(tween);
    }

    /// <summary>
    /// An axis left out keeps its value. A From tween sets the given values at once and tweens back;
    /// a new tween replaces the object's running one of the same kind; time 0 sets at once.
    /// </summary>
    static void Launch(GameObject target, Kind kind, Hashtable args, bool reverse, bool by)
    {
        // Of the args, only islocal, x, y, z, path, time, delay and loopType are read; iTween's
        // default easeOutExpo easing and its oncomplete messages never happen here.
        bool islocal = args["islocal"] is bool local && local;
        Vector3 current = Read(target.transform, kind, islocal);
        Vector3 given = new Vector3(Number(args, "x", by ? 0 : current.x), Number(args, "y", by ? 0 : current.y), Number(args, "z", by ? 0 : current.z));
        foreach (iTween old in target.components.OfType<iTween>().Where(t => t.kind == kind).ToArray()) Destroy(old);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.islocal = islocal;
        tween.from = reverse ? given : current;
        tween.to = reverse ? current : by ? current + given * 360 : given;
        tween.path = args["path"] as Vector3[];
        tween.time = Number(args, "time", 1);
        tween.delay = Number(args, "delay", 0);
        object loop = args["loopType"] ?? LoopType.none;
        tween.loopType = loop is string name ? (LoopType)Enum.Parse(typeof(LoopType), name, true) : (LoopType)loop;
        tween.Apply(0);
        if (tween.time > 0) return;
        tween.Apply(1);
        Destroy(tween);
    }

    static float Number(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    static Vector3 Read(Transform t, Kind kind, bool islocal)
    {
        if (kind == Kind.rotate) return t.rotation.eulerAngles;
        if (kind == Kind.scale) return t.localScale;
        return islocal ? t.localPosition : t.position;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        if (elapsed < delay) return;
        float t = (elapsed - delay) / time;
        if (t < 1)
        {
            Apply(t);
            return;
        }
        Apply(1);
        if (loopType == LoopType.none)
        {
            Destroy(this);
            return;
        }
        if (loopType == LoopType.pingPong)
        {
            Vector3 swap = from;
            from = to;
            to = swap;
            if (path != null) Array.Reverse(path);
        }
        elapsed = delay;
    }

    void Apply(float t)
    {
        Vector3 value = Vector3.Lerp(from, to, t);
        if (path != null)
        {
            // iTween follows a path on a smooth curve through its nodes; this spreads t evenly
            // over straight segments, e.g. 3 nodes and t 0.75 give at 1.5, segment 1, halfway from
            // node 1 to node 2.
            float at = t * (path.Length - 1);
            int i = Math.Min((int)at, path.Length - 2);
            value = Vector3.Lerp(path[i], path[i + 1], at - i);
        }
        if (kind == Kind.rotate) transform.rotation = Quaternion.Euler(value.x, value.y, value.z);
        else if (kind == Kind.scale) transform.localScale = value;
        else if (islocal) transform.localPosition = value;
        else transform.position = value;
    }
}
