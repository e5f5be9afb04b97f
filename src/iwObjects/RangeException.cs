/*
 * The message names the range error, e.g. "Range error: IndexOutOfRange".
 */
using System;

namespace weldaVo.iwObjects
{
	[Serializable]
	public class RangeException : Exception
	{
		public enum RangeErrors
		{
			IndexOutOfRange
		}

		public RangeException(RangeErrors error)
			: base("Range error: " + error)
		{
		}
	}
}
