/*
 * Checks the file collection: it keeps insertion order, finds files by name ignoring case and
 * surrounding spaces, skips null, nameless and same-name files on Add, removes by name, object or
 * index, and throws RangeException past the end.
 */
using System.Collections;
using weldaVo.iwObjects;
using Xunit;

namespace Com.weldaVo.iwAddinObjects.Tests
{
	public class WAddinFilesTests
	{
		private static WAddinFile File(string fullName)
		{
			return new WAddinFile { FullName = fullName };
		}

		[Fact]
		public void KeepsTheFilesAnAddinWorksOn()
		{
			var files = new WAddinFiles();
			var a = File("/docs/a.pdf");
			var b = File("/docs/B.doc");
			files.Add(a);
			files.Add(b);

			Assert.Equal(2, files.Count);
			Assert.Same(b, files.ItemByIndex(1));
			// Name lookup trims and ignores case, so "  b.DOC " finds B.doc.
			Assert.Same(b, files.ItemByName("  b.DOC "));
			var listed = new ArrayList();
			foreach (var file in files)
				listed.Add(file);
			Assert.Equal(new object[] { a, b }, listed.ToArray());
		}

		[Fact]
		public void AddSkipsNullNamelessAndSameNameFiles()
		{
			var files = new WAddinFiles();
			var a = File("/docs/a.pdf");
			files.Add(a);
			files.Add(null);
			files.Add(new WAddinFile());
			// Only the name is compared, so /other/A.PDF is a duplicate of /docs/a.pdf despite its
			// other folder.
			files.Add(File("/other/A.PDF"));

			Assert.Equal(1, files.Count);
			Assert.Same(a, files.ItemByName("a.pdf"));
		}

		[Fact]
		public void RemovesByNameObjectAndIndexAndClears()
		{
			var files = new WAddinFiles();
			var a = File("/docs/a.pdf");
			var b = File("/docs/b.pdf");
			var c = File("/docs/c.pdf");
			files.Add(a);
			files.Add(b);
			files.Add(c);

			files.RemoveByName(" A.pdf");
			Assert.Null(files.ItemByName("a.pdf"));
			files.RemoveByObject(c);
			Assert.Null(files.ItemByName("c.pdf"));
			// After a and c are removed, b moves to index 0.
			Assert.Same(b, files.ItemByIndex(0));
			files.RemoveByIndex(0);
			Assert.Equal(0, files.Count);
			Assert.Null(files.ItemByName("b.pdf"));

			files.Add(a);
			files.Clear();
			Assert.Equal(0, files.Count);
			Assert.Null(files.ItemByName("a.pdf"));
		}

		[Fact]
		public void IndexPastTheEndThrowsRangeException()
		{
			var files = new WAddinFiles();
			files.Add(File("/docs/a.pdf"));

			Assert.Throws<RangeException>(() => files.ItemByIndex(1));
			// A failed RemoveByIndex leaves the collection unchanged, as the count check after it
			// shows.
			Assert.Throws<RangeException>(() => files.RemoveByIndex(1));
			Assert.Equal(1, files.Count);
		}
	}
}
