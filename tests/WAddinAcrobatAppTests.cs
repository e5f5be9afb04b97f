using System;
using weldaVo.IWInterfaces;
using Xunit;

namespace Com.weldaVo.iwAddinObjects.Tests
{
	public class WAddinAcrobatAppTests
	{
		private static int Open(string fileName, out bool opened)
		{
			var app = new WAddinAcrobatApp();
			var raised = false;
			app.Open += (sender, e) => raised = Object.ReferenceEquals(sender, app);
			var cancel = false;
			try
			{
				return app.OpenDocument(fileName, default(IWEnumAttemptFileOperation), ref cancel);
			}
			finally
			{
				opened = raised;
			}
		}

		[Fact]
		public void OpensTheFileAndRaisesOpen()
		{
			bool opened;
			Assert.Equal(0, Open("/bin/true", out opened));
			Assert.True(opened);
		}

		[Fact]
		public void AFileThatCannotBeStartedThrowsWithoutOpen()
		{
			bool opened = true;
			Assert.ThrowsAny<Exception>(() => Open("/nonexistent/a.pdf", out opened));
			Assert.False(opened);
		}
	}
}
