// Plain stand-in for UnityScript's runtime library (UnityScript.Lang.Array), written from the game's callers.
using System.Collections;

namespace UnityScript.Lang
{
    public class Array : CollectionBase
    {
        public Array() { }

        // n nulls
        public Array(int n)
        {
            for (int i = 0; i < n; ++i) InnerList.Add(null);
        }

        public Array(params object[] items)
        {
            if (items != null) InnerList.AddRange(items);
        }

        public static implicit operator Array(System.Array a)
        {
            if (a == null) return null;
            Array r = new Array();
            foreach (object o in a) r.InnerList.Add(o);
            return r;
        }

        // Writing past the end grows the list with nulls.
        public object this[int index]
        {
            get { return InnerList[index]; }
            set
            {
                while (InnerList.Count <= index) InnerList.Add(null);
                InnerList[index] = value;
            }
        }

        public int length { get { return InnerList.Count; } }

        public void Add(object value) { InnerList.Add(value); }
        public void push(object value) { InnerList.Add(value); }

        public Array Sort()
        {
            InnerList.Sort(Comparer.Default);
            return this;
        }

        public Array sort() { return Sort(); }

        public override string ToString()
        {
            string[] parts = new string[InnerList.Count];
            for (int i = 0; i < parts.Length; ++i) parts[i] = InnerList[i] == null ? "" : InnerList[i].ToString();
            return string.Join(",", parts);
        }
    }
}
