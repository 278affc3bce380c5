// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// Positions compose by adding the parents' positions only (rotation and scale are not applied to children).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        // Turns by the given degrees about the object's own axes.
        public void Rotate(float xAngle, float yAngle, float zAngle) { m_LocalRotation = Quaternion.Mul(m_LocalRotation, Quaternion.Euler(xAngle, yAngle, zAngle)); }

        public Vector3 position
        {
            get { return m_Parent is null ? m_LocalPosition : m_Parent.position + m_LocalPosition; }
            set { m_LocalPosition = m_Parent is null ? value : value - m_Parent.position; }
        }

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value); }
        }

        internal void SetParent(Transform newParent)
        {
            if (!(newParent is null) && newParent.m_Destroyed) newParent = null;
            if (ReferenceEquals(newParent, m_Parent)) return;
            for (Transform t = newParent; !(t is null); t = t.m_Parent)
                if (ReferenceEquals(t, this)) { Debug.LogError("Cannot make a transform its own descendant"); return; }
            Vector3 worldPosition = position;
            m_Parent?.m_Children.Remove(this);
            m_Parent = newParent;
            newParent?.m_Children.Add(this);
            position = worldPosition;
            Player.RefreshTree(m_GameObject);
        }

        public Transform root
        {
            get
            {
                Transform t = this;
                while (!(t.m_Parent is null)) t = t.m_Parent;
                return t;
            }
        }

        public int childCount { get { return m_Children.Count; } }

        public Transform Find(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform child in current.m_Children)
                    if (child.m_GameObject.name == part) { next = child; break; }
                if (next is null)
                {
                    // Unlike Unity, whose Find gives null for any missing child, this stub adds a
                    // blank placeholder child for each missing name below a placeholder object
                    // that is not destroyed. A path under missing art therefore always resolves,
                    // and null comes back only under a real object or a destroyed one.
                    if (!current.m_GameObject.m_Placeholder || current.m_Destroyed) return null;
                    var blank = new GameObject(part);
                    blank.m_Placeholder = true;
                    blank.m_Transform.m_Parent = current;
                    current.m_Children.Add(blank.m_Transform);
                    next = blank.m_Transform;
                }
                current = next;
            }
            return current;
        }

        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }
    }
}
