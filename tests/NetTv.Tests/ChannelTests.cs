using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace NetTv.Tests
{
	[Collection("Server")]
	public class ChannelTests
	{
		/// <summary>
		/// The fixture is taken only so xUnit starts the shared server first. Deleting UserInfo.xml
		/// keeps lists saved by one test out of the next.
		/// </summary>
		public ChannelTests(ServerFixture server)
		{
			File.Delete("UserInfo.xml");
		}

		/// <summary>
		/// The texts of a node's direct children, in tree order, as the assertions compare them.
		/// </summary>
		static string[] Names(TreeNode tn)
		{
			return tn.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
		}

		static void DoubleClick(TreeView tvw, TreeNode tn)
		{
			// This calls TreeView's protected OnNodeMouseDoubleClick through reflection, so
			// double-click handlers run without a mouse: left button, two clicks, at 0,0.
			typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(tvw, new object[] { new TreeNodeMouseClickEventArgs(tn, MouseButtons.Left, 2, 0, 0) });
		}

		[Fact]
		public void ViewsListThePlaylists()
		{
			frmMain frm = Ui.OpenMain("lists@channels.example");
			TreeNode tnRoot = frm.tvwChannels.Nodes[0];
			Assert.Equal(new[] { "United States", "India" }, Names(tnRoot));
			Assert.Equal(new[] { "US News 24", "Liberty TV" }, Names(tnRoot.Nodes[0]));

			// Changing the view refills the tree, so the root is fetched again instead of reusing
			// the old node.
			frm.cboView.SelectedIndex = 1;
			tnRoot = frm.tvwChannels.Nodes[0];
			Assert.Equal(new[] { "News", "Music" }, Names(tnRoot));
			Assert.Equal(new[] { "Pop", "Rock" }, Names(tnRoot.Nodes[1]));
			Assert.Equal(new[] { "Liberty TV" }, Names(tnRoot.Nodes[1].Nodes[1]));

			frm.cboView.SelectedIndex = 2;
			tnRoot = frm.tvwChannels.Nodes[0];
			Assert.Equal(new[] { "United Kingdom", "India" }, Names(tnRoot));
			Assert.Equal(new[] { "London Jazz Radio", "Talk UK" }, Names(tnRoot.Nodes[0]));
			// The channel's type is read from the Channel object each node carries in Tag.
			Assert.Equal(ChannelTypes.ctRadio, ((Channel)tnRoot.Nodes[1].Nodes[0].Tag).ChannelType);
			frm.Close();
		}

		[Fact]
		public void DoubleClickPlaysInTheRightPlayerAndAddsToRecent()
		{
			frmMain frm = Ui.OpenMain("play@channels.example");
			TreeNode tnCountry = frm.tvwChannels.Nodes[0].Nodes[0];

			DoubleClick(frm.tvwChannels, tnCountry.Nodes[1]);
			Assert.True(frm.axRealAudio.Visible);
			Assert.False(frm.axWindowsMediaPlayer.Visible);
			Assert.Contains("rtsp://media.example/liberty.rm", frm.axRealAudio.Text);
			Assert.Equal("Liberty TV", frm.cpBtn.Text);

			// Playing a Windows Media channel afterwards must swap the visible player, not show
			// both.
			DoubleClick(frm.tvwChannels, tnCountry.Nodes[0]);
			Assert.True(frm.axWindowsMediaPlayer.Visible);
			Assert.False(frm.axRealAudio.Visible);
			Assert.Equal("mms://media.example/usnews24", frm.axWindowsMediaPlayer.URL);

			// Index 4 shows Recent in play order: Liberty TV was played before US News 24.
			frm.cboView.SelectedIndex = 4;
			Assert.Equal(new[] { "Liberty TV", "US News 24" }, Names(frm.tvwChannels.Nodes[0].Nodes["Television"]));
			frm.Close();
		}

		[Fact]
		public void RecentKeepsTheTenNewestWithoutRepeatsAcrossASave()
		{
			// A bare TreeView without a form is enough. Initialize must succeed with no
			// UserInfo.xml present.
			PlayListManager pm = new PlayListManager(new TreeView());
			Assert.True(pm.Initialize());
			for (int i = 0; i < 12; i++)
				pm.AddRecent(new Channel("Ch" + i, "WMP", "mms://media.example/" + i, "", ChannelTypes.ctTelevision));
			// Ch5 is already among the ten kept, so it is neither repeated nor moved. Range(2, 10)
			// below gives Ch2 to Ch11: twelve were added and the oldest two were dropped.
			pm.AddRecent(new Channel("Ch5", "WMP", "mms://media.example/5", "", ChannelTypes.ctTelevision));
			pm.SaveUserInfo();

			TreeView tvw = new TreeView();
			// A second manager reads back what SaveUserInfo wrote, so the list is checked after a
			// reload, not only in memory.
			PlayListManager pmNext = new PlayListManager(tvw);
			Assert.True(pmNext.Initialize());
			pmNext.ShowChannelsRecent();
			Assert.Equal(Enumerable.Range(2, 10).Select(i => "Ch" + i).ToArray(), Names(tvw.Nodes[0].Nodes["Television"]));
		}

		[Fact]
		public void ABrokenUserFileIsReplacedByAnEmptyOne()
		{
			// A stray Recent tag follows the PlayList root, so the file as a whole is not
			// well-formed XML.
			File.WriteAllText("UserInfo.xml", "<PlayList><Favorites><Radio /></Favorites></PlayList>\n<Recent>");
			TreeView tvw = new TreeView();
			PlayListManager pm = new PlayListManager(tvw);
			bool bInitialized = false;
			// Initialize is expected to show one message and still return true. The lambda stores
			// that result because ClosingMessageBoxes returns only the count of boxes.
			Assert.Equal(1, Ui.ClosingMessageBoxes(() => bInitialized = pm.Initialize()));
			Assert.True(bInitialized);
			pm.ShowChannelsFavorites();
			Assert.Empty(Names(tvw.Nodes[0].Nodes["Radio"]));
		}

		[Fact]
		public void ContextMenuKeepsFavoritesAndMyChannelsAndUploadsThem()
		{
			frmMain frm = Ui.OpenMain("menu@channels.example");
			// This is the first channel of the second country in the first view, Desi Music.
			TreeNode tnDesi = frm.tvwChannels.Nodes[0].Nodes[1].Nodes[0];

			frm.tvwChannels.SelectedNode = tnDesi;
			// PerformClick runs the menu handler on the SelectedNode set just above.
			frm.mnuAddToFavorites.PerformClick();
			frm.cboView.SelectedIndex = 3;
			TreeNode tnFavorites = frm.tvwChannels.Nodes[0].Nodes["Television"];
			Assert.Equal(new[] { "Desi Music" }, Names(tnFavorites));
			frm.tvwChannels.SelectedNode = tnFavorites.Nodes[0];
			frm.mnuRemoveFromFavorites.PerformClick();
			Assert.Empty(Names(frm.tvwChannels.Nodes[0].Nodes["Television"]));

			frm.cboView.SelectedIndex = 0;
			frm.tvwChannels.SelectedNode = frm.tvwChannels.Nodes[0].Nodes[1].Nodes[0];
			frm.mnuAddToMyChannels.PerformClick();
			// No view is chosen here: adding to My Channels is expected to leave the tree showing
			// My Channels under a Television node.
			TreeNode tnMine = frm.tvwChannels.Nodes[0].Nodes["Television"];
			Assert.Equal(new[] { "Desi Music" }, Names(tnMine));
			frm.tvwChannels.SelectedNode = tnMine.Nodes[0];
			// Adding a channel that is already there is expected to raise one message and keep a
			// single entry.
			Assert.Equal(1, Ui.ClosingMessageBoxes(() => frm.mnuAddToMyChannels.PerformClick()));
			Assert.Equal(new[] { "Desi Music" }, Names(frm.tvwChannels.Nodes[0].Nodes["Television"]));

			// The server saves the upload as MyChannels-<email>.xml in the working folder it
			// shares with the tests. The Media URL, with its query and &, must come back
			// unchanged.
			frm.mnuUploadMyChannels.PerformClick();
			XmlDocument doc = new XmlDocument();
			doc.Load("MyChannels-menu@channels.example.xml");
			XmlElement eChannel = (XmlElement)doc.GetElementsByTagName("Channel")[0];
			Assert.Equal("http://media.example/stream.asx?channel=desi&quality=high", eChannel.GetAttribute("Media"));

			frm.tvwChannels.SelectedNode = frm.tvwChannels.Nodes[0].Nodes["Television"].Nodes[0];
			frm.mnuRemoveFromMyChannels.PerformClick();
			Assert.Empty(Names(frm.tvwChannels.Nodes[0].Nodes["Television"]));
			frm.Close();
		}
	}
}
