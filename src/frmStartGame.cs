/*
 * A modal connect dialog that shows the server details stored in CServerInfo and, when OK is
 * pressed, copies the typed password back into CServerInfo. The password box is enabled only when
 * CServerInfo.bLocked is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LUBrowser
{
	public partial class frmStartGame : Form
	{
		Label lblInfo;
		Label lblPassword;
		TextBox txtPassword;
		Button btnOK;
		Button btnCancel;

		public frmStartGame()
		{
			InitializeComponent();

			// the server that Form1.StartGame stored
			lblInfo.Text = "Server: " + CServerInfo.sServerName + "\n" +
			               "Address: " + CServerInfo.sAddress + "\n" +
			               "Players: " + CServerInfo.sPlayers + "\n" +
			               "Ping: " + CServerInfo.sPing + "\n" +
			               "Mode: " + CServerInfo.sMode + "\n" +
			               "Map: " + CServerInfo.sMap;
			// When the box is disabled it keeps its empty text, so OK stores an empty password.
			txtPassword.Enabled = CServerInfo.bLocked;
		}

		private void InitializeComponent()
		{
		    this.lblInfo = new System.Windows.Forms.Label();
		    this.lblPassword = new System.Windows.Forms.Label();
		    this.txtPassword = new System.Windows.Forms.TextBox();
		    this.btnOK = new System.Windows.Forms.Button();
		    this.btnCancel = new System.Windows.Forms.Button();
		    this.SuspendLayout();
		    // 
		    // lblInfo
		    // 
		    this.lblInfo.AutoSize = true;
		    this.lblInfo.Location = new System.Drawing.Point(12, 9);
		    this.lblInfo.Name = "lblInfo";
		    this.lblInfo.TabIndex = 0;
		    // 
		    // lblPassword
		    // 
		    this.lblPassword.AutoSize = true;
		    this.lblPassword.Location = new System.Drawing.Point(12, 108);
		    this.lblPassword.Name = "lblPassword";
		    this.lblPassword.Size = new System.Drawing.Size(56, 13);
		    this.lblPassword.TabIndex = 1;
		    this.lblPassword.Text = "Password:";
		    // 
		    // txtPassword
		    // 
		    this.txtPassword.Location = new System.Drawing.Point(74, 105);
		    this.txtPassword.Name = "txtPassword";
		    this.txtPassword.Size = new System.Drawing.Size(178, 20);
		    this.txtPassword.TabIndex = 2;
		    this.txtPassword.UseSystemPasswordChar = true;
		    // 
		    // btnOK
		    // 
		    this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
		    this.btnOK.Location = new System.Drawing.Point(96, 134);
		    this.btnOK.Name = "btnOK";
		    this.btnOK.Size = new System.Drawing.Size(75, 23);
		    this.btnOK.TabIndex = 3;
		    this.btnOK.Text = "OK";
		    this.btnOK.UseVisualStyleBackColor = true;
		    this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.btnCancel.Location = new System.Drawing.Point(177, 134);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(75, 23);
		    this.btnCancel.TabIndex = 4;
		    this.btnCancel.Text = "Cancel";
		    this.btnCancel.UseVisualStyleBackColor = true;
		    // 
		    // frmStartGame
		    // 
		    this.AcceptButton = this.btnOK;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.CancelButton = this.btnCancel;
		    this.ClientSize = new System.Drawing.Size(264, 169);
		    this.Controls.Add(this.btnCancel);
		    this.Controls.Add(this.btnOK);
		    this.Controls.Add(this.txtPassword);
		    this.Controls.Add(this.lblPassword);
		    this.Controls.Add(this.lblInfo);
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "frmStartGame";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "Connect";
		    this.ResumeLayout(false);
		    this.PerformLayout();

		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Form1.StartGame passes it as -pass for a locked server
			CServerInfo.sServerPass = txtPassword.Text;
		}
	}
}
