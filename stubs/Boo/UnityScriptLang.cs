// Plain stand-in for UnityScript's runtime library (UnityBuiltins),
// written from the game's callers.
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
}
