/*
 * Checks how an add-in file splits its name and finds the document recorded for its path: lookup
 * ignores case, a found document is kept until the file's write time changes or the client's cache
 * timeout passes, and folders or files under NRPortbl find nothing. Each test gets a temporary
 * folder and a snapshot of the client's registry key.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Com.weldaVo.iwCommandUtilities;
using Microsoft.Win32;
using weldaVo.Stubs;
using Xunit;

namespace Com.weldaVo.iwAddinObjects.Tests
{
	public class WAddinFileTests : IDisposable
	{
		/// <summary>
		/// A new GUID-named folder under temp gives each test instance its own files.
		/// </summary>
		private readonly string m_Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		private readonly ArrayList m_Recorded = new ArrayList();
		/// <summary>
		/// The snapshot removes the client key, so settings such as the cache timeout start unset
		/// in each test.
		/// </summary>
		private readonly RegistrySnapshot m_Client = new RegistrySnapshot("Software\\weldaVo");

		public void Dispose()
		{
			// Each recorded profile is overwritten with null, so later tests in the process find
			// nothing for these paths.
			foreach (string path in m_Recorded)
				WDocProfileManager.WriteDocumentProfile(null, path);
			m_Client.Dispose();
			Directory.Delete(m_Dir, true);
		}

		private string NewFile(string name)
		{
			var path = Path.Combine(m_Dir, name);
			// Creates any parent folders in name, such as NRPortbl/db for the last test.
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, "x");
			return path;
		}

		private WServerDocument Record(string path)
		{
			var doc = new WServerDocument();
			// The path is noted before recording, so Dispose clears the profile even if a later
			// assertion fails.
			m_Recorded.Add(path);
			WDocProfileManager.WriteDocumentProfile(doc, path);
			return doc;
		}

		[Fact]
		public void SplitsAFullNameOrAPath()
		{
			// Surrounding spaces are trimmed, and Path keeps its trailing separator: " /docs/a.pdf
			// " gives /docs/ and a.pdf.
			var file = new WAddinFile { FullName = " /docs/a.pdf " };
			Assert.Equal("a.pdf", file.Name);
			Assert.Equal("/docs/", file.Path);
			Assert.Equal(".pdf", file.Extension);
			Assert.Equal("/docs/a.pdf", file.FullName);

			// Setting Path to a whole file path splits it as FullName does.
			file = new WAddinFile { Path = "docs/b.doc" };
			Assert.Equal("b.doc", file.Name);
			Assert.Equal("docs/", file.Path);
			Assert.Equal(".doc", file.Extension);
			Assert.Equal("docs/b.doc", file.FullName);
		}

		[Fact]
		public void FindsTheDocumentRecordedForItsFile()
		{
			var path = NewFile("a.pdf");
			var doc = new WServerDocument();
			m_Recorded.Add(path);
			new WAddinFile { FullName = path }.WriteDocumentProfile(doc);

			Assert.Same(doc, new WAddinFile { FullName = path }.WDocument);

			var other = NewFile("b.pdf");
			// A profile recorded under the upper-cased path is still found, since profiles are
			// keyed ignoring case.
			doc = Record(other.ToUpperInvariant());
			Assert.Same(doc, new WAddinFile { FullName = other }.WDocument);
		}

		[Fact]
		public void KeepsTheDocumentFoundUntilTheFileChangesOrTheTimeoutPasses()
		{
			// Sets a cache timeout of 1 under the client key; the snapshot removes it again.
			using (var key = Registry.CurrentUser.CreateSubKey("Software\\weldaVo\\Work\\10.0\\Client"))
				key.SetValue("DocumentCacheTimeout", 1);
			var path = NewFile("a.pdf");
			var file = new WAddinFile { FullName = path };
			var first = Record(path);
			Assert.Same(first, file.WDocument);

			var second = Record(path);
			// A new profile for the same path is not seen while the kept one is fresh; moving the
			// write time a minute ahead makes the next read look the path up again.
			Assert.Same(first, file.WDocument);
			File.SetLastWriteTimeUtc(path, DateTime.UtcNow.AddMinutes(1));
			Assert.Same(second, file.WDocument);

			var third = Record(path);
			Assert.Same(second, file.WDocument);
			// A sleep of 1100 ms lets the timeout of 1 pass, so the kept second document gives way
			// to third.
			Thread.Sleep(1100);
			Assert.Same(third, file.WDocument);
		}

		[Fact]
		public void LooksNothingUpForAFolderOrAFileInNRPortbl()
		{
			var path = NewFile(Path.Combine("NRPortbl", "db", "a.pdf"));
			Record(path);
			// A file under an NRPortbl folder finds nothing, though a profile was recorded for it.
			Assert.Null(new WAddinFile { FullName = path }.WDocument);

			Record(m_Dir);
			// Nor does a folder, although m_Dir has a recorded profile too.
			Assert.Null(new WAddinFile { FullName = m_Dir }.WDocument);
		}
	}
}
