// Stand-in for the iTween tween plug-in: the calls and keys the scripts use. The tween is a
// component on its object: the scale or position goes to the target over "time" seconds of game
// time (linear), pingPong goes there and back for ever, and "oncomplete" is sent to
// "oncompletetarget" at the end. A new tween of the same kind replaces the one running.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    public enum LoopType { none, pingPong }

    bool scale;
    Vector3 from, to;
    float duration, elapsed;
    bool pingPong;
    string oncomplete;
    GameObject oncompletetarget;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void ScaleBy(GameObject target, Hashtable args)
    {
        Vector3 s = target.transform.localScale;
        Launch(target, true, new Vector3(s.x * Get(args, "x", 1), s.y * Get(args, "y", 1), s.z * Get(args, "z", 1)), args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 s = target.transform.localScale;
        Launch(target, true, new Vector3(Get(args, "x", s.x), Get(args, "y", s.y), Get(args, "z", s.z)), args);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        Vector3 p = target.transform.position;
        Launch(target, false, new Vector3(Get(args, "x", p.x), Get(args, "y", p.y), Get(args, "z", p.z)), args);
    }

    static float Get(Hashtable args, string key, float otherwise)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
    }

    static void Launch(GameObject target, bool scale, Vector3 to, Hashtable args)
    {
        foreach (Component c in target.components.ToArray())
        {
            if (c is iTween old && old.scale == scale) Destroy(old);
        }
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.from = scale ? target.transform.localScale : target.transform.position;
        tween.to = to;
        tween.duration = Get(args, "time", 1);
        tween.pingPong = args["loopType"] is LoopType loop && loop == LoopType.pingPong;
        tween.oncomplete = args["oncomplete"] as string;
        tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float f = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
        if (pingPong)
        {
            float cycle = elapsed / duration % 2;
            f = cycle <= 1 ? cycle : 2 - cycle;
        }
        Vector3 value = from + (to - from) * f;
        if (scale) transform.localScale = value; else transform.position = value;
        if (!pingPong && f >= 1)
        {
            Destroy(this);
            if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
        }
    }
}
