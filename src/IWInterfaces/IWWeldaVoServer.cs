/*
 * A server whose IsConnected reports a connection mode, not a bool.
 */
namespace weldaVo.IWInterfaces
{
	public interface IWWeldaVoServer
	{
		IWEnumConnectionMode IsConnected { get; }
	}
}
