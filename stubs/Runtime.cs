// Stand-ins for the Boo and UnityScript language runtimes (Boo.Lang.Runtime, UnityScript.Lang) that
// the converted scripts import: only the helpers that they call.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static float UnboxSingle(object value) => Convert.ToSingle(value);
		public static int UnboxInt32(object value) => Convert.ToInt32(value);
		public static object Coerce(object value, Type toType) => value == null || toType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, toType);

		// A destroyed Unity object equals null.
		public static bool EqualityOperator(object lhs, object rhs) => Equals(Live(lhs), Live(rhs));
		static object Live(object o) => o is UnityEngine.Object u && !u ? null : o;
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			var type = target.GetType();
			var property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			return property != null ? property.GetValue(target) : type.GetField(name, BindingFlags.Public | BindingFlags.Instance).GetValue(target);
		}
	}
}
