/*
 * Declares no members, so callers pass default, the value 0.
 */
namespace weldaVo.IWInterfaces
{
	public enum IWEnumAttemptFileOperation
	{
	}
}
