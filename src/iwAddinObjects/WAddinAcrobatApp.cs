/*
 * Opens a document by passing its path to Process.Start, which uses the shell file association,
 * then raises Open; fileType and Cancel are ignored, and RemoveFromFileMRU only returns true.
 */
using weldaVo.IWInterfaces;
using System;

namespace Com.weldaVo.iwAddinObjects
{
	public class WAddinAcrobatApp : IWApplication
	{
		public event EventHandler Open;
		public int OpenDocument(string fileName, IWEnumAttemptFileOperation fileType, ref bool Cancel)
		{
			int iReturn = 0;
			System.Diagnostics.Process.Start(fileName);
			EventHandler handler = Open;
			if (handler == null) return iReturn;
			handler(this, new EventArgs());
			return iReturn;
		}

		public bool RemoveFromFileMRU(string fileName)
		{
			return true;
		}
	}
}
