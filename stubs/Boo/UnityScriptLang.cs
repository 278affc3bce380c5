// Plain stand-in for UnityScript's runtime library (UnityBuiltins, Extensions, UnityRuntimeServices),
// written from the game's callers.
using System;
using System.Collections;
using System.Globalization;

namespace UnityScript.Lang
{
    public static class UnityBuiltins
    {
        public static float parseFloat(string value)
        {
            float f;
            if (value != null && float.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f))
                return f;
            return float.NaN;
        }
    }

    public static class Extensions
    {
        public static int get_length(System.Array a) { return a.Length; }
    }

    public static class UnityRuntimeServices
    {
        public static IEnumerator GetEnumerator(object obj)
        {
            IEnumerable e = obj as IEnumerable;
            return e != null ? e.GetEnumerator() : new object[] { obj }.GetEnumerator();
        }

        // Writes a changed loop variable back into an array; nothing to do for other collections.
        public static void Update(IEnumerator e, object value) { }
    }
}
