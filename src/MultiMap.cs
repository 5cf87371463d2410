using System;
using System.Collections;

namespace HashTables
{
	/// <summary>
	/// A Hashtable that keeps every value added under a key, in the order added, as an ArrayList.
	/// </summary>
	public class MultiMap : Hashtable
	{
		public override void Add(object key, object value)
		{
			ArrayList values = (ArrayList)base[key];
			if ( values == null )
			{
				values = new ArrayList();
				base.Add(key, values);
			}
			values.Add(value);
		}

		public ArrayList this[string key]
		{
			get { return (ArrayList)base[key]; }
		}
	}
}
