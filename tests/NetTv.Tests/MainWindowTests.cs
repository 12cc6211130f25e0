using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace NetTv.Tests
{
	[Collection("Server")]
	public class MainWindowTests
	{
		readonly ServerFixture m_Server;

		public MainWindowTests(ServerFixture server)
		{
			m_Server = server;
		}

		[Fact]
		public void PaneButtonsOpenAndCloseThePanes()
		{
			frmMain frm = Ui.OpenMain("skin@main.example");
			// These are kept to show that opening panes replaces the Region and background objects
			// rather than editing them.
			Region rgnNone = frm.Region;
			Image imgNone = frm.BackgroundImage;

			Ui.Click(frm.btnLeft);
			Ui.Click(frm.btnBottom);
			Assert.Equal(RegionCommandHandler.PlayerStates.psLeftBottomExpanded, frm.m_RegionCommandHandler.PlayerState);
			Assert.NotSame(rgnNone, frm.Region);
			Assert.NotSame(imgNone, frm.BackgroundImage);
			// By these expectations, 300,500 lies in the bottom pane and 20,100 in the left one,
			// which closing the left pane removes again.
			Assert.True(frm.Region.IsVisible(new Point(300, 500)));
			Assert.True(frm.Region.IsVisible(new Point(20, 100)));
			Assert.True(frm.pnlLeft.Visible && frm.pnlBottom.Visible);
			Assert.False(frm.pnlRight.Visible);

			Ui.Click(frm.btnLeftExpanded);
			Assert.Equal(RegionCommandHandler.PlayerStates.psBottomExpanded, frm.m_RegionCommandHandler.PlayerState);
			Assert.False(frm.Region.IsVisible(new Point(20, 100)));
			Assert.False(frm.pnlLeft.Visible);
			frm.Close();
		}

		[Fact]
		public void SessionLogsInPingsAndLogsOut()
		{
			frmMain frm = Ui.OpenMain("session@main.example");
			Assert.True(Program.bIsLoggedIn);
			Assert.True(frm.tmrPing.Enabled);
			Assert.True(Program.fSplash.IsDisposed);
			Assert.Equal("NetTV", frm.cpBtn.Text);
			Assert.True(frm.m_LoginHandler.Ping());

			// The same email is used while the first window holds the login. Its retry timer is
			// stopped so it stays quiet for the rest of the test.
			frmMain frmSecond = Ui.OpenMain("session@main.example", 1);
			Assert.True(frmSecond.tmrLogin.Enabled);
			Assert.Equal("User already logged in", frmSecond.cpBtn.Text);
			frmSecond.tmrLogin.Stop();

			frm.Close();
			// Logout is logged with @ encoded as %40. After it, the server no longer holds the
			// email, so the second window's Login succeeds.
			Assert.Contains(m_Server.Log, s => s.Contains("cmd=Logout&Email=session%40main.example"));
			Assert.True(frmSecond.m_LoginHandler.Login());
			frmSecond.Close();
		}

		[Fact]
		public void BannersRotateAtTheServedInterval()
		{
			frmMain frm = Ui.OpenMain("banner@main.example");
			Assert.True(frm.tmrBanner.Enabled);
			Assert.Equal(15000, frm.tmrBanner.Interval);
			// The rotation starts after page 1 and wraps from page 3 back to 1.
			Assert.EndsWith("BannerPage2.htm", frm.m_BannerManager.GetNextURL());
			Assert.EndsWith("BannerPage3.htm", frm.m_BannerManager.GetNextURL());
			Assert.EndsWith("BannerPage1.htm", frm.m_BannerManager.GetNextURL());
			frm.Close();
		}
	}
}
