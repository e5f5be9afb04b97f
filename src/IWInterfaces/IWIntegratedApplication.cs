/*
 * An interface with no members that types the IntegratedApplication property.
 */
namespace weldaVo.IWInterfaces
{
	public interface IWIntegratedApplication
	{
	}
}
