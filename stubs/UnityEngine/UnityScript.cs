// Stand-in for Unity's script runtimes (UnityScript.Lang and Boo.Lang.Runtime): the array that
// grows when an index past its end is set, its length helper, and the runtime's equality and unboxing.
using System;
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;
		public Array(params object[] items) { this.items = new List<object>(items); }
		public int length { get { return items.Count; } }
		public object this[int index]
		{
			get { return items[index]; }
			set { while (items.Count <= index) items.Add(null); items[index] = value; }
		}
	}

	public static class Extensions
	{
		public static int get_length(System.Array array) { return array.Length; }
	}
}

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// Numbers and booleans compare by value, so true == 1.
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (lhs == null || rhs == null) return lhs == rhs;
			if (Number(lhs, out double a) && Number(rhs, out double b)) return a == b;
			return lhs.Equals(rhs);
		}

		static bool Number(object o, out double value)
		{
			if (o is bool flag) { value = flag ? 1 : 0; return true; }
			if (o is IConvertible c && !(o is string)) { value = c.ToDouble(null); return true; }
			value = 0;
			return false;
		}

		public static int UnboxInt32(object value) { return (int)Convert.ChangeType(value, typeof(int)); }
	}
}
