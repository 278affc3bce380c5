// Plain stand-in for iTween, written from the game's callers. A tween is an iTween component on the tweened object:
// after `delay` seconds of stand-in time it sends `onstart`, then moves the value over `time` seconds (eased), sets
// the exact end value, sends `oncomplete` and removes itself. The arguments are copied at call time. A new tween of
// one kind (move, scale, fade, audio) on an object replaces a running one of the same kind on it.
// Hashtable keys read: time (default 1), delay, easetype, x, y, position (MoveTo), scale (ScaleTo), alpha
// (FadeTo), volume (AudioTo), onstart, onstarttarget, oncomplete, oncompletetarget (targets default to the object).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeInQuart, easeOutQuart, easeInOutQuart, easeOutElastic }

    enum Kind { Move, Scale, Fade, Audio }

    [NonSerialized] Kind m_Kind;
    [NonSerialized] bool m_bStarted, m_bDone;
    [NonSerialized] float m_fTime = 1, m_fDelay, m_fWaited, m_fElapsed;
    [NonSerialized] EaseType m_Ease = EaseType.linear;
    [NonSerialized] bool[] m_Has = new bool[3];
    [NonSerialized] float[] m_To = new float[3];
    [NonSerialized] float[] m_From = new float[3];
    [NonSerialized] List<Renderer> m_Renderers;
    [NonSerialized] List<float> m_FromAlphas;
    [NonSerialized] string m_OnStart, m_OnComplete;
    [NonSerialized] GameObject m_OnStartTarget, m_OnCompleteTarget;

    // ---- the calls the game makes

    public static void MoveTo(GameObject target, Hashtable args)
    {
        VectorTo(target, Kind.Move, "position", args);
    }

    static void VectorTo(GameObject target, Kind kind, string key, Hashtable args)
    {
        iTween t = Launch(target, kind, args);
        if (t == null) return;
        if (args.Contains(key)) t.SetTo((Vector3)args[key]);
        // Only x and y are read as single axes here. iTween also takes z for MoveTo and ScaleTo,
        // but this stub ignores it, so a z given alone moves nothing.
        t.ReadAxis(args, "x", 0);
        t.ReadAxis(args, "y", 1);
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Hashtable args = new Hashtable();
        args["position"] = position;
        args["time"] = time;
        MoveTo(target, args);
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        VectorTo(target, Kind.Scale, "scale", args);
    }

    public static void FadeTo(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, Kind.Fade, args);
        if (t == null) return;
        t.ReadAxis(args, "alpha", 0);
    }

    public static void FadeTo(GameObject target, float alpha, float time)
    {
        Hashtable args = new Hashtable();
        args["alpha"] = alpha;
        args["time"] = time;
        FadeTo(target, args);
    }

    public static void AudioTo(GameObject target, Hashtable args)
    {
        iTween t = Launch(target, Kind.Audio, args);
        if (t == null) return;
        t.ReadAxis(args, "volume", 0);
    }

    // The stand-in's AudioSource has no pitch: only the volume moves.
    public static void AudioTo(GameObject target, float volume, float pitch, float time)
    {
        Hashtable args = new Hashtable();
        args["volume"] = volume;
        args["time"] = time;
        AudioTo(target, args);
    }

    // ---- setup

    static float F(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

    static iTween Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (!target) return null;
        foreach (iTween old in target.GetComponents(typeof(iTween)))
        {
            if (old.m_Kind == kind && !old.m_bDone)
            {
                old.m_bDone = true;
                Destroy(old);
            }
        }
        iTween t = (iTween)target.AddComponent(typeof(iTween));
        t.m_Kind = kind;
        // Keys outside the list in the file's header are ignored here, such as speed, islocal or
        // looptype, whereas iTween honours them. A tween in this stub is always one pass over time
        // seconds.
        if (args.Contains("time")) t.m_fTime = Math.Max(0f, F(args["time"]));
        if (args.Contains("delay")) t.m_fDelay = Math.Max(0f, F(args["delay"]));
        // Only an EaseType value is taken. iTween also accepts the ease type's name as a string,
        // which this stub drops, and iTween's default is easeOutExpo, where this stub falls back
        // to linear.
        if (args["easetype"] is EaseType) t.m_Ease = (EaseType)args["easetype"];
        t.m_OnStart = args["onstart"] as string;
        t.m_OnComplete = args["oncomplete"] as string;
        t.m_OnStartTarget = args.Contains("onstarttarget") ? args["onstarttarget"] as GameObject : target;
        t.m_OnCompleteTarget = args.Contains("oncompletetarget") ? args["oncompletetarget"] as GameObject : target;
        return t;
    }

    void ReadAxis(Hashtable args, string key, int axis)
    {
        if (!args.Contains(key)) return;
        m_Has[axis] = true;
        m_To[axis] = F(args[key]);
    }

    void SetTo(Vector3 v)
    {
        m_Has[0] = m_Has[1] = m_Has[2] = true;
        m_To[0] = v.x;
        m_To[1] = v.y;
        m_To[2] = v.z;
    }

    // ---- running

    void Update()
    {
        if (m_bDone) return;
        if (!m_bStarted)
        {
            if (m_fWaited + 0.0001f < m_fDelay)
            {
                m_fWaited += Time.deltaTime;
                return;
            }
            m_bStarted = true;
            CaptureFrom();
            Send(m_OnStart, m_OnStartTarget);
            if (m_bDone || !this) return;
        }
        m_fElapsed += Time.deltaTime;
        if (m_fElapsed + 0.0001f >= m_fTime)
        {
            m_bDone = true;
            Apply(1f);
            Send(m_OnComplete, m_OnCompleteTarget);
            Destroy(this);
        }
        else
        {
            Apply(Ease(m_fElapsed / m_fTime));
        }
    }

    static void Send(string method, GameObject target)
    {
        if (!string.IsNullOrEmpty(method) && target)
            target.SendMessage(method, null, SendMessageOptions.DontRequireReceiver);
    }

    void CaptureFrom()
    {
        switch (m_Kind)
        {
            case Kind.Move: { Vector3 p = transform.position; m_From[0] = p.x; m_From[1] = p.y; m_From[2] = p.z; break; }
            case Kind.Scale: { Vector3 s = transform.localScale; m_From[0] = s.x; m_From[1] = s.y; m_From[2] = s.z; break; }
            case Kind.Fade:
                m_Renderers = new List<Renderer>();
                m_FromAlphas = new List<float>();
                CollectRenderers(transform);
                break;
            case Kind.Audio: { AudioSource a = gameObject.audio; m_From[0] = a ? a.volume : 0f; break; }
        }
    }

    void CollectRenderers(Transform t)
    {
        Renderer r = t.renderer;
        if (r)
        {
            m_Renderers.Add(r);
            m_FromAlphas.Add(r.material.color.a);
        }
        foreach (Transform child in t) CollectRenderers(child);
    }

    float Lerp(int axis, float p)
    {
        return p >= 1f ? m_To[axis] : m_From[axis] + (m_To[axis] - m_From[axis]) * p;
    }

    // The axes given move, the others keep their value.
    Vector3 Lerp(Vector3 v, float p)
    {
        if (m_Has[0]) v.x = Lerp(0, p);
        if (m_Has[1]) v.y = Lerp(1, p);
        if (m_Has[2]) v.z = Lerp(2, p);
        return v;
    }

    void Apply(float p)
    {
        switch (m_Kind)
        {
            case Kind.Move: transform.position = Lerp(transform.position, p); break;
            case Kind.Scale: transform.localScale = Lerp(transform.localScale, p); break;
            case Kind.Fade:
                if (!m_Has[0]) break;
                for (int i = 0; i < m_Renderers.Count; ++i)
                {
                    Renderer r = m_Renderers[i];
                    if (!r) continue;
                    Color c = r.material.color;
                    c.a = p >= 1f ? m_To[0] : m_FromAlphas[i] + (m_To[0] - m_FromAlphas[i]) * p;
                    r.material.color = c;
                }
                break;
            case Kind.Audio:
            {
                AudioSource a = gameObject.audio;
                if (a && m_Has[0]) a.volume = Lerp(0, p);
                break;
            }
        }
    }

    float Ease(float p)
    {
        switch (m_Ease)
        {
            case EaseType.easeInQuart: return p * p * p * p;
            case EaseType.easeOutQuart: { float q = 1f - p; return 1f - q * q * q * q; }
            case EaseType.easeInOutQuart:
            {
                if (p < 0.5f) return 8f * p * p * p * p;
                float q = 1f - p;
                return 1f - 8f * q * q * q * q;
            }
            case EaseType.easeOutElastic:
                return (float)(Math.Pow(2, -10 * p) * Math.Sin((p - 0.075) * (2 * Math.PI) / 0.3) + 1);
            default: return p;
        }
    }
}
