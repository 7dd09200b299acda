using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeFen.Utils.KeyObject
{
	/// <summary>
	/// An object kept under a key, with the position it was added at.
	/// </summary>
	public class ObjectClass
	{
		public object Object { get; set; }
		public int Index { get; set; }
	}

	/// <summary>
	/// Objects kept under keys (e.g. the graph panes of a plot under their IDs), in the order they were added.
	/// </summary>
	public class KeyObjectClass
	{
		private int m_nNextIndex;

		public Dictionary<object, ObjectClass> KeyObjectList { get; } = new Dictionary<object, ObjectClass>();

		/// <param name="objParent">Not used.</param>
		public void AddElement(object objKey, object objValue, object objParent)
		{
			// A key that is added again gets the new object and a new Index, so it moves last: A
			// and B are added (0, 1), then A again (2), giving the order B, A.
			KeyObjectList[objKey] = new ObjectClass { Object = objValue, Index = m_nNextIndex++ };
		}

		public void RemoveElement(object objKey)
		{
			KeyObjectList.Remove(objKey);
		}

		public object GetObject(object objKey)
		{
			ObjectClass objEntry;
			return KeyObjectList.TryGetValue(objKey, out objEntry) ? objEntry.Object : null;
		}

		public object GetObject1(object objKey)
		{
			return GetObject(objKey);
		}

		/// <summary>
		/// The key of the given object, or null.
		/// </summary>
		public object GetKeyForObject(object objValue)
		{
			// == on object compares references, so an equal but separate or boxed value is not
			// found.
			return KeyObjectList.Where(p => p.Value.Object == objValue).Select(p => p.Key).FirstOrDefault();
		}

		public object GetKeyForObject1(object objValue)
		{
			return GetKeyForObject(objValue);
		}

		public List<object> GetKeyListOrderedByIndex()
		{
			return KeyObjectList.OrderBy(p => p.Value.Index).Select(p => p.Key).ToList();
		}

		public void Dispose()
		{
			KeyObjectList.Clear();
		}
	}
}
