/*
 * Members an add-in command exposes: a read-only connection mode and a settable application name,
 * object, image name and integrated application.
 */
using weldaVo.IWInterfaces;

namespace Com.weldaVo.IWAddinInterfaces
{
	public interface IWAddinBaseInterface3
	{
		IWEnumConnectionMode ConnectionMode { get; }
		string ApplicationName { get; set; }
		object ApplicationObject { get; set; }
		string ImageName { get; set; }
		IWIntegratedApplication IntegratedApplication { get; set; }
	}
}
