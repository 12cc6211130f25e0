/*
 * A fixed dialog with a message and Register and Cancel buttons. Enter presses Register and Esc
 * presses Cancel, which closes the dialog with DialogResult.Cancel and leaves
 * Program.bRegisteredSuccessfully as it was.
 */
using System;
using System.Windows.Forms;

namespace NetTv
{
	/// <summary>
	/// Shown when a subscription other than Gold has run out: the full version must be bought,
	/// and Register asks NetTV's server again.
	/// </summary>
	public class frmRegisterFullVersion : Form
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblMessage;
		internal Button btnRegister;
		private Button btnCancel;

		public frmRegisterFullVersion()
		{
			InitializeComponent();
		}

		private void btnRegister_Click(object sender, EventArgs e)
		{
			// On a false result the dialog stays open and the flag is unchanged, so Register can
			// be pressed again.
			if (!frmOptions.IsSubscriptionCurrent(Program.strEmail))
				return;
			Program.bRegisteredSuccessfully = true;
			Close();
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
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnRegister = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = new System.Drawing.Point(12, 12);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(296, 45);
			this.lblMessage.Text = "Your evaluation period is over. Please buy the full version of NetTV, then press Register.";
			// 
			// btnRegister
			// 
			this.btnRegister.Location = new System.Drawing.Point(152, 64);
			this.btnRegister.Name = "btnRegister";
			this.btnRegister.Size = new System.Drawing.Size(75, 23);
			this.btnRegister.Text = "Register";
			this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(233, 64);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// frmRegisterFullVersion
			// 
			this.AcceptButton = this.btnRegister;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(320, 99);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnRegister);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegisterFullVersion";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = GlobalConstants.APP_TITLE + " - Register Full Version";
			this.ResumeLayout(false);
		}
	}
}
