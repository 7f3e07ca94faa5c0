/*
 * Lays out a fixed, centred dialog with a read-only scrolling text area, a one-line reply box and
 * two buttons; Enter clicks Reply and Escape clicks Cancel.
 */
using System;
using System.Windows.Forms;

namespace KylixSMSDemo
{
	/// <summary>
	/// Modal USSD dialogue box: shows the network's text and takes the user's reply. btnResult is
	/// 1 after Reply and 2 after Cancel; both buttons close the box.
	/// </summary>
	public class FormUSSD : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox txtReturn;
		public System.Windows.Forms.TextBox txtReply;
		/// <summary>
		/// Stays 0 if the box is closed any other way, such as by its title bar.
		/// </summary>
		public int btnResult;
		private System.Windows.Forms.Button btnReply;
		private System.Windows.Forms.Button btnCancel;

		public FormUSSD()
		{
			InitializeComponent();
		}

		private void btnReply_Click(object sender, System.EventArgs e)
		{
			btnResult = 1;
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			btnResult = 2;
			this.Close();
		}

		private void InitializeComponent()
		{
			this.txtReturn = new System.Windows.Forms.TextBox();
			this.txtReply = new System.Windows.Forms.TextBox();
			this.btnReply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtReturn
			// 
			this.txtReturn.Location = new System.Drawing.Point(12, 12);
			this.txtReturn.Multiline = true;
			this.txtReturn.Name = "txtReturn";
			this.txtReturn.ReadOnly = true;
			this.txtReturn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReturn.Size = new System.Drawing.Size(360, 120);
			this.txtReturn.TabIndex = 3;
			// 
			// txtReply
			// 
			this.txtReply.Location = new System.Drawing.Point(12, 142);
			this.txtReply.Name = "txtReply";
			this.txtReply.Size = new System.Drawing.Size(360, 20);
			this.txtReply.TabIndex = 0;
			// 
			// btnReply
			// 
			this.btnReply.Location = new System.Drawing.Point(216, 174);
			this.btnReply.Name = "btnReply";
			this.btnReply.Size = new System.Drawing.Size(75, 25);
			this.btnReply.TabIndex = 1;
			this.btnReply.Text = "Reply";
			this.btnReply.Click += new System.EventHandler(this.btnReply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(297, 174);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// FormUSSD
			// 
			this.AcceptButton = this.btnReply;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(384, 211);
			this.Controls.Add(this.txtReturn);
			this.Controls.Add(this.txtReply);
			this.Controls.Add(this.btnReply);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUSSD";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "USSD";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
