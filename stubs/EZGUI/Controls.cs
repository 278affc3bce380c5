// Plain stand-in for EZ GUI (AnBSoft) controls, written from the game's callers: IUIObject, ControlBase, input
// delegates, UIButton, UIActionBtn, UIStateToggleBtn, UIListItemContainer, UIManager.
// Host-facing: UIButton.Press(), UIStateToggleBtn.Press() (return false when the press was ignored).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

public interface IUIObject
{
    GameObject gameObject { get; }
    Transform transform { get; }
}

public interface IUIListObject : IUIObject { }

public struct POINTER_INFO
{
    public enum INPUT_EVENT { NO_CHANGE, PRESS, RELEASE, TAP, MOVE, MOVE_OFF, RELEASE_OFF, DRAG }

    public INPUT_EVENT evt;
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

public class ControlBase : MonoBehaviour, IUIObject
{
    public object Data;

    [NonSerialized] List<EZInputDelegate> m_InputDelegates;

    GameObject IUIObject.gameObject { get { return gameObject; } }
    Transform IUIObject.transform { get { return transform; } }

    public void AddInputDelegate(EZInputDelegate del)
    {
        if (m_InputDelegates == null) m_InputDelegates = new List<EZInputDelegate>();
        m_InputDelegates.Add(del);
    }

    // Sends one input event to this control's input delegates.
    public void SendInput(POINTER_INFO.INPUT_EVENT evt)
    {
        if (m_InputDelegates == null) return;
        foreach (EZInputDelegate del in m_InputDelegates.ToArray())
        {
            POINTER_INFO ptr = new POINTER_INFO();
            ptr.evt = evt;
            del(ref ptr);
        }
    }

    // Input reaches a control while no UIManager blocks it and the control and all its parents are active.
    internal static bool TakesInput(GameObject go)
    {
        return !UIManager.InputBlocked && go && go.ActiveInHierarchy;
    }

    // A click: PRESS then RELEASE to the input delegates, then the method on the script.
    protected void Click(MonoBehaviour script, string method)
    {
        SendInput(POINTER_INFO.INPUT_EVENT.PRESS);
        SendInput(POINTER_INFO.INPUT_EVENT.RELEASE);
        InvokeMethod(script, method);
    }

    // Calls a method by name (any visibility, no arguments) on the script, as EZ GUI does for methodToInvoke.
    public static void InvokeMethod(MonoBehaviour script, string method)
    {
        if (!script || string.IsNullOrEmpty(method)) return;
        for (Type type = script.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo mi = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public
                | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (mi == null) continue;
            try { mi.Invoke(mi.IsStatic ? null : script, null); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return;
        }
        Debug.LogWarning("EZ GUI: " + script.GetType().Name + " has no method " + method);
    }
}

public class UIListItemContainer : ControlBase, IUIListObject { }

public class UIButton : ControlBase
{
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";

    // HOST: the player taps the button.
    public virtual bool Press()
    {
        if (!TakesInput(gameObject)) return false;
        Click(scriptWithMethodToInvoke, methodToInvoke);
        return true;
    }
}

public class UIActionBtn : UIButton { }

public class UIStateToggleBtn : ControlBase
{
    public MonoBehaviour scriptWithMethodToInvoke;
    public string methodToInvoke = "";
    public int stateCount = 2;
    public int StateNum;

    public void SetToggleState(int state)
    {
        StateNum = state;
    }

    // HOST: the player taps the toggle: it goes to its next state, then calls its method.
    public bool Press()
    {
        if (!TakesInput(gameObject)) return false;
        StateNum = (StateNum + 1) % Math.Max(1, stateCount);
        Click(scriptWithMethodToInvoke, methodToInvoke);
        return true;
    }
}

public class UIManager : MonoBehaviour
{
    public bool blockInput;

    // True while a live UIManager blocks input (the scene's one, or a stand-in one the game was given).
    public static bool InputBlocked
    {
        get
        {
            foreach (UIManager m in FindObjectsOfType(typeof(UIManager)))
                if (m.blockInput) return true;
            return false;
        }
    }
}
