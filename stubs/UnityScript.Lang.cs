// Stand-in for UnityScript's Array (UnityScript.Lang.Array): a list of boxed values with a settable
// length, only the members that the scripts call.
using System.Collections.Generic;

namespace UnityScript.Lang {
	public class Array {
		List<object> items = new List<object>();

		public int length {
			get { return items.Count; }
			set {
				if (value < items.Count) items.RemoveRange(value, items.Count - value);
				while (items.Count < value) items.Add(null);
			}
		}
		public object this[int index] {
			get { return items[index]; }
			set { items[index] = value; }
		}
		public void Add(object value)
		{
			items.Add(value);
		}
		public static implicit operator Array(System.Array values)
		{
			Array array = new Array();
			foreach (object value in values) array.Add(value);
			return array;
		}
	}
}
