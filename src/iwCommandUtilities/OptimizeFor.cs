/*
 * Declares no members; its default value is 0.
 */
namespace Com.weldaVo.iwCommandUtilities
{
	public enum OptimizeFor
	{
	}
}
