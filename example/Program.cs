// Plays the weldaVo Work client, which loads the add-in objects, and sets them going on the files given.
using System;
using System.IO;
using Com.weldaVo.iwAddinObjects;
using weldaVo.IWInterfaces;
using weldaVo.iwObjects;
using weldaVo.Stubs;

namespace Com.weldaVo.iwAddinObjects.Example
{
	/// <summary>
	/// An empty subclass is enough to read the ConnectionMode it inherits.
	/// </summary>
	class Program
	{
		class Command : WAddinBaseCommand
		{
		}

		static int Main(string[] args)
		{
			// With no arguments it prints usage and returns 1; otherwise it returns 0, even when
			// opening the file fails.
			if (args.Length == 0)
			{
				Console.WriteLine("usage: dotnet run --project example -- FILE...");
				return 1;
			}

			// Each argument is made absolute first; Add may skip some, so the count printed can be
			// below the number of arguments.
			var files = new WAddinFiles();
			foreach (var arg in args)
				files.Add(new WAddinFile { FullName = Path.GetFullPath(arg) });
			Console.WriteLine("files: {0}", files.Count);
			foreach (WAddinFile file in files)
				Console.WriteLine("  Name {0}, Path {1}, Extension {2}", file.Name, file.Path, file.Extension);

			foreach (WAddinFile file in files)
			{
				var doc = new WServerDocument();
				file.WriteDocumentProfile(doc);
				// A new WAddinFile with the same full name looks the document up by path, so the
				// reference comparison shows whether the profile just written is found.
				var found = new WAddinFile { FullName = file.FullName }.WDocument;
				Console.WriteLine("document of {0}: {1}", file.FullName, found == doc ? "found, the one recorded" : "not found");
			}

			var command = new Command();
			// The first mode is read with no preferred server set, the second after an online
			// session becomes the preferred server.
			Console.WriteLine("connection mode, no server: {0}", command.ConnectionMode);
			WServerMgr.Instance.PreferredServer = new WServerSession(IWEnumConnectionMode.IW_CONNECTION_MODE_ONLINE);
			Console.WriteLine("connection mode, preferred server connected: {0}", command.ConnectionMode);

			var options = new PersistParams();
			options.Load();
			Console.WriteLine("export options: UseISO19005_1 {0}, BitmapMissingFonts {1}, KeepIRM {2}",
				options.UseISO19005_1, options.BitmapMissingFonts, options.KeepIRM);

			var app = new WAddinAcrobatApp();
			app.Open += (sender, e) => Console.WriteLine("Open raised");
			var first = files.ItemByIndex(0).FullName;
			var cancel = false;
			try
			{
				// Only the first file is opened; cancel is passed by reference so the app can
				// change it.
				Console.WriteLine("opening {0}: returned {1}", first, app.OpenDocument(first, default(IWEnumAttemptFileOperation), ref cancel));
			}
			catch (Exception ex)
			{
				Console.WriteLine("cannot open {0}: {1}: {2}", first, ex.GetType().FullName, ex.Message);
			}
			return 0;
		}
	}
}
