using System.IO;

namespace weldaVo.Utilities
{
	public static class FileUtil
	{
		// 0: nothing there, 1: a file, 2: a folder.
		public static int FileExists(string path)
		{
			// Any error reading the path counts as nothing there, because File.Exists and
			// Directory.Exists return false in that case.
			if (File.Exists(path))
				return 1;
			return Directory.Exists(path) ? 2 : 0;
		}
	}
}
