/*
 * Checks the order that decides a command's connection mode: a selected server in its context
 * items wins over the manager's preferred server, and with neither the mode is offline.
 */
using weldaVo.IWInterfaces;
using weldaVo.iwObjects;
using weldaVo.Stubs;
using Xunit;

namespace Com.weldaVo.iwAddinObjects.Tests
{
	public class WAddinBaseCommandTests
	{
		private class Command : WAddinBaseCommand
		{
		}

		[Fact]
		public void TheSelectedServerThenThePreferredOneDecidesTheConnectionMode()
		{
			// The preferred server is process-wide, so it is saved here and put back in finally,
			// leaving other tests unaffected.
			var preferred = WServerMgr.Instance.PreferredServer;
			try
			{
				var command = new Command();
				WServerMgr.Instance.PreferredServer = null;
				Assert.Equal(IWEnumConnectionMode.IW_CONNECTION_MODE_OFFLINE, command.ConnectionMode);

				WServerMgr.Instance.PreferredServer = new WServerSession(IWEnumConnectionMode.IW_CONNECTION_MODE_ONLINE);
				Assert.Equal(IWEnumConnectionMode.IW_CONNECTION_MODE_ONLINE, command.ConnectionMode);

				// Empty context items change nothing; only the selected-server item added below
				// overrides the preferred server's mode.
				command.ContextItems = new WContextItems();
				Assert.Equal(IWEnumConnectionMode.IW_CONNECTION_MODE_ONLINE, command.ConnectionMode);
				command.ContextItems.Add("weldaVo.Selected.Server", new WServerSession(IWEnumConnectionMode.IW_CONNECTION_MODE_OFFLINE));
				Assert.Equal(IWEnumConnectionMode.IW_CONNECTION_MODE_OFFLINE, command.ConnectionMode);
			}
			finally
			{
				WServerMgr.Instance.PreferredServer = preferred;
			}
		}
	}
}
