// Stand-in for the weldaVo Work server, which is not part of this library and is not rebuilt here:
// a server session that reports the connection mode it was given, and a document of that server.
// The tests and the example compile it; the library does not.
using weldaVo.IWInterfaces;

namespace weldaVo.Stubs
{
	public class WServerSession : IWWeldaVoServer
	{
		private IWEnumConnectionMode m_Mode;

		public WServerSession(IWEnumConnectionMode mode)
		{
			m_Mode = mode;
		}

		public IWEnumConnectionMode IsConnected
		{
			get
			{
				return m_Mode;
			}
		}
	}

	public class WServerDocument : IWDocument
	{
		public string FilePath { get; set; }
	}
}
