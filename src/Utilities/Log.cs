/*
 * Publishes an exception as a trace error, with its kind, place and full text.
 */
using System;
using System.Diagnostics;

namespace weldaVo.Utilities
{
	public static class Log
	{
		public static void PublishException(ExceptionType type, Exception ex, string where)
		{
			Trace.TraceError("{0} in {1}: {2}", type, where, ex);
		}
	}
}
