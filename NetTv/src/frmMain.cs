/*
 * Runs the borderless skinned player window. The constructor hands designer controls to four
 * helpers. Load applies the first skin, shows a splash, fills the channel tree, logs in, starts
 * the banner rotation and lists video countries. Skin picture boxes swap the window Region and
 * background, and ShowPanes hides panels that the Region leaves out. A double-clicked channel
 * plays in axRealAudio or axWindowsMediaPlayer, while a video picked in the right pane plays in
 * wbVideo; all three share one spot, so visibility decides which is seen. Closing saves user info,
 * then logs out.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace NetTv
{
	/// <summary>
	/// The skinned player window: the channel tree in the left pane, the video search in the
	/// right one, the banner in the bottom one, and the caption and players in the centre frame.
	/// </summary>
	public partial class frmMain : Form
	{
		internal RegionCommandHandler m_RegionCommandHandler;
		internal LoginHandler m_LoginHandler;
		internal PlayListManager m_PlayListManager;
		internal BannerManager m_BannerManager;

		public frmMain()
		{
			// Must run first: the helpers below receive the controls it creates, and those fields
			// are null until then.
			InitializeComponent();
			m_RegionCommandHandler = new RegionCommandHandler(btnLeft, btnRight, btnBottom, btnLeftExpanded, btnRightExpanded, btnBottomExpanded);
			m_LoginHandler = new LoginHandler(cpBtn, tmrLogin, tmrPing);
			m_PlayListManager = new PlayListManager(tvwChannels);
			m_BannerManager = new BannerManager();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			Region rgnView;
			// ShowPanes reads this.Region, so the skin's region is assigned before ShowPanes runs.
			m_RegionCommandHandler.LoadSkin(out rgnView);
			this.Region = rgnView;
			ShowPanes();
			this.BackgroundImage = GetSkinImage("NetTv.Resources.Player-None.bmp");
			if (Program.bIsEvaluationVersion)
				this.Text = GlobalConstants.APP_TITLE + " - Evaluation Version";

			Program.fSplash.Show();
			// Lets the splash paint before the playlist load and the login below hold the UI
			// thread.
			Application.DoEvents();
			// Setting SelectedIndex raises cboView_SelectedIndexChanged, which fills the tree by
			// country. If Initialize fails, the view list is disabled so no view can be picked.
			if (m_PlayListManager.Initialize())
				cboView.SelectedIndex = 0;	// Television by country: ShowChannelsCountrywise
			else
				cboView.Enabled = false;
			// On failure the caption keeps its designer text; tmrLogin, handed to m_LoginHandler,
			// calls Login again on each tick.
			Login();

			m_BannerManager.GetBannerInformation();
			wbBanner.Navigate(m_BannerManager.GetNextURL());
			// Timer.Interval must be positive, so a zero interval leaves the first banner in place
			// with no rotation.
			if (m_BannerManager.Interval > 0)
			{
				tmrBanner.Interval = m_BannerManager.Interval;
				tmrBanner.Start();
			}

			// Adding items selects none of them, so no video list is fetched until the user picks
			// a country.
			cboCountry.Items.Add(new VideoSetCountry("United States", "US", 10, 0));
			cboCountry.Items.Add(new VideoSetCountry("United Kingdom", "GB", 10, 0));
			cboCountry.Items.Add(new VideoSetCountry("India", "IN", 10, 0));
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			m_PlayListManager.SaveUserInfo();
			m_LoginHandler.Logout();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private static Image GetSkinImage(string strImage)
		{
			// strImage is the full name of an embedded resource, such as
			// NetTv.Resources.Player-None.bmp; each call builds a new Bitmap.
			return new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream(strImage));
		}

		private void btnSkin_Click(object sender, EventArgs e)
		{
			Region rgnView;
			string strImage;
			// The sender tells which of the six skin picture boxes was clicked. A null region
			// means no change, so the current skin stays.
			m_RegionCommandHandler.LoadSkin(sender, out rgnView, out strImage);
			if (rgnView == null)
				return;
			this.Region = rgnView;
			this.BackgroundImage = GetSkinImage(strImage);
			ShowPanes();
		}

		/// <summary>
		/// Mono clips only the window's own painting to its Region, not its controls, so each
		/// pane is shown while the Region holds the pane's centre.
		/// </summary>
		private void ShowPanes()
		{
			// Panel centres, for example: pnlLeft at (6,24), 122 x 168, tests (67,108); pnlRight
			// tests (610,187); pnlBottom tests (336,475).
			foreach (Panel pnl in new Panel[] { pnlLeft, pnlRight, pnlBottom })
				pnl.Visible = this.Region.IsVisible(pnl.Left + pnl.Width / 2, pnl.Top + pnl.Height / 2);
		}

		private void Login()
		{
			// The caption leaves its designer text only when login succeeds.
			if (m_LoginHandler.Login())
				cpBtn.Text = GlobalConstants.APP_TITLE;
		}

		private void tmrLogin_Tick(object sender, EventArgs e)
		{
			Login();
		}

		private void tmrPing_Tick(object sender, EventArgs e)
		{
			m_LoginHandler.Ping();
		}

		private void tmrBanner_Tick(object sender, EventArgs e)
		{
			wbBanner.Navigate(m_BannerManager.GetNextURL());
		}

		private void cboView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Cases follow the order of cboView's items, so reordering those items means
			// reordering these cases.
			switch (cboView.SelectedIndex)
			{
				case 0: m_PlayListManager.ShowChannelsCountrywise(); break;
				case 1: m_PlayListManager.ShowChannelsGenrewise(); break;
				case 2: m_PlayListManager.ShowRadioChannelsCountrywise(); break;
				case 3: m_PlayListManager.ShowChannelsFavorites(); break;
				case 4: m_PlayListManager.ShowChannelsRecent(); break;
				case 5: m_PlayListManager.ShowChannelsMyChannels(); break;
			}
		}

		/// <summary>
		/// Format "RMP" goes to axRealAudio and any other format to axWindowsMediaPlayer. The
		/// unused player's source is cleared so only one plays, and wbVideo, shown by a video pick,
		/// is hidden first.
		/// </summary>
		private void PlayChannel(Channel objChannel)
		{
			wbVideo.Visible = false;
			if (objChannel.Format == "RMP")
			{
				axWindowsMediaPlayer.URL = "";
				axWindowsMediaPlayer.Visible = false;
				axRealAudio.SetSource(objChannel.Media);
				axRealAudio.DoPlay();
				axRealAudio.Visible = true;
			}
			else
			{
				axRealAudio.SetSource("");
				axRealAudio.Visible = false;
				axWindowsMediaPlayer.URL = objChannel.Media;
				axWindowsMediaPlayer.Visible = true;
			}
			// The channel name replaces the title that Login put in the caption.
			cpBtn.Text = objChannel.Name;
			m_PlayListManager.AddRecent(objChannel);
		}

		private void tvwChannels_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// A node whose Tag holds no Channel does nothing on double-click.
			Channel objChannel = e.Node.Tag as Channel;
			if (objChannel != null)
				PlayChannel(objChannel);
		}

		private void tvwChannels_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			// The context menu acts on the selected node, so a right click selects it too.
			tvwChannels.SelectedNode = e.Node;
		}

		/// <summary>
		/// Null when no node is selected or its Tag is not a Channel; each menu handler checks it
		/// before use.
		/// </summary>
		private Channel SelectedChannel
		{
			get
			{
				if (tvwChannels.SelectedNode == null)
					return null;
				return tvwChannels.SelectedNode.Tag as Channel;
			}
		}

		private void mnuAddToFavorites_Click(object sender, EventArgs e)
		{
			if (SelectedChannel != null)
				m_PlayListManager.AddToFavorites(SelectedChannel);
		}

		private void mnuRemoveFromFavorites_Click(object sender, EventArgs e)
		{
			if (SelectedChannel != null)
				m_PlayListManager.RemoveFromFavorites(SelectedChannel);
		}

		private void mnuAddToMyChannels_Click(object sender, EventArgs e)
		{
			if (SelectedChannel != null)
				m_PlayListManager.AddChannel(SelectedChannel);
		}

		private void mnuRemoveFromMyChannels_Click(object sender, EventArgs e)
		{
			if (SelectedChannel != null)
				m_PlayListManager.RemoveChannel(SelectedChannel);
		}

		private void mnuUploadMyChannels_Click(object sender, EventArgs e)
		{
			// Takes no channel, so it runs whether or not a node is selected.
			m_PlayListManager.UploadMyChannels();
		}

		private VideoSet SelectedVideoSet
		{
			// Null until a country is chosen in cboCountry.
			get { return cboCountry.SelectedItem as VideoSet; }
		}

		/// <summary>
		/// Lists a page of videos; a null list (its error was shown) leaves the list empty.
		/// </summary>
		private void ShowVideoList(ArrayList alVideos)
		{
			lstVideos.Items.Clear();
			if (alVideos == null)
				return;
			foreach (Video objVideo in alVideos)
				lstVideos.Items.Add(objVideo);
			VideoSet vs = SelectedVideoSet;
			lblCount.Text = vs.ChannelCountDisplay + " videos";
			lblPage.Text = "Page " + vs.CurrentPage;
			// Search terms, when set, follow the page number, as in "Page 2: " plus
			// ParametersDisplay.
			if (vs.HasSearchParameters)
				lblPage.Text += ": " + vs.ParametersDisplay;
		}

		private void cboCountry_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Changing country restarts the list at its first page.
			ShowVideoList(SelectedVideoSet.GetFirstVideoList());
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			if (SelectedVideoSet == null)
				return;
			// A blank or whitespace-only query clears the search; either way the list restarts at
			// the first page.
			if (txtSearch.Text.Trim() != "")
				SelectedVideoSet.SetSearchParameters(txtSearch.Text.Trim());
			else
				SelectedVideoSet.ClearParameters();
			ShowVideoList(SelectedVideoSet.GetFirstVideoList());
		}

		private void btnFirst_Click(object sender, EventArgs e)
		{
			// Each paging button asks the selected set for its page and redraws the list through
			// ShowVideoList.
			if (SelectedVideoSet != null)
				ShowVideoList(SelectedVideoSet.GetFirstVideoList());
		}

		private void btnPrevious_Click(object sender, EventArgs e)
		{
			if (SelectedVideoSet != null)
				ShowVideoList(SelectedVideoSet.GetPreviousVideoList());
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (SelectedVideoSet != null)
				ShowVideoList(SelectedVideoSet.GetNextVideoList());
		}

		private void btnLast_Click(object sender, EventArgs e)
		{
			if (SelectedVideoSet != null)
				ShowVideoList(SelectedVideoSet.GetLastVideoList());
		}

		private void lstVideos_SelectedIndexChanged(object sender, EventArgs e)
		{
			Video objVideo = lstVideos.SelectedItem as Video;
			// Items.Clear in ShowVideoList can raise this event with nothing selected, so a null
			// item is ignored.
			if (objVideo == null)
				return;
			picThumbnail.ImageLocation = objVideo.ThumbnailFileName;
			// Both media players are hidden, and wbVideo is shown in their shared spot.
			axWindowsMediaPlayer.Visible = false;
			axRealAudio.Visible = false;
			wbVideo.Visible = true;
			if (objVideo.HasEmbed)
			{
				// WriteXml runs first so the embed file exists before the browser opens it;
				// GetFullPath resolves the relative name against the current directory, because
				// the browser needs an absolute path.
				objVideo.WriteXml();
				wbVideo.Navigate(Path.GetFullPath(objVideo.EmbedFileName));
			}
			else
				wbVideo.Navigate(objVideo.VideoUrl);
		}
	}
}
