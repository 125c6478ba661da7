/*
 * A small dialog that reads a server as HOST:PORT and resolves the host to an IPv4 address. It
 * registers the result as a new favourite through CServerManager and adds a row for it to the
 * owning window's favourites list. It then sends the first query for that server. The owner must
 * be a Form1, because the row is added through its GetFavList.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace LUBrowser
{
	public partial class frmAddFav : Form
	{
		Label label1;
		TextBox textBox1;
		Button btnOK;
		Button btnCancel;
		System.ComponentModel.Container components;

        public frmAddFav()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				try
				{
					if ( components != null )
						components.Dispose();
				}
				finally
				{
					base.Dispose( true );
				}
			}
			else
			{
				base.Dispose( false );
			}
		}

        private void InitializeComponent()
        {
		    this.label1 = new System.Windows.Forms.Label();
		    this.textBox1 = new System.Windows.Forms.TextBox();
		    this.btnOK = new System.Windows.Forms.Button();
		    this.btnCancel = new System.Windows.Forms.Button();
		    this.SuspendLayout();
		    // 
		    // label1
		    // 
		    this.label1.AutoSize = true;
		    this.label1.Location = new System.Drawing.Point(12, 9);
		    this.label1.Name = "label1";
		    this.label1.Size = new System.Drawing.Size(162, 13);
		    this.label1.TabIndex = 0;
		    this.label1.Text = "Enter new server HOST:PORT...";
		    // 
		    // textBox1
		    // 
		    this.textBox1.Location = new System.Drawing.Point(15, 25);
		    this.textBox1.Name = "textBox1";
		    this.textBox1.Size = new System.Drawing.Size(178, 20);
		    this.textBox1.TabIndex = 1;
		    // 
		    // btnOK
		    // 
		    this.btnOK.Location = new System.Drawing.Point(24, 51);
		    this.btnOK.Name = "btnOK";
		    this.btnOK.Size = new System.Drawing.Size(75, 23);
		    this.btnOK.TabIndex = 2;
		    this.btnOK.Text = "OK";
		    this.btnOK.UseVisualStyleBackColor = true;
		    this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		    this.btnCancel.Location = new System.Drawing.Point(105, 51);
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.Size = new System.Drawing.Size(75, 23);
		    this.btnCancel.TabIndex = 3;
		    this.btnCancel.Text = "Cancel";
		    this.btnCancel.UseVisualStyleBackColor = true;
		    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		    // 
		    // frmAddFav
		    // 
		    this.AcceptButton = this.btnOK;
		    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.CancelButton = this.btnCancel;
		    this.ClientSize = new System.Drawing.Size(207, 86);
		    this.Controls.Add(this.btnCancel);
		    this.Controls.Add(this.btnOK);
		    this.Controls.Add(this.textBox1);
		    this.Controls.Add(this.label1);
		    this.MaximizeBox = false;
		    this.MinimizeBox = false;
		    this.Name = "frmAddFav";
		    this.Opacity = 0.75;
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		    this.Text = "Add Server";
		    this.ResumeLayout(false);
		    this.PerformLayout();

        }

		private void btnOK_Click(object sender, EventArgs e)
		{
			CServers fav;
			IPAddress[] pAddrs = new IPAddress[0];
			// Splitting on every colon means an IPv6 literal such as "::1:2301" gives more than
			// two parts and is rejected.
			string[] szServer = textBox1.Text.Trim().Split( ':' );
			ushort usPort = 0;

			// HOST:PORT, with a port that fits a ushort
			if ( szServer.Length != 2 || !Module1.IsInteger( szServer[1] ) || !ushort.TryParse( szServer[1], out usPort ) )
			{
				MessageBox.Show( "Please enter the server as HOST:PORT, with a port from 0 to 65535.", "Add Server" );
				return;
			}

			// replies are matched on the sender's address, so keep the host's IPv4 address
			try
			{
				// A host that cannot be resolved throws SocketException. The catch below leaves
				// the array empty, so the IPv4 search finds nothing and the user sees the
				// not-found message.
				pAddrs = Dns.GetHostAddresses( szServer[0] );
			}
			catch ( SocketException )
			{
			}
			IPAddress pAddr = Array.Find( pAddrs, a => a.AddressFamily == AddressFamily.InterNetwork );
			if ( pAddr == null )
			{
				MessageBox.Show( "The host " + szServer[0] + " could not be found.", "Add Server" );
				return;
			}

			fav = CServerManager.NewFav();
			fav.SetIP( pAddr.ToString() );
			fav.SetServerPort( usPort );
			AddToFavList( fav );
			Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The ListView row and the server are linked through SetListItem before Query runs. That
		/// way the server's row can be found from the moment its first request is sent.
		/// </summary>
		private void AddToFavList( CServers fav )
		{
		    ListViewItem	  FavItem;
		    ListView p_list = null;
			FavItem = null;

			Form pFavourites = Owner;
			p_list = ((Form1)pFavourites).GetFavList();

		    if ( p_list != null )
		    {
		        	FavItem = new ListViewItem("", 0);

		        	FavItem.SubItems.Add("(Retrieving info...) " + fav.GetIP() + ":" + fav.GetServerPort());
		        	FavItem.SubItems.Add("0/0");
		        	FavItem.SubItems.Add("9999");
		        	FavItem.SubItems.Add("");
		        	FavItem.SubItems.Add("");

		        	ListViewItem itmAdd;
		        	itmAdd = p_list.Items.Add(FavItem);

		            fav.SetName( "(Retrieving info...) " + fav.GetIP() + ":" + fav.GetServerPort() );
		            fav.SetListItem( itmAdd );
		            fav.SetServerType( ServerType.TYPE_FAV );
		            fav.Query( );
		    }
		}
	}
}
