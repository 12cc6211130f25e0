namespace NetTv
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnLeft = new System.Windows.Forms.PictureBox();
            this.btnRight = new System.Windows.Forms.PictureBox();
            this.btnBottom = new System.Windows.Forms.PictureBox();
            this.cpBtn = new CaptionButton.CaptionButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.axWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.axRealAudio = new AxRealAudioObjectsLib.AxRealAudio();
            this.wbVideo = new System.Windows.Forms.WebBrowser();
            this.cboView = new System.Windows.Forms.ComboBox();
            this.tvwChannels = new System.Windows.Forms.TreeView();
            this.btnLeftExpanded = new System.Windows.Forms.PictureBox();
            this.cboCountry = new System.Windows.Forms.ComboBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblPage = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lstVideos = new System.Windows.Forms.ListBox();
            this.picThumbnail = new System.Windows.Forms.PictureBox();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnRightExpanded = new System.Windows.Forms.PictureBox();
            this.wbBanner = new System.Windows.Forms.WebBrowser();
            this.btnBottomExpanded = new System.Windows.Forms.PictureBox();
            this.cmnuChannels = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuAddToFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveFromFavorites = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddToMyChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveFromMyChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadMyChannels = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrLogin = new System.Windows.Forms.Timer(this.components);
            this.tmrPing = new System.Windows.Forms.Timer(this.components);
            this.tmrBanner = new System.Windows.Forms.Timer(this.components);
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.cmnuChannels.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.cboView);
            this.pnlLeft.Controls.Add(this.tvwChannels);
            this.pnlLeft.Controls.Add(this.btnLeftExpanded);
            this.pnlLeft.Location = new System.Drawing.Point(6, 24);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(122, 168);
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.cboCountry);
            this.pnlRight.Controls.Add(this.lblCount);
            this.pnlRight.Controls.Add(this.lblPage);
            this.pnlRight.Controls.Add(this.txtSearch);
            this.pnlRight.Controls.Add(this.btnSearch);
            this.pnlRight.Controls.Add(this.lstVideos);
            this.pnlRight.Controls.Add(this.picThumbnail);
            this.pnlRight.Controls.Add(this.btnFirst);
            this.pnlRight.Controls.Add(this.btnPrevious);
            this.pnlRight.Controls.Add(this.btnNext);
            this.pnlRight.Controls.Add(this.btnLast);
            this.pnlRight.Controls.Add(this.btnRightExpanded);
            this.pnlRight.Location = new System.Drawing.Point(546, 66);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(128, 242);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.wbBanner);
            this.pnlBottom.Controls.Add(this.btnBottomExpanded);
            this.pnlBottom.Location = new System.Drawing.Point(158, 404);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(356, 142);
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeft.Location = new System.Drawing.Point(130, 90);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(10, 30);
            this.btnLeft.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // btnRight
            // 
            this.btnRight.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRight.Location = new System.Drawing.Point(529, 160);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(13, 30);
            this.btnRight.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // btnBottom
            // 
            this.btnBottom.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBottom.Location = new System.Drawing.Point(310, 390);
            this.btnBottom.Name = "btnBottom";
            this.btnBottom.Size = new System.Drawing.Size(50, 10);
            this.btnBottom.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // cpBtn
            // 
            this.cpBtn.BackColor = System.Drawing.Color.SteelBlue;
            this.cpBtn.ForeColor = System.Drawing.Color.White;
            this.cpBtn.Location = new System.Drawing.Point(148, 8);
            this.cpBtn.Name = "cpBtn";
            this.cpBtn.Size = new System.Drawing.Size(340, 38);
            this.cpBtn.Text = "Logging In";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(494, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // axWindowsMediaPlayer
            // 
            this.axWindowsMediaPlayer.BackColor = System.Drawing.Color.Black;
            this.axWindowsMediaPlayer.ForeColor = System.Drawing.Color.White;
            this.axWindowsMediaPlayer.Location = new System.Drawing.Point(150, 52);
            this.axWindowsMediaPlayer.Name = "axWindowsMediaPlayer";
            this.axWindowsMediaPlayer.Size = new System.Drawing.Size(368, 326);
            // 
            // axRealAudio
            // 
            this.axRealAudio.BackColor = System.Drawing.Color.Black;
            this.axRealAudio.ForeColor = System.Drawing.Color.White;
            this.axRealAudio.Location = new System.Drawing.Point(150, 52);
            this.axRealAudio.Name = "axRealAudio";
            this.axRealAudio.Size = new System.Drawing.Size(368, 326);
            this.axRealAudio.Visible = false;
            // 
            // wbVideo
            // 
            this.wbVideo.Location = new System.Drawing.Point(150, 52);
            this.wbVideo.Name = "wbVideo";
            this.wbVideo.Size = new System.Drawing.Size(368, 326);
            this.wbVideo.Visible = false;
            // 
            // cboView
            // 
            this.cboView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboView.Items.AddRange(new object[] {
            "Television by country",
            "Television by genre",
            "Radio by country",
            "Favorites",
            "Recent",
            "My Channels"});
            this.cboView.Location = new System.Drawing.Point(4, 4);
            this.cboView.Name = "cboView";
            this.cboView.Size = new System.Drawing.Size(114, 21);
            this.cboView.SelectedIndexChanged += new System.EventHandler(this.cboView_SelectedIndexChanged);
            // 
            // tvwChannels
            // 
            this.tvwChannels.ContextMenuStrip = this.cmnuChannels;
            this.tvwChannels.Location = new System.Drawing.Point(4, 28);
            this.tvwChannels.Name = "tvwChannels";
            this.tvwChannels.Size = new System.Drawing.Size(114, 122);
            this.tvwChannels.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwChannels_NodeMouseClick);
            this.tvwChannels.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwChannels_NodeMouseDoubleClick);
            // 
            // btnLeftExpanded
            // 
            this.btnLeftExpanded.BackColor = System.Drawing.Color.SteelBlue;
            this.btnLeftExpanded.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLeftExpanded.Location = new System.Drawing.Point(44, 156);
            this.btnLeftExpanded.Name = "btnLeftExpanded";
            this.btnLeftExpanded.Size = new System.Drawing.Size(30, 8);
            this.btnLeftExpanded.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // cboCountry
            // 
            this.cboCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCountry.Location = new System.Drawing.Point(2, 4);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.Size = new System.Drawing.Size(122, 21);
            this.cboCountry.SelectedIndexChanged += new System.EventHandler(this.cboCountry_SelectedIndexChanged);
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(2, 28);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(122, 14);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(2, 42);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(122, 14);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(2, 58);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(86, 20);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(90, 58);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(34, 22);
            this.btnSearch.Text = "Go";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lstVideos
            // 
            this.lstVideos.DisplayMember = "Title";
            this.lstVideos.Location = new System.Drawing.Point(2, 82);
            this.lstVideos.Name = "lstVideos";
            this.lstVideos.Size = new System.Drawing.Size(122, 80);
            this.lstVideos.SelectedIndexChanged += new System.EventHandler(this.lstVideos_SelectedIndexChanged);
            // 
            // picThumbnail
            // 
            this.picThumbnail.Location = new System.Drawing.Point(32, 164);
            this.picThumbnail.Name = "picThumbnail";
            this.picThumbnail.Size = new System.Drawing.Size(60, 42);
            this.picThumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(2, 208);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(30, 22);
            this.btnFirst.Text = "|<";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(33, 208);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(30, 22);
            this.btnPrevious.Text = "<";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(64, 208);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 22);
            this.btnNext.Text = ">";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(95, 208);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(30, 22);
            this.btnLast.Text = ">|";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnRightExpanded
            // 
            this.btnRightExpanded.BackColor = System.Drawing.Color.SteelBlue;
            this.btnRightExpanded.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRightExpanded.Location = new System.Drawing.Point(50, 231);
            this.btnRightExpanded.Name = "btnRightExpanded";
            this.btnRightExpanded.Size = new System.Drawing.Size(30, 8);
            this.btnRightExpanded.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // wbBanner
            // 
            this.wbBanner.Location = new System.Drawing.Point(2, 2);
            this.wbBanner.Name = "wbBanner";
            this.wbBanner.ScrollBarsEnabled = false;
            this.wbBanner.Size = new System.Drawing.Size(350, 124);
            // 
            // btnBottomExpanded
            // 
            this.btnBottomExpanded.BackColor = System.Drawing.Color.SteelBlue;
            this.btnBottomExpanded.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBottomExpanded.Location = new System.Drawing.Point(152, 130);
            this.btnBottomExpanded.Name = "btnBottomExpanded";
            this.btnBottomExpanded.Size = new System.Drawing.Size(50, 8);
            this.btnBottomExpanded.Click += new System.EventHandler(this.btnSkin_Click);
            // 
            // cmnuChannels
            // 
            this.cmnuChannels.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAddToFavorites,
            this.mnuRemoveFromFavorites,
            this.mnuAddToMyChannels,
            this.mnuRemoveFromMyChannels,
            this.mnuUploadMyChannels});
            this.cmnuChannels.Name = "cmnuChannels";
            // 
            // mnuAddToFavorites
            // 
            this.mnuAddToFavorites.Name = "mnuAddToFavorites";
            this.mnuAddToFavorites.Text = "Add to Favorites";
            this.mnuAddToFavorites.Click += new System.EventHandler(this.mnuAddToFavorites_Click);
            // 
            // mnuRemoveFromFavorites
            // 
            this.mnuRemoveFromFavorites.Name = "mnuRemoveFromFavorites";
            this.mnuRemoveFromFavorites.Text = "Remove from Favorites";
            this.mnuRemoveFromFavorites.Click += new System.EventHandler(this.mnuRemoveFromFavorites_Click);
            // 
            // mnuAddToMyChannels
            // 
            this.mnuAddToMyChannels.Name = "mnuAddToMyChannels";
            this.mnuAddToMyChannels.Text = "Add to My Channels";
            this.mnuAddToMyChannels.Click += new System.EventHandler(this.mnuAddToMyChannels_Click);
            // 
            // mnuRemoveFromMyChannels
            // 
            this.mnuRemoveFromMyChannels.Name = "mnuRemoveFromMyChannels";
            this.mnuRemoveFromMyChannels.Text = "Remove from My Channels";
            this.mnuRemoveFromMyChannels.Click += new System.EventHandler(this.mnuRemoveFromMyChannels_Click);
            // 
            // mnuUploadMyChannels
            // 
            this.mnuUploadMyChannels.Name = "mnuUploadMyChannels";
            this.mnuUploadMyChannels.Text = "Upload My Channels";
            this.mnuUploadMyChannels.Click += new System.EventHandler(this.mnuUploadMyChannels_Click);
            // 
            // tmrLogin
            // 
            this.tmrLogin.Interval = 30000;
            this.tmrLogin.Tick += new System.EventHandler(this.tmrLogin_Tick);
            // 
            // tmrPing
            // 
            this.tmrPing.Interval = 60000;
            this.tmrPing.Tick += new System.EventHandler(this.tmrPing_Tick);
            // 
            // tmrBanner
            // 
            this.tmrBanner.Interval = 10000;
            this.tmrBanner.Tick += new System.EventHandler(this.tmrBanner_Tick);
            // 
            // frmMain
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(680, 550);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnBottom);
            this.Controls.Add(this.cpBtn);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.axWindowsMediaPlayer);
            this.Controls.Add(this.axRealAudio);
            this.Controls.Add(this.wbVideo);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = GlobalConstants.APP_TITLE;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.cmnuChannels.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel pnlLeft;
        internal System.Windows.Forms.Panel pnlRight;
        internal System.Windows.Forms.Panel pnlBottom;
        internal System.Windows.Forms.PictureBox btnLeft;
        internal System.Windows.Forms.PictureBox btnRight;
        internal System.Windows.Forms.PictureBox btnBottom;
        internal CaptionButton.CaptionButton cpBtn;
        internal System.Windows.Forms.Button btnClose;
        internal AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer;
        internal AxRealAudioObjectsLib.AxRealAudio axRealAudio;
        internal System.Windows.Forms.WebBrowser wbVideo;
        internal System.Windows.Forms.ComboBox cboView;
        internal System.Windows.Forms.TreeView tvwChannels;
        internal System.Windows.Forms.PictureBox btnLeftExpanded;
        internal System.Windows.Forms.ComboBox cboCountry;
        internal System.Windows.Forms.Label lblCount;
        internal System.Windows.Forms.Label lblPage;
        internal System.Windows.Forms.TextBox txtSearch;
        internal System.Windows.Forms.Button btnSearch;
        internal System.Windows.Forms.ListBox lstVideos;
        internal System.Windows.Forms.PictureBox picThumbnail;
        internal System.Windows.Forms.Button btnFirst;
        internal System.Windows.Forms.Button btnPrevious;
        internal System.Windows.Forms.Button btnNext;
        internal System.Windows.Forms.Button btnLast;
        internal System.Windows.Forms.PictureBox btnRightExpanded;
        internal System.Windows.Forms.WebBrowser wbBanner;
        internal System.Windows.Forms.PictureBox btnBottomExpanded;
        private System.Windows.Forms.ContextMenuStrip cmnuChannels;
        internal System.Windows.Forms.ToolStripMenuItem mnuAddToFavorites;
        internal System.Windows.Forms.ToolStripMenuItem mnuRemoveFromFavorites;
        internal System.Windows.Forms.ToolStripMenuItem mnuAddToMyChannels;
        internal System.Windows.Forms.ToolStripMenuItem mnuRemoveFromMyChannels;
        internal System.Windows.Forms.ToolStripMenuItem mnuUploadMyChannels;
        internal System.Windows.Forms.Timer tmrLogin;
        internal System.Windows.Forms.Timer tmrPing;
        internal System.Windows.Forms.Timer tmrBanner;
    }
}
