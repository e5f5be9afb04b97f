/*
 * A serializable Hashtable of named items; ObjectByName returns null for an unknown name.
 */
using System;
using System.Collections;

namespace weldaVo.iwObjects
{
	[Serializable]
	public class WContextItems : Hashtable
	{
		public object ObjectByName(string name)
		{
			return this[name];
		}
	}
}
