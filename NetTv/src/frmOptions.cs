/*
 * Registration dialog. OK rejects a blank email. Only when IsSubscriptionCurrent returns true does
 * it save the email through Program.SetRegistryValues, copy it to Program.strEmail, set
 * Program.bRegisteredSuccessfully and close. Cancel carries DialogResult.Cancel and changes none
 * of these.
 */
using System;
using System.Windows.Forms;

namespace NetTv
{
	/// <summary>
	/// Shown on the first start: registers the user's email once NetTV's server says its
	/// subscription is current.
	/// </summary>
	public class frmOptions : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblEmail;
		internal TextBox txtEmail;
		internal Button btnOK;
		private Button btnCancel;

		public frmOptions()
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string strEmail = txtEmail.Text.Trim();
			if (strEmail == "")
			{
				MessageBox.Show("Please enter your email", GlobalConstants.APP_TITLE);
				return;
			}
			// On false the reason has already been shown, and the dialog stays open for another
			// try.
			if (!IsSubscriptionCurrent(strEmail))
				return;
			Program.SetRegistryValues(strEmail);
			Program.strEmail = strEmail;
			Program.bRegisteredSuccessfully = true;
			Close();
		}

		/// <summary>
		/// Asks NetTV's server for the email's subscription; tells the user when it is not current
		/// or the server can't be reached.
		/// </summary>
		internal static bool IsSubscriptionCurrent(string strEmail)
		{
			try
			{
				if (new SubscriptionInformation().RequestIsCurrent(strEmail))
					return true;
				MessageBox.Show("There is no current subscription for " + strEmail, GlobalConstants.APP_TITLE);
			}
			catch (Exception)
			{
				// Any exception from the request, not only a network failure, gets this message.
				MessageBox.Show("Please connect to the internet ", GlobalConstants.APP_TITLE);
			}
			return false;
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
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(12, 15);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(60, 20);
			this.lblEmail.Text = "Email:";
			// 
			// txtEmail
			// 
			this.txtEmail.Location = new System.Drawing.Point(78, 12);
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(230, 20);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(152, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(233, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 83);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.txtEmail);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = GlobalConstants.APP_TITLE + " - Register";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
