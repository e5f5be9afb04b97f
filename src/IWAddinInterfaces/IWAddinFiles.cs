/*
 * Contract for a collection of add-in files, read and removed by index, name or object.
 */
using System.Runtime.InteropServices;

namespace Com.weldaVo.IWAddinInterfaces
{
	public interface IWAddinFiles
	{
		IWAddinFile ItemByIndex(int index);
		IWAddinFile ItemByName(string name);
		void Add(IWAddinFile oWSOpenFile);
		void RemoveByName(string name);
		void RemoveByObject(object element);
		void RemoveByIndex(int index);
		void Clear();
		int Count
		{
			// DispId 0 makes Count the default member for COM callers.
			[DispId(0)]
			get;
		}
	}
}
