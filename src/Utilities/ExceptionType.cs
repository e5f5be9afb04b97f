/*
 * Kinds of exception passed to Log.PublishException; only one is declared.
 */
namespace weldaVo.Utilities
{
	public enum ExceptionType
	{
		SystemException
	}
}
