// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly Transform m_Transform;
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_Active = true;
        internal bool m_Prefab;
        internal bool m_DontDestroy;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            Player.objects.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent(typeof(Renderer)) as Renderer; } }
        public AudioSource audio { get { return GetComponent(typeof(AudioSource)) as AudioSource; } }

        public bool active
        {
            get { return m_Active; }
            set
            {
                if (m_Active == value) return;
                m_Active = value;
                Player.RefreshTree(this);
            }
        }

        public void SetActiveRecursively(bool state)
        {
            SetActiveFlags(state);
            Player.RefreshTree(this);
        }

        void SetActiveFlags(bool state)
        {
            m_Active = state;
            foreach (Transform child in m_Transform.m_Children) child.m_GameObject.SetActiveFlags(state);
        }

        internal bool IsPrefab
        {
            get
            {
                for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
                    if (t.m_GameObject.m_Prefab) return true;
                return false;
            }
        }

        internal bool IsLive { get { return !m_Destroyed && !IsPrefab; } }

        internal bool ActiveInHierarchy
        {
            get
            {
                for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
                    if (!t.m_GameObject.m_Active) return false;
                return true;
            }
        }

        internal bool UnderDontDestroy
        {
            get
            {
                for (Transform t = m_Transform; !(t is null); t = t.m_Parent)
                    if (t.m_GameObject.m_DontDestroy) return true;
                return false;
            }
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform)) return m_Transform;
            if (!typeof(Component).IsAssignableFrom(componentType))
                throw new ArgumentException("AddComponent: " + componentType + " is not a Component");
            return AddComponentInternal(componentType, false, 0);
        }

        internal Component AttachNew(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            // Unity serializes a string field as "", never null
            foreach (System.Reflection.FieldInfo f in type.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                if (f.FieldType == typeof(string) && !Player.NotSerialized(f) && f.GetValue(c) == null) f.SetValue(c, "");
            c.m_GameObject = this;
            c.m_AwakePending = true;
            m_Components.Add(c);
            if (c is MonoBehaviour mb) Player.behaviours.Add(mb);
            return c;
        }

        internal Component AddComponentInternal(Type type, bool fill, int depth)
        {
            Component c = AttachNew(type);
            if (fill) Player.Fill(c, depth);
            Player.Release(c);
            return c;
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) return c;
            // On a placeholder object, asking for a missing component that Player.CanMakeComponent
            // allows creates one here, unlike Unity, where GetComponent returns null when none is
            // attached.
            if (m_Placeholder && !m_Destroyed && Player.CanMakeComponent(type))
                return AddComponentInternal(type, true, 1);
            return null;
        }

        public Component[] GetComponents(Type type)
        {
            var found = new List<Component>();
            foreach (Component c in m_Components)
                if (!c.m_Destroyed && type.IsInstanceOfType(c)) found.Add(c);
            return found.ToArray();
        }

        // Those on active objects only, as Unity 3 does.
        public Component[] GetComponentsInChildren(Type type)
        {
            var found = new List<Component>();
            CollectInChildren(type, found);
            return found.ToArray();
        }

        void CollectInChildren(Type type, List<Component> found)
        {
            if (m_Destroyed || !ActiveInHierarchy) return;
            found.AddRange(GetComponents(type));
            foreach (Transform child in m_Transform.m_Children)
                child.m_GameObject.CollectInChildren(type, found);
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            Player.SendMessage(this, methodName, value, options);
        }
    }
}
