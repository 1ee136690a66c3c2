// Small working replacement for UnityScript's Array (UnityScript.Lang), which no registry serves:
// a list of untyped values whose length can be set.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		readonly List<object> items = new List<object>();

		/// <summary>Growing fills the new places with null; shrinking drops the last values.</summary>
		public int length
		{
			get { return items.Count; }
			set
			{
				if (value < items.Count)
				{
					items.RemoveRange(value, items.Count - value);
				}
				while (items.Count < value)
				{
					items.Add(null);
				}
			}
		}

		public object this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}
	}
}
