/*
 * The connection mode of a server; OFFLINE is 0, the default.
 */
namespace weldaVo.IWInterfaces
{
	public enum IWEnumConnectionMode
	{
		IW_CONNECTION_MODE_OFFLINE,
		IW_CONNECTION_MODE_ONLINE
	}
}
