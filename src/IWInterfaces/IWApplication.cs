/*
 * An application that opens documents, has an Open event, and removes names from its file MRU.
 */
using System;

namespace weldaVo.IWInterfaces
{
	public interface IWApplication
	{
		event EventHandler Open;
		int OpenDocument(string fileName, IWEnumAttemptFileOperation fileType, ref bool Cancel);
		bool RemoveFromFileMRU(string fileName);
	}
}
