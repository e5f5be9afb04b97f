/*
 * Save dispositions; only the default one, value 0, is declared.
 */
namespace weldaVo.IWInterfaces
{
	public enum IWEnumSaveDisposition
	{
		IW_SAVE_DISPOSITION_DEFAULT
	}
}
