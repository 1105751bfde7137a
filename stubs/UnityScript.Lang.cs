// Stand-in for UnityScript.Lang.Array, the script language's growable array of objects: only the
// members that the scripts and the save files call.
using System.Collections.Generic;

namespace UnityScript.Lang
{
	public class Array
	{
		List<object> items = new List<object>();

		public object this[int index]
		{
			get { return items[index]; }
			set { items[index] = value; }
		}

		public void Add(object value)
		{
			items.Add(value);
		}

		public void Clear()
		{
			items.Clear();
		}
	}
}
