// Stand-in for Unity's script runtime (UnityScript.Lang): the array that grows when an index past
// its end is set, and its length helper.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items;
		public Array(params object[] items) { this.items = new List<object>(items); }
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
