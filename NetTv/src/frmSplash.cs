/*
 * A borderless, centred window showing the application title and a loading line, kept out of the
 * taskbar, with no behaviour beyond its layout.
 */
using System.Windows.Forms;

namespace NetTv
{
	public class frmSplash : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblTitle;
		private Label lblLoading;

		public frmSplash()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold);
			this.lblTitle.Location = new System.Drawing.Point(12, 20);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(296, 45);
			this.lblTitle.Text = GlobalConstants.APP_TITLE;
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblLoading
			// 
			this.lblLoading.Location = new System.Drawing.Point(12, 80);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(296, 20);
			this.lblLoading.Text = "Loading channels...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmSplash
			// 
			this.ClientSize = new System.Drawing.Size(320, 120);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.lblLoading);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = GlobalConstants.APP_TITLE;
			this.ResumeLayout(false);
		}
	}
}
