// Stand-in for the iTween tweening library: ScaleTo moves a GameObject's local scale to the given
// x, y, z over "time" seconds of game time, then sends "oncomplete" to "oncompletetarget"; Stop
// ends the tweens on an object (and its children).
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear }

    public static class Defaults
    {
        public static EaseType easeType = EaseType.linear;
    }

    [NonSerialized] Vector3 from, to;
    [NonSerialized] float duration, elapsed;
    [NonSerialized] string oncomplete;
    [NonSerialized] GameObject oncompletetarget;

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var s = target.transform.localScale;
        var tween = target.AddComponent<iTween>();
        tween.from = s;
        tween.to = new Vector3(Number(args, "x", s.x), Number(args, "y", s.y), Number(args, "z", s.z));
        tween.duration = Number(args, "time", 1f);
        tween.oncomplete = args["oncomplete"] as string;
        tween.oncompletetarget = args["oncompletetarget"] as GameObject ?? target;
    }

    static float Number(Hashtable args, string key, float fallback) =>
        args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;

    public static void Stop(GameObject target, bool includechildren)
    {
        foreach (var tween in target.GetComponentsInChildren<iTween>(true))
            if (includechildren || tween.gameObject == target) { tween.enabled = false; Destroy(tween); }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration <= 0 ? 1 : Mathf.Clamp01(elapsed / duration);
        transform.localScale = from + (to - from) * t;
        if (t < 1) return;
        Destroy(this);
        enabled = false;
        if (oncomplete != null) oncompletetarget.SendMessage(oncomplete);
    }
}
