using Xunit;

namespace NetTv.Tests
{
	[Collection("Server")]
	public class StartTests
	{
		readonly ServerFixture m_Server;

		public StartTests(ServerFixture server)
		{
			m_Server = server;
			Program.bRegisteredSuccessfully = false;
		}

		[Fact]
		public void OptionsRefusesAnEmailWithoutACurrentSubscription()
		{
			frmOptions optFm = new frmOptions();
			optFm.txtEmail.Text = "first@start.example";
			int nMessages = Ui.ClosingMessageBoxes(() => Ui.Click(optFm.btnOK));

			Assert.Equal(1, nMessages);
			Assert.Contains(m_Server.Log, s => s.Contains("GetSubscriptionInformation.asp?Email=first@start.example"));
			Assert.False(Program.bRegisteredSuccessfully);
			// IsFirstTime still being true shows that a refused email leaves the program as on a
			// first start.
			Assert.True(Program.IsFirstTime());
		}

		[Fact]
		public void OptionsRefusesAnEmptyEmailWithoutAskingTheServer()
		{
			frmOptions optFm = new frmOptions();
			optFm.txtEmail.Text = "  ";
			// The request count is read before the click, so an equal count afterwards shows that
			// a blank email never reached the server.
			int nRequests = m_Server.Log.Count;
			int nMessages = Ui.ClosingMessageBoxes(() => Ui.Click(optFm.btnOK));

			Assert.Equal(1, nMessages);
			Assert.Equal(nRequests, m_Server.Log.Count);
			Assert.False(Program.bRegisteredSuccessfully);
			Assert.True(Program.IsFirstTime());
		}

		[Fact]
		public void RegisterFullVersionRefusesAnExpiredEvaluation()
		{
			Program.strEmail = "expired@start.example";
			frmRegisterFullVersion regFullVersion = new frmRegisterFullVersion();
			int nMessages = Ui.ClosingMessageBoxes(() => Ui.Click(regFullVersion.btnRegister));

			Assert.Equal(1, nMessages);
			// Register is expected to ask the server again and show one message for the expired
			// evaluation.
			Assert.Contains(m_Server.Log, s => s.Contains("GetSubscriptionInformation.asp?Email=expired@start.example"));
			Assert.False(Program.bRegisteredSuccessfully);
		}
	}
}
