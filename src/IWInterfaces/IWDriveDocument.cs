/*
 * An interface with no members that types IWAddinFile.DriveDocument.
 */
namespace weldaVo.IWInterfaces
{
	public interface IWDriveDocument
	{
	}
}
