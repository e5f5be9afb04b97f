/*
 * File kinds for an add-in file; only TypeNormal is declared.
 */
namespace Com.weldaVo.IWAddinInterfaces
{
	public enum EnumFileType
	{
		TypeNormal
	}
}
