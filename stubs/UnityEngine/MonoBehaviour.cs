// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// No check that the game object is active is made here, unlike Unity, which refuses to
        /// start a coroutine on an inactive object and logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) { return Player.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            var method = Player.FindMethod(GetType(), methodName, value, true);
            if (method == null)
            {
                Player.LogException(new MissingMethodException(GetType().Name, methodName + " (coroutine couldn't be started)"));
                return null;
            }
            object routine = Player.Call(method, this, method.GetParameters().Length == 0 ? null : new[] { value });
            return Player.StartCoroutine(this, routine as IEnumerator, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in Player.coroutines)
                if (co.owner == (object)this && co.name == methodName) co.done = true;
        }
    }

    public class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            Player.scriptables.Add(so);
            Player.CallMagic(so, "Awake");
            Player.CallMagic(so, "OnEnable");
            return so;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal string name;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal object wait;
        internal int waitFrame;
        internal double until;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class AsyncOperation : YieldInstruction
    {
        internal bool m_Done;
        public bool isDone { get { return m_Done; } }
    }
}
