// Replacement for the iTween tween library: MoveTo, RotateTo, FadeTo and ScaleFrom as the game's
// scripts call them, run as a component on the tweened object over the engine's frame clock, with
// the linear and easeInQuad eases. A time of 0 lands at once; a new tween of a kind replaces the
// one of that kind already running on the object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuad }

    class Tween
    {
        public float time, elapsed;
        public EaseType ease;
        public Vector3 end;
        public Action<float> apply;
    }

    readonly Dictionary<string, Tween> running = new Dictionary<string, Tween>();

    /// <summary>Makes the table that MoveTo reads from alternating keys and values.</summary>
    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time) =>
        MoveTo(target, Hash("position", position, "time", time));

    /// <summary>Moves the world position to "position" over "time" with "easeType".</summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        Transform t = target.transform;
        Vector3 from = t.position, to = (Vector3)args["position"];
        Run(target, "move", (float)args["time"], args["easeType"] as EaseType? ?? EaseType.linear, to,
            p => t.position = from + (to - from) * p);
    }

    /// <summary>Turns the Euler angles to the given ones.</summary>
    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        Transform t = target.transform;
        Vector3 from = t.localRotation.eulerAngles;
        Run(target, "rotate", time, EaseType.linear, rotation, p =>
        {
            Vector3 e = from + (rotation - from) * p;
            t.localRotation = Quaternion.Euler(e.x, e.y, e.z);
        });
    }

    /// <summary>Fades the alpha of the object's and its children's renderers.</summary>
    public static void FadeTo(GameObject target, float alpha, float time)
    {
        var renderers = new List<Renderer>();
        Collect(target.transform, renderers);
        float[] from = renderers.Select(r => r.material.color.a).ToArray();
        Run(target, "fade", time, EaseType.linear, default, p =>
        {
            for (int i = 0; i < renderers.Count; i++)
            {
                Color c = renderers[i].material.color;
                renderers[i].material.color = new Color(c.r, c.g, c.b, from[i] + (alpha - from[i]) * p);
            }
        });
    }

    /// <summary>Jumps to the given scale, then goes back to the object's own.</summary>
    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Transform t = target.transform;
        iTween tweens = target.GetComponent<iTween>();
        Vector3 own = tweens != null && tweens.running.TryGetValue("scale", out Tween old) ? old.end : t.localScale;
        t.localScale = scale;
        Run(target, "scale", time, EaseType.linear, own, p => t.localScale = scale + (own - scale) * p);
    }

    static void Collect(Transform t, List<Renderer> renderers)
    {
        Renderer r = t.GetComponent<Renderer>();
        if (r != null) renderers.Add(r);
        foreach (Transform child in t) Collect(child, renderers);
    }

    static void Run(GameObject target, string kind, float time, EaseType ease, Vector3 end, Action<float> apply)
    {
        if (time <= 0f)
        {
            apply(1f);
            return;
        }
        iTween tweens = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tweens.running[kind] = new Tween { time = time, ease = ease, end = end, apply = apply };
    }

    void Update()
    {
        foreach (KeyValuePair<string, Tween> entry in running.ToList())
        {
            Tween tween = entry.Value;
            tween.elapsed += Time.deltaTime;
            float p = Math.Min(1f, tween.elapsed / tween.time);
            tween.apply(tween.ease == EaseType.easeInQuad ? p * p : p);
            if (p >= 1f) running.Remove(entry.Key);
        }
    }
}
