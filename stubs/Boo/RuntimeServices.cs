// Plain stand-in for Boo's runtime library (Boo.Lang.Runtime.RuntimeServices, Boo.Lang.Builtins),
// written from the game's callers.
using System;
using System.Globalization;

namespace Boo.Lang
{
    public static class Builtins
    {
        public static void print(object value) { Console.WriteLine(value); }
    }
}

namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        static bool IsNumber(object o)
        {
            return o is int || o is float || o is double || o is long || o is short || o is byte
                || o is sbyte || o is uint || o is ulong || o is ushort || o is decimal || o is char;
        }

        public static bool EqualityOperator(object lhs, object rhs)
        {
            if (lhs == null || rhs == null) return lhs == null && rhs == null;
            if (IsNumber(lhs) && IsNumber(rhs))
                return Convert.ToDouble(lhs, CultureInfo.InvariantCulture) == Convert.ToDouble(rhs, CultureInfo.InvariantCulture);
            if (lhs is string && rhs is string) return (string)lhs == (string)rhs;
            return lhs.Equals(rhs);
        }

        public static bool ToBool(object value)
        {
            if (value == null) return false;
            if (value is bool) return (bool)value;
            if (IsNumber(value)) return Convert.ToDouble(value, CultureInfo.InvariantCulture) != 0;
            if (value is string) return ((string)value).Length != 0;
            if (value is UnityEngine.Object) return (UnityEngine.Object)value;
            return true;
        }

        public static bool UnboxBoolean(object value) { return ToBool(value); }

        public static float UnboxSingle(object value) { return Convert.ToSingle(value, CultureInfo.InvariantCulture); }

        public static int UnboxInt32(object value) { return Convert.ToInt32(value, CultureInfo.InvariantCulture); }

        public static object Coerce(object value, Type toType)
        {
            if (value == null || toType.IsInstanceOfType(value)) return value;
            if (toType == typeof(string)) return Str(value);
            if (toType == typeof(UnityScript.Lang.Array) && value is System.Array) return (UnityScript.Lang.Array)(System.Array)value;
            if (toType.IsPrimitive) return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
            throw new InvalidCastException("Cannot coerce " + value.GetType() + " to " + toType);
        }

        static string Str(object value)
        {
            return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static string op_Addition(string lhs, string rhs) { return (lhs ?? "") + (rhs ?? ""); }
        public static string op_Addition(string lhs, object rhs) { return (lhs ?? "") + Str(rhs); }
        public static string op_Addition(object lhs, string rhs) { return Str(lhs) + (rhs ?? ""); }
    }
}
