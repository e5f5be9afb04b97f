/*
 * Checks that the export options round-trip through Persist and Load, and that Load succeeds and
 * keeps its defaults when nothing is stored, each inside a registry snapshot.
 */
using Xunit;

namespace Com.weldaVo.iwAddinObjects.Tests
{
	public class PersistParamsTests
	{
		[Fact]
		public void PersistsTheExportOptions()
		{
			// The snapshot deletes the key first, so Load reads only what Persist wrote here.
			using (new RegistrySnapshot("SOFTWARE\\Interwoven"))
			{
				new PersistParams { OpenAfterExport = false, UseISO19005_1 = true, BitmapMissingFonts = false, KeepIRM = false }.Persist();

				var loaded = new PersistParams();
				Assert.True(loaded.Load());
				Assert.False(loaded.OpenAfterExport);
				Assert.True(loaded.UseISO19005_1);
				Assert.False(loaded.BitmapMissingFonts);
				Assert.False(loaded.KeepIRM);
			}
		}

		[Fact]
		public void KeepsItsDefaultsWithNoKey()
		{
			using (new RegistrySnapshot("SOFTWARE\\Interwoven"))
			{
				var loaded = new PersistParams();
				Assert.True(loaded.Load());
				Assert.False(loaded.UseISO19005_1);
				Assert.True(loaded.BitmapMissingFonts);
				Assert.True(loaded.KeepIRM);
			}
		}
	}
}
