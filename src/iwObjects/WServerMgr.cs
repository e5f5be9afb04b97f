/*
 * Keeps one eagerly created, process-wide manager whose settable preferred server a command's
 * connection mode falls back to.
 */
using weldaVo.IWInterfaces;

namespace weldaVo.iwObjects
{
	public class WServerMgr
	{
		private static readonly WServerMgr m_Instance = new WServerMgr();

		private WServerMgr()
		{
		}

		public static WServerMgr Instance
		{
			get
			{
				return m_Instance;
			}
		}

		// Null until the client sets it.
		public IWWeldaVoServer PreferredServer { get; set; }
	}
}
