/*
 * Looks a path up in the profiles WDocProfileManager recorded, ignoring case; null when none is
 * recorded.
 */
using weldaVo.IWInterfaces;

namespace Com.weldaVo.iwCommandUtilities
{
	public static class WDocumentManager
	{
		public static IWDocument GetWObjectFromPath(string path)
		{
			return (IWDocument)WDocProfileManager.m_Profiles[path];
		}
	}
}
