using System;
using System.Collections;
using weldaVo.IWInterfaces;

namespace Com.weldaVo.iwCommandUtilities
{
	public static class WDocProfileManager
	{
		// The document profiles recorded in this process, by local path; paths compared ignoring case, as Windows does.
		internal static readonly Hashtable m_Profiles = Hashtable.Synchronized(new Hashtable(StringComparer.OrdinalIgnoreCase));

		/// <summary>
		/// This replaces any document already recorded under the same path. A null leaves a null
		/// entry, which lookups read as no document.
		/// </summary>
		public static void WriteDocumentProfile(IWDocument wDocument, string path)
		{
			m_Profiles[path] = wDocument;
		}
	}
}
