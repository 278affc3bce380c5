// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_AwakePending, m_Awoken, m_On, m_Started, m_Filled;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject?.m_Transform; } }
        public Renderer renderer { get { return m_GameObject?.renderer; } }
        public AudioSource audio { get { return m_GameObject?.audio; } }

        public override string name
        {
            get { return m_GameObject is null ? base.name : m_GameObject.name; }
            set { if (m_GameObject is null) base.name = value; else m_GameObject.name = value; }
        }

        public Component GetComponent(Type type) { return m_GameObject?.GetComponent(type); }
        public Component[] GetComponents(Type type) { return m_GameObject?.GetComponents(type) ?? new Component[0]; }
    }

    /// <summary>
    /// This Behaviour adds nothing, so it lacks the enabled property of Unity's Behaviour.
    /// </summary>
    public class Behaviour : Component { }
}
