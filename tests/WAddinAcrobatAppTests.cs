/*
 * Checks that OpenDocument returns 0 and raises Open with the app as sender for a file that can be
 * started, and throws without raising Open for one that cannot.
 */
using System;
using weldaVo.IWInterfaces;
using Xunit;

namespace Com.weldaVo.iwAddinObjects.Tests
{
	public class WAddinAcrobatAppTests
	{
		private readonly WAddinAcrobatApp m_App = new WAddinAcrobatApp();
		private bool m_Opened;
		private bool m_Cancel;

		public WAddinAcrobatAppTests()
		{
			// m_Opened turns true only when the sender is this app; xUnit builds a new instance
			// for each test, so it starts false.
			m_App.Open += (sender, e) => m_Opened = sender == m_App;
		}

		[Fact]
		public void OpensTheFileAndRaisesOpen()
		{
			Assert.Equal(0, m_App.OpenDocument("/bin/true", default(IWEnumAttemptFileOperation), ref m_Cancel));
			Assert.True(m_Opened);
		}

		[Fact]
		public void AFileThatCannotBeStartedThrowsWithoutOpen()
		{
			Assert.ThrowsAny<Exception>(() => m_App.OpenDocument("/nonexistent/a.pdf", default(IWEnumAttemptFileOperation), ref m_Cancel));
			Assert.False(m_Opened);
		}
	}
}
