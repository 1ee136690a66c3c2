// Small working replacement for UnityScript's runtime (Boo.Lang.Runtime), which no registry serves:
// the two operators the carousel calls on untyped values.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		/// <summary>UnityScript's + on a string: joins the other value's text, nothing for null.</summary>
		public static string op_Addition(string lhs, object rhs)
		{
			return lhs + rhs;
		}

		/// <summary>UnityScript's ==: numbers compare by value whatever their type; null equals only null.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null)
			{
				return lhs == rhs;
			}
			if (lhs is System.IConvertible && rhs is System.IConvertible && !(lhs is string) && !(rhs is string))
			{
				return System.Convert.ToDouble(lhs) == System.Convert.ToDouble(rhs);
			}
			return lhs.Equals(rhs);
		}
	}
}
