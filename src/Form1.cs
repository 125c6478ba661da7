/*
 * Runs the main window of a game server browser with three tabs (favourites, internet, official),
 * each pairing a server list with a player list and an info box. Row position is the only link
 * between a list and CServerManager: every lookup passes a row index to FindFavIndex,
 * FindInternetIndex or FindOfficialIndex, so rows must be added and removed in step with the
 * manager's entries. Selecting a row queries that server, and a one-second timer, running only
 * while the window is active, copies the manager's data for the visible tab into the rows, the
 * info labels, the player list and the status bar. Connecting shows frmStartGame, finds the game
 * executable from a remembered path or a folder prompt, and starts it with the server address and
 * nickname as arguments. The player name and executable paths are kept under a per-user registry
 * key, and favourites are written to an XML file in the application data folder on closing and
 * read back on loading.
 */
using System;
using System.Diagnostics;
using System.Xml;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace LUBrowser
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Full path of the executable for game code 1, not just its folder: Form1_Load reads it
        /// from the registry and StartGame fills it after a folder prompt. Null means not yet
        /// known, which makes StartGame ask for the folder; StartGame expects its last 8 characters
        /// to be the file name.
        /// </summary>
        string sz3Dir = null;
        /// <summary>
        /// Full path of the executable for game code 2, handled like sz3Dir except that StartGame
        /// expects a 10-character file name at its end.
        /// </summary>
        string szVCDir = null;

        /// <summary>
        /// Designer-managed controls, created and wired only in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFavouritesListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportFavouritesListToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuStatusBar;
        private System.Windows.Forms.ToolStripMenuItem serversToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem addServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem masterServerUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem copyServerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serverPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buildModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem remoteConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpTopicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vCMPWebsiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripConnect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripAddServer;
        private System.Windows.Forms.ToolStripButton toolStripDeleteServer;
        private System.Windows.Forms.ToolStripButton toolStripRefreshServer;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripMSU;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripCSI;
        private System.Windows.Forms.ToolStripButton toolStripSrvProps;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripRemoteConsole;
        private System.Windows.Forms.ToolStripButton toolStripSettings;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripBuild;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripLabel toolStriplblName;
        private System.Windows.Forms.ToolStripTextBox toolStriptxtName;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusBarText1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFavs;
        private System.Windows.Forms.TabPage tabPageInternet;
        private System.Windows.Forms.TabPage tabPageOfficial;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listViewFavs;
        private System.Windows.Forms.ColumnHeader columnHeaderLocked;
        private System.Windows.Forms.ColumnHeader columnHeaderHost;
        private System.Windows.Forms.ColumnHeader columnHeaderPlayers;
        private System.Windows.Forms.ColumnHeader columnHeaderPing;
        private System.Windows.Forms.ColumnHeader columnHeaderMode;
        private System.Windows.Forms.ColumnHeader columnHeaderMap;
        private System.Windows.Forms.ListView listViewFavsPlayers;
        private System.Windows.Forms.ColumnHeader columnFavsPlayers;
        private System.Windows.Forms.ColumnHeader columnFavsScore;
        private System.Windows.Forms.GroupBox groupBoxFavsInfo;
        private System.Windows.Forms.GroupBox groupBoxFavsFilter;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox groupBoxInternetFilter;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox groupBoxOfficialFilter;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.ListView listViewInternet;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView listViewInternetPlayers;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.ListView listViewOfficial;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ListView listViewOfficialPlayers;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        /// <summary>
        /// Drives the once-a-second refresh of the visible tab; it starts enabled, and the
        /// Activated and Deactivate handlers start and stop it with window focus.
        /// </summary>
        private System.Windows.Forms.Timer timerUpdate;
        /// <summary>
        /// State images for the server lists: UpdateList uses index 0 for a locked server and index
        /// 1 for an open one, matching the keys set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Reused by StartGame for both games; its Description is overwritten before each prompt,
        /// so the text set in InitializeComponent is not the one shown there.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblFavHost;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblFavMap;
        private System.Windows.Forms.Label lblFavMode;
        private System.Windows.Forms.Label lblFavPing;
        private System.Windows.Forms.Label lblFavPlayers;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblInternetMap;
        private System.Windows.Forms.Label lblInternetMode;
        private System.Windows.Forms.Label lblInternetPing;
        private System.Windows.Forms.Label lblInternetPlayers;
        private System.Windows.Forms.Label lblInternetHost;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblOfficialMap;
        private System.Windows.Forms.Label lblOfficialMode;
        private System.Windows.Forms.Label lblOfficialPing;
        private System.Windows.Forms.Label lblOfficialPlayers;
        private System.Windows.Forms.Label lblOfficialHost;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem buildModeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem copyServerInfoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem serverPropertiesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem remoteConsoleToolStripMenuItem1;
        /// <summary>
        /// Owns the timer, image list and context menu, which are created with it; ReleaseResources
        /// disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Builds the controls first, then calls Module1.InitWinSock; the matching
		/// Module1.StopThread call is made from ReleaseResources when the form is disposed.
		/// </summary>
		public Form1()
		{
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
                InitializeComponent();

                //  Initialise the WinSock functions
                Module1.InitWinSock();
        }

        /// <summary>
        /// Called only from Dispose(true). Module1.StopThread runs before the component container
        /// is disposed, and the container is checked for null because disposal can happen before it
        /// was assigned.
        /// </summary>
        private void ReleaseResources()
        {
            Module1.StopThread();
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Designer-built layout: a menu bar, a toolbar with a 24-character name box defaulting to
        /// "Unknown", a status bar, and a bottom-aligned tab control whose three pages have the
        /// same structure. Each page splits horizontally into a list area (server list at 560
        /// pixels, player list beside it) and a fixed lower strip holding a Filter box and a Server
        /// Info box. Most server actions start disabled, and the selection handlers turn them on.
        /// The timer ticks every 1000 ms, and the form's Load, FormClosing, Activated and
        /// Deactivate events are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(LUBrowser.Form1));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFavouritesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportFavouritesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStatusBar = new System.Windows.Forms.ToolStripMenuItem();
            this.serversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.addServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.masterServerUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.copyServerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serverPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buildModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.remoteConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpTopicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vCMPWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripConnect = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAddServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripDeleteServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripRefreshServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMSU = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripCSI = new System.Windows.Forms.ToolStripButton();
            this.toolStripSrvProps = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRemoteConsole = new System.Windows.Forms.ToolStripButton();
            this.toolStripSettings = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBuild = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStriplblName = new System.Windows.Forms.ToolStripLabel();
            this.toolStriptxtName = new System.Windows.Forms.ToolStripTextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusBarText1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFavs = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewFavs = new System.Windows.Forms.ListView();
            this.columnHeaderLocked = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderHost = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPlayers = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPing = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMap = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.listViewFavsPlayers = new System.Windows.Forms.ListView();
            this.columnFavsPlayers = new System.Windows.Forms.ColumnHeader();
            this.columnFavsScore = new System.Windows.Forms.ColumnHeader();
            this.groupBoxFavsInfo = new System.Windows.Forms.GroupBox();
            this.lblFavMap = new System.Windows.Forms.Label();
            this.lblFavMode = new System.Windows.Forms.Label();
            this.lblFavPing = new System.Windows.Forms.Label();
            this.lblFavPlayers = new System.Windows.Forms.Label();
            this.lblFavHost = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxFavsFilter = new System.Windows.Forms.GroupBox();
            this.tabPageInternet = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.listViewInternet = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.listViewInternetPlayers = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblInternetMap = new System.Windows.Forms.Label();
            this.lblInternetMode = new System.Windows.Forms.Label();
            this.lblInternetPing = new System.Windows.Forms.Label();
            this.lblInternetPlayers = new System.Windows.Forms.Label();
            this.lblInternetHost = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBoxInternetFilter = new System.Windows.Forms.GroupBox();
            this.tabPageOfficial = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.listViewOfficial = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.listViewOfficialPlayers = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblOfficialMap = new System.Windows.Forms.Label();
            this.lblOfficialMode = new System.Windows.Forms.Label();
            this.lblOfficialPing = new System.Windows.Forms.Label();
            this.lblOfficialPlayers = new System.Windows.Forms.Label();
            this.lblOfficialHost = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.groupBoxOfficialFilter = new System.Windows.Forms.GroupBox();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.connectToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.buildModeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.copyServerInfoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.serverPropertiesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.remoteConsoleToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageFavs.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBoxFavsInfo.SuspendLayout();
            this.tabPageInternet.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPageOfficial.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            base.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.fileToolStripMenuItem,
                this.viewToolStripMenuItem,
                this.serversToolStripMenuItem,
                this.toolsToolStripMenuItem,
                this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.importFavouritesListToolStripMenuItem,
                this.exportFavouritesListToolStripMenuItem,
                this.toolStripMenuItem1,
                this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.importFavouritesListToolStripMenuItem.Name = "importFavouritesListToolStripMenuItem";
            this.importFavouritesListToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.importFavouritesListToolStripMenuItem.Text = "Import Favourites List";
            this.exportFavouritesListToolStripMenuItem.Name = "exportFavouritesListToolStripMenuItem";
            this.exportFavouritesListToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exportFavouritesListToolStripMenuItem.Text = "Export Favourites List";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(185, 6);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuFilter,
                this.toolStripMenuItem2,
                this.menuStatusBar});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            this.menuFilter.Checked = true;
            this.menuFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuFilter.Name = "menuFilter";
            this.menuFilter.Size = new System.Drawing.Size(167, 22);
            this.menuFilter.Text = "Filter / Server Info";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(164, 6);
            this.menuStatusBar.Checked = true;
            this.menuStatusBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuStatusBar.Name = "menuStatusBar";
            this.menuStatusBar.Size = new System.Drawing.Size(167, 22);
            this.menuStatusBar.Text = "Status Bar";
            this.menuStatusBar.Click += new System.EventHandler(this.menuStatusBar_Click);
            this.serversToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.connectToolStripMenuItem,
                this.toolStripMenuItem3,
                this.addServerToolStripMenuItem,
                this.deleteServerToolStripMenuItem,
                this.refreshServerToolStripMenuItem,
                this.toolStripMenuItem4,
                this.masterServerUpdateToolStripMenuItem,
                this.toolStripMenuItem5,
                this.copyServerInfoToolStripMenuItem,
                this.serverPropertiesToolStripMenuItem});
            this.serversToolStripMenuItem.Name = "serversToolStripMenuItem";
            this.serversToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.serversToolStripMenuItem.Text = "Servers";
            this.connectToolStripMenuItem.Enabled = false;
            this.connectToolStripMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("connectToolStripMenuItem.Image");
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.connectToolStripMenuItem.Text = "Connect";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(183, 6);
            this.addServerToolStripMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("addServerToolStripMenuItem.Image");
            this.addServerToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addServerToolStripMenuItem.Name = "addServerToolStripMenuItem";
            this.addServerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.addServerToolStripMenuItem.Text = "Add Server";
            this.addServerToolStripMenuItem.Click += new System.EventHandler(this.addServerToolStripMenuItem_Click);
            this.deleteServerToolStripMenuItem.Enabled = false;
            this.deleteServerToolStripMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("deleteServerToolStripMenuItem.Image");
            this.deleteServerToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteServerToolStripMenuItem.Name = "deleteServerToolStripMenuItem";
            this.deleteServerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.deleteServerToolStripMenuItem.Text = "Delete Server";
            this.deleteServerToolStripMenuItem.Click += new System.EventHandler(this.deleteServerToolStripMenuItem_Click);
            this.refreshServerToolStripMenuItem.Enabled = false;
            this.refreshServerToolStripMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("refreshServerToolStripMenuItem.Image");
            this.refreshServerToolStripMenuItem.Name = "refreshServerToolStripMenuItem";
            this.refreshServerToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.refreshServerToolStripMenuItem.Text = "Refresh Server";
            this.refreshServerToolStripMenuItem.Click += new System.EventHandler(this.refreshServerToolStripMenuItem_Click);
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(183, 6);
            this.masterServerUpdateToolStripMenuItem.Enabled = false;
            this.masterServerUpdateToolStripMenuItem.Name = "masterServerUpdateToolStripMenuItem";
            this.masterServerUpdateToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.masterServerUpdateToolStripMenuItem.Text = "Master Server Update";
            this.masterServerUpdateToolStripMenuItem.Click += new System.EventHandler(this.masterServerUpdateToolStripMenuItem_Click);
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(183, 6);
            this.copyServerInfoToolStripMenuItem.Enabled = false;
            this.copyServerInfoToolStripMenuItem.Name = "copyServerInfoToolStripMenuItem";
            this.copyServerInfoToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.copyServerInfoToolStripMenuItem.Text = "Copy Server Info";
            this.serverPropertiesToolStripMenuItem.Enabled = false;
            this.serverPropertiesToolStripMenuItem.Name = "serverPropertiesToolStripMenuItem";
            this.serverPropertiesToolStripMenuItem.Size = new System.Drawing.Size(186, 22);
            this.serverPropertiesToolStripMenuItem.Text = "Server Properties";
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.buildModeToolStripMenuItem,
                this.toolStripMenuItem6,
                this.remoteConsoleToolStripMenuItem,
                this.toolStripMenuItem7,
                this.settingsToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.toolsToolStripMenuItem.Text = "Tools";
            this.buildModeToolStripMenuItem.Enabled = false;
            this.buildModeToolStripMenuItem.Name = "buildModeToolStripMenuItem";
            this.buildModeToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.buildModeToolStripMenuItem.Text = "Build Mode";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(158, 6);
            this.remoteConsoleToolStripMenuItem.Enabled = false;
            this.remoteConsoleToolStripMenuItem.Name = "remoteConsoleToolStripMenuItem";
            this.remoteConsoleToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.remoteConsoleToolStripMenuItem.Text = "Remote Console";
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(158, 6);
            this.settingsToolStripMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("settingsToolStripMenuItem.Image");
            this.settingsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.settingsToolStripMenuItem.Text = "Settings";
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.helpTopicsToolStripMenuItem,
                this.vCMPWebsiteToolStripMenuItem,
                this.toolStripMenuItem8,
                this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpTopicsToolStripMenuItem.Image = (System.Drawing.Image)componentResourceManager.GetObject("helpTopicsToolStripMenuItem.Image");
            this.helpTopicsToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpTopicsToolStripMenuItem.Name = "helpTopicsToolStripMenuItem";
            this.helpTopicsToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.helpTopicsToolStripMenuItem.Text = "Help Topics";
            this.helpTopicsToolStripMenuItem.Click += new System.EventHandler(this.helpTopicsToolStripMenuItem_Click);
            this.vCMPWebsiteToolStripMenuItem.Name = "vCMPWebsiteToolStripMenuItem";
            this.vCMPWebsiteToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.vCMPWebsiteToolStripMenuItem.Text = "Liberty Unleashed Website";
            this.vCMPWebsiteToolStripMenuItem.Click += new System.EventHandler(this.vCMPWebsiteToolStripMenuItem_Click);
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(154, 6);
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripConnect,
                this.toolStripSeparator1,
                this.toolStripAddServer,
                this.toolStripDeleteServer,
                this.toolStripRefreshServer,
                this.toolStripSeparator2,
                this.toolStripMSU,
                this.toolStripSeparator3,
                this.toolStripCSI,
                this.toolStripSrvProps,
                this.toolStripSeparator4,
                this.toolStripRemoteConsole,
                this.toolStripSettings,
                this.toolStripSeparator5,
                this.toolStripBuild,
                this.toolStripSeparator6,
                this.toolStriplblName,
                this.toolStriptxtName});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(784, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStripConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripConnect.Enabled = false;
            this.toolStripConnect.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripConnect.Image");
            this.toolStripConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripConnect.Name = "toolStripConnect";
            this.toolStripConnect.Size = new System.Drawing.Size(23, 22);
            this.toolStripConnect.Text = "Connect";
            this.toolStripConnect.Click += new System.EventHandler(this.toolStripConnect_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.toolStripAddServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripAddServer.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripAddServer.Image");
            this.toolStripAddServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAddServer.Name = "toolStripAddServer";
            this.toolStripAddServer.Size = new System.Drawing.Size(23, 22);
            this.toolStripAddServer.Text = "Add Server";
            this.toolStripAddServer.Click += new System.EventHandler(this.toolStripAddServer_Click);
            this.toolStripDeleteServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDeleteServer.Enabled = false;
            this.toolStripDeleteServer.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripDeleteServer.Image");
            this.toolStripDeleteServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDeleteServer.Name = "toolStripDeleteServer";
            this.toolStripDeleteServer.Size = new System.Drawing.Size(23, 22);
            this.toolStripDeleteServer.Text = "Delete Server";
            this.toolStripDeleteServer.Click += new System.EventHandler(this.toolStripDeleteServer_Click);
            this.toolStripRefreshServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRefreshServer.Enabled = false;
            this.toolStripRefreshServer.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripRefreshServer.Image");
            this.toolStripRefreshServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRefreshServer.Name = "toolStripRefreshServer";
            this.toolStripRefreshServer.Size = new System.Drawing.Size(23, 22);
            this.toolStripRefreshServer.Text = "Refresh Server";
            this.toolStripRefreshServer.Click += new System.EventHandler(this.toolStripRefreshServer_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.toolStripMSU.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripMSU.Enabled = false;
            this.toolStripMSU.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripMSU.Image");
            this.toolStripMSU.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripMSU.Name = "toolStripMSU";
            this.toolStripMSU.Size = new System.Drawing.Size(23, 22);
            this.toolStripMSU.Text = "Master Server Update";
            this.toolStripMSU.Click += new System.EventHandler(this.toolStripMSU_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            this.toolStripCSI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripCSI.Enabled = false;
            this.toolStripCSI.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripCSI.Image");
            this.toolStripCSI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripCSI.Name = "toolStripCSI";
            this.toolStripCSI.Size = new System.Drawing.Size(23, 22);
            this.toolStripCSI.Text = "Copy Server Info";
            this.toolStripSrvProps.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSrvProps.Enabled = false;
            this.toolStripSrvProps.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripSrvProps.Image");
            this.toolStripSrvProps.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSrvProps.Name = "toolStripSrvProps";
            this.toolStripSrvProps.Size = new System.Drawing.Size(23, 22);
            this.toolStripSrvProps.Text = "Server Properties";
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            this.toolStripRemoteConsole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripRemoteConsole.Enabled = false;
            this.toolStripRemoteConsole.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripRemoteConsole.Image");
            this.toolStripRemoteConsole.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRemoteConsole.Name = "toolStripRemoteConsole";
            this.toolStripRemoteConsole.Size = new System.Drawing.Size(23, 22);
            this.toolStripRemoteConsole.Text = "Remote Console";
            this.toolStripSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSettings.Enabled = false;
            this.toolStripSettings.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripSettings.Image");
            this.toolStripSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSettings.Name = "toolStripSettings";
            this.toolStripSettings.Size = new System.Drawing.Size(23, 22);
            this.toolStripSettings.Text = "Settings";
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            this.toolStripBuild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBuild.Enabled = false;
            this.toolStripBuild.Image = (System.Drawing.Image)componentResourceManager.GetObject("toolStripBuild.Image");
            this.toolStripBuild.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBuild.Name = "toolStripBuild";
            this.toolStripBuild.Size = new System.Drawing.Size(23, 22);
            this.toolStripBuild.Text = "Build Mode";
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            this.toolStriplblName.Name = "toolStriplblName";
            this.toolStriplblName.Size = new System.Drawing.Size(42, 22);
            this.toolStriplblName.Text = "Name:";
            this.toolStriptxtName.MaxLength = 24;
            this.toolStriptxtName.Name = "toolStriptxtName";
            this.toolStriptxtName.Size = new System.Drawing.Size(100, 25);
            this.toolStriptxtName.Text = "Unknown";
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.statusBarText1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(784, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            this.statusBarText1.Name = "statusBarText1";
            this.statusBarText1.Size = new System.Drawing.Size(337, 17);
            this.statusBarText1.Text = "Servers: 0 players, playing on 0 servers. (0 player slots available)";
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl1.Controls.Add(this.tabPageFavs);
            this.tabControl1.Controls.Add(this.tabPageInternet);
            this.tabControl1.Controls.Add(this.tabPageOfficial);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(784, 493);
            this.tabControl1.TabIndex = 3;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabPageFavs.Controls.Add(this.splitContainer4);
            this.tabPageFavs.Location = new System.Drawing.Point(4, 4);
            this.tabPageFavs.Name = "tabPageFavs";
            this.tabPageFavs.Size = new System.Drawing.Size(776, 467);
            this.tabPageFavs.TabIndex = 0;
            this.tabPageFavs.Text = "Favourites";
            this.tabPageFavs.UseVisualStyleBackColor = true;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer4.Panel2.Controls.Add(this.groupBoxFavsInfo);
            this.splitContainer4.Panel2.Controls.Add(this.groupBoxFavsFilter);
            this.splitContainer4.Size = new System.Drawing.Size(776, 467);
            this.splitContainer4.SplitterDistance = 339;
            this.splitContainer4.TabIndex = 1;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.listViewFavs);
            this.splitContainer1.Panel2.Controls.Add(this.listViewFavsPlayers);
            this.splitContainer1.Size = new System.Drawing.Size(776, 339);
            this.splitContainer1.SplitterDistance = 560;
            this.splitContainer1.TabIndex = 1;
            this.listViewFavs.AllowColumnReorder = true;
            this.listViewFavs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewFavs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeaderLocked,
                this.columnHeaderHost,
                this.columnHeaderPlayers,
                this.columnHeaderPing,
                this.columnHeaderMode,
                this.columnHeaderMap});
            this.listViewFavs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFavs.FullRowSelect = true;
            this.listViewFavs.GridLines = true;
            this.listViewFavs.Location = new System.Drawing.Point(0, 0);
            this.listViewFavs.Margin = new System.Windows.Forms.Padding(0);
            this.listViewFavs.MultiSelect = false;
            this.listViewFavs.Name = "listViewFavs";
            this.listViewFavs.ShowGroups = false;
            this.listViewFavs.Size = new System.Drawing.Size(560, 339);
            this.listViewFavs.StateImageList = this.imageList1;
            this.listViewFavs.TabIndex = 3;
            this.listViewFavs.UseCompatibleStateImageBehavior = false;
            this.listViewFavs.View = System.Windows.Forms.View.Details;
            this.listViewFavs.SelectedIndexChanged += new System.EventHandler(this.listViewFavs_SelectedIndexChanged);
            this.listViewFavs.DoubleClick += new System.EventHandler(this.listViewFavs_DoubleClick);
            this.columnHeaderLocked.Text = "";
            this.columnHeaderLocked.Width = 20;
            this.columnHeaderHost.Text = "Hostname";
            this.columnHeaderHost.Width = 220;
            this.columnHeaderPlayers.Text = "Players";
            this.columnHeaderPlayers.Width = 80;
            this.columnHeaderPing.Text = "Ping";
            this.columnHeaderPing.Width = 40;
            this.columnHeaderMode.Text = "Mode";
            this.columnHeaderMode.Width = 120;
            this.columnHeaderMap.Text = "Map";
            this.columnHeaderMap.Width = 80;
            this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)componentResourceManager.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Locked.jpg");
            this.imageList1.Images.SetKeyName(1, "Unlocked.jpg");
            this.listViewFavsPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnFavsPlayers,
                this.columnFavsScore});
            this.listViewFavsPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFavsPlayers.FullRowSelect = true;
            this.listViewFavsPlayers.GridLines = true;
            this.listViewFavsPlayers.HideSelection = false;
            this.listViewFavsPlayers.Location = new System.Drawing.Point(0, 0);
            this.listViewFavsPlayers.MultiSelect = false;
            this.listViewFavsPlayers.Name = "listViewFavsPlayers";
            this.listViewFavsPlayers.Size = new System.Drawing.Size(212, 339);
            this.listViewFavsPlayers.TabIndex = 0;
            this.listViewFavsPlayers.UseCompatibleStateImageBehavior = false;
            this.listViewFavsPlayers.View = System.Windows.Forms.View.Details;
            this.columnFavsPlayers.Text = "Players";
            this.columnFavsPlayers.Width = 145;
            this.columnFavsScore.Text = "Score";
            this.groupBoxFavsInfo.Controls.Add(this.lblFavMap);
            this.groupBoxFavsInfo.Controls.Add(this.lblFavMode);
            this.groupBoxFavsInfo.Controls.Add(this.lblFavPing);
            this.groupBoxFavsInfo.Controls.Add(this.lblFavPlayers);
            this.groupBoxFavsInfo.Controls.Add(this.lblFavHost);
            this.groupBoxFavsInfo.Controls.Add(this.label5);
            this.groupBoxFavsInfo.Controls.Add(this.label4);
            this.groupBoxFavsInfo.Controls.Add(this.label3);
            this.groupBoxFavsInfo.Controls.Add(this.label2);
            this.groupBoxFavsInfo.Controls.Add(this.label1);
            this.groupBoxFavsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxFavsInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBoxFavsInfo.Location = new System.Drawing.Point(200, 0);
            this.groupBoxFavsInfo.Name = "groupBoxFavsInfo";
            this.groupBoxFavsInfo.Size = new System.Drawing.Size(576, 124);
            this.groupBoxFavsInfo.TabIndex = 1;
            this.groupBoxFavsInfo.TabStop = false;
            this.groupBoxFavsInfo.Text = "Server Info";
            this.lblFavMap.AutoSize = true;
            this.lblFavMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFavMap.Location = new System.Drawing.Point(66, 95);
            this.lblFavMap.Name = "lblFavMap";
            this.lblFavMap.Size = new System.Drawing.Size(22, 13);
            this.lblFavMap.TabIndex = 9;
            this.lblFavMap.Text = "- - -";
            this.lblFavMode.AutoSize = true;
            this.lblFavMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFavMode.Location = new System.Drawing.Point(66, 75);
            this.lblFavMode.Name = "lblFavMode";
            this.lblFavMode.Size = new System.Drawing.Size(22, 13);
            this.lblFavMode.TabIndex = 8;
            this.lblFavMode.Text = "- - -";
            this.lblFavPing.AutoSize = true;
            this.lblFavPing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFavPing.Location = new System.Drawing.Point(66, 56);
            this.lblFavPing.Name = "lblFavPing";
            this.lblFavPing.Size = new System.Drawing.Size(22, 13);
            this.lblFavPing.TabIndex = 7;
            this.lblFavPing.Text = "- - -";
            this.lblFavPlayers.AutoSize = true;
            this.lblFavPlayers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFavPlayers.Location = new System.Drawing.Point(66, 37);
            this.lblFavPlayers.Name = "lblFavPlayers";
            this.lblFavPlayers.Size = new System.Drawing.Size(22, 13);
            this.lblFavPlayers.TabIndex = 6;
            this.lblFavPlayers.Text = "- - -";
            this.lblFavHost.AutoSize = true;
            this.lblFavHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblFavHost.Location = new System.Drawing.Point(66, 18);
            this.lblFavHost.Name = "lblFavHost";
            this.lblFavHost.Size = new System.Drawing.Size(22, 13);
            this.lblFavHost.TabIndex = 5;
            this.lblFavHost.Text = "- - -";
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(6, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "Map: ";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(6, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 15);
            this.label4.TabIndex = 3;
            this.label4.Text = "Mode: ";
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(6, 54);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 15);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ping: ";
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Players: ";
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "Address:";
            this.groupBoxFavsFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxFavsFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBoxFavsFilter.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFavsFilter.Name = "groupBoxFavsFilter";
            this.groupBoxFavsFilter.Size = new System.Drawing.Size(200, 124);
            this.groupBoxFavsFilter.TabIndex = 0;
            this.groupBoxFavsFilter.TabStop = false;
            this.groupBoxFavsFilter.Text = "Filter";
            this.tabPageInternet.Controls.Add(this.splitContainer2);
            this.tabPageInternet.Location = new System.Drawing.Point(4, 4);
            this.tabPageInternet.Name = "tabPageInternet";
            this.tabPageInternet.Size = new System.Drawing.Size(776, 467);
            this.tabPageInternet.TabIndex = 1;
            this.tabPageInternet.Text = "Internet";
            this.tabPageInternet.UseVisualStyleBackColor = true;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.groupBoxInternetFilter);
            this.splitContainer2.Size = new System.Drawing.Size(776, 467);
            this.splitContainer2.SplitterDistance = 339;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.listViewInternet);
            this.splitContainer5.Panel2.Controls.Add(this.listViewInternetPlayers);
            this.splitContainer5.Size = new System.Drawing.Size(776, 339);
            this.splitContainer5.SplitterDistance = 560;
            this.splitContainer5.TabIndex = 0;
            this.listViewInternet.AllowColumnReorder = true;
            this.listViewInternet.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewInternet.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6});
            this.listViewInternet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInternet.FullRowSelect = true;
            this.listViewInternet.GridLines = true;
            this.listViewInternet.Location = new System.Drawing.Point(0, 0);
            this.listViewInternet.Margin = new System.Windows.Forms.Padding(0);
            this.listViewInternet.MultiSelect = false;
            this.listViewInternet.Name = "listViewInternet";
            this.listViewInternet.ShowGroups = false;
            this.listViewInternet.Size = new System.Drawing.Size(560, 339);
            this.listViewInternet.StateImageList = this.imageList1;
            this.listViewInternet.TabIndex = 4;
            this.listViewInternet.UseCompatibleStateImageBehavior = false;
            this.listViewInternet.View = System.Windows.Forms.View.Details;
            this.listViewInternet.SelectedIndexChanged += new System.EventHandler(this.listViewInternet_SelectedIndexChanged);
            this.listViewInternet.DoubleClick += new System.EventHandler(this.listViewInternet_DoubleClick);
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 20;
            this.columnHeader2.Text = "Hostname";
            this.columnHeader2.Width = 220;
            this.columnHeader3.Text = "Players";
            this.columnHeader3.Width = 80;
            this.columnHeader4.Text = "Ping";
            this.columnHeader4.Width = 40;
            this.columnHeader5.Text = "Mode";
            this.columnHeader5.Width = 120;
            this.columnHeader6.Text = "Map";
            this.columnHeader6.Width = 80;
            this.listViewInternetPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader13,
                this.columnHeader14});
            this.listViewInternetPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInternetPlayers.FullRowSelect = true;
            this.listViewInternetPlayers.GridLines = true;
            this.listViewInternetPlayers.HideSelection = false;
            this.listViewInternetPlayers.Location = new System.Drawing.Point(0, 0);
            this.listViewInternetPlayers.MultiSelect = false;
            this.listViewInternetPlayers.Name = "listViewInternetPlayers";
            this.listViewInternetPlayers.Size = new System.Drawing.Size(212, 339);
            this.listViewInternetPlayers.TabIndex = 1;
            this.listViewInternetPlayers.UseCompatibleStateImageBehavior = false;
            this.listViewInternetPlayers.View = System.Windows.Forms.View.Details;
            this.columnHeader13.Text = "Players";
            this.columnHeader13.Width = 145;
            this.columnHeader14.Text = "Score";
            this.groupBox1.Controls.Add(this.lblInternetMap);
            this.groupBox1.Controls.Add(this.lblInternetMode);
            this.groupBox1.Controls.Add(this.lblInternetPing);
            this.groupBox1.Controls.Add(this.lblInternetPlayers);
            this.groupBox1.Controls.Add(this.lblInternetHost);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox1.Location = new System.Drawing.Point(200, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 124);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Server Info";
            this.lblInternetMap.AutoSize = true;
            this.lblInternetMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInternetMap.Location = new System.Drawing.Point(66, 95);
            this.lblInternetMap.Name = "lblInternetMap";
            this.lblInternetMap.Size = new System.Drawing.Size(22, 13);
            this.lblInternetMap.TabIndex = 9;
            this.lblInternetMap.Text = "- - -";
            this.lblInternetMode.AutoSize = true;
            this.lblInternetMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInternetMode.Location = new System.Drawing.Point(66, 75);
            this.lblInternetMode.Name = "lblInternetMode";
            this.lblInternetMode.Size = new System.Drawing.Size(22, 13);
            this.lblInternetMode.TabIndex = 8;
            this.lblInternetMode.Text = "- - -";
            this.lblInternetPing.AutoSize = true;
            this.lblInternetPing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInternetPing.Location = new System.Drawing.Point(66, 56);
            this.lblInternetPing.Name = "lblInternetPing";
            this.lblInternetPing.Size = new System.Drawing.Size(22, 13);
            this.lblInternetPing.TabIndex = 7;
            this.lblInternetPing.Text = "- - -";
            this.lblInternetPlayers.AutoSize = true;
            this.lblInternetPlayers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInternetPlayers.Location = new System.Drawing.Point(66, 37);
            this.lblInternetPlayers.Name = "lblInternetPlayers";
            this.lblInternetPlayers.Size = new System.Drawing.Size(22, 13);
            this.lblInternetPlayers.TabIndex = 6;
            this.lblInternetPlayers.Text = "- - -";
            this.lblInternetHost.AutoSize = true;
            this.lblInternetHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInternetHost.Location = new System.Drawing.Point(66, 18);
            this.lblInternetHost.Name = "lblInternetHost";
            this.lblInternetHost.Size = new System.Drawing.Size(22, 13);
            this.lblInternetHost.TabIndex = 5;
            this.lblInternetHost.Text = "- - -";
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(6, 93);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(38, 15);
            this.label11.TabIndex = 4;
            this.label11.Text = "Map: ";
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(6, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 15);
            this.label12.TabIndex = 3;
            this.label12.Text = "Mode: ";
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(6, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(38, 15);
            this.label13.TabIndex = 2;
            this.label13.Text = "Ping: ";
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(6, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 15);
            this.label14.TabIndex = 1;
            this.label14.Text = "Players: ";
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.Location = new System.Drawing.Point(6, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(54, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "Address:";
            this.groupBoxInternetFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxInternetFilter.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInternetFilter.Name = "groupBoxInternetFilter";
            this.groupBoxInternetFilter.Size = new System.Drawing.Size(200, 124);
            this.groupBoxInternetFilter.TabIndex = 0;
            this.groupBoxInternetFilter.TabStop = false;
            this.groupBoxInternetFilter.Text = "Filter";
            this.tabPageOfficial.Controls.Add(this.splitContainer3);
            this.tabPageOfficial.Location = new System.Drawing.Point(4, 4);
            this.tabPageOfficial.Name = "tabPageOfficial";
            this.tabPageOfficial.Size = new System.Drawing.Size(776, 467);
            this.tabPageOfficial.TabIndex = 2;
            this.tabPageOfficial.Text = "Official";
            this.tabPageOfficial.UseVisualStyleBackColor = true;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer6);
            this.splitContainer3.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer3.Panel2.Controls.Add(this.groupBoxOfficialFilter);
            this.splitContainer3.Size = new System.Drawing.Size(776, 467);
            this.splitContainer3.SplitterDistance = 339;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Panel1.Controls.Add(this.listViewOfficial);
            this.splitContainer6.Panel2.Controls.Add(this.listViewOfficialPlayers);
            this.splitContainer6.Size = new System.Drawing.Size(776, 339);
            this.splitContainer6.SplitterDistance = 560;
            this.splitContainer6.TabIndex = 1;
            this.listViewOfficial.AllowColumnReorder = true;
            this.listViewOfficial.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listViewOfficial.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader7,
                this.columnHeader8,
                this.columnHeader9,
                this.columnHeader10,
                this.columnHeader11,
                this.columnHeader12});
            this.listViewOfficial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOfficial.FullRowSelect = true;
            this.listViewOfficial.GridLines = true;
            this.listViewOfficial.Location = new System.Drawing.Point(0, 0);
            this.listViewOfficial.Margin = new System.Windows.Forms.Padding(0);
            this.listViewOfficial.MultiSelect = false;
            this.listViewOfficial.Name = "listViewOfficial";
            this.listViewOfficial.ShowGroups = false;
            this.listViewOfficial.Size = new System.Drawing.Size(560, 339);
            this.listViewOfficial.StateImageList = this.imageList1;
            this.listViewOfficial.TabIndex = 4;
            this.listViewOfficial.UseCompatibleStateImageBehavior = false;
            this.listViewOfficial.View = System.Windows.Forms.View.Details;
            this.listViewOfficial.SelectedIndexChanged += new System.EventHandler(this.listViewOfficial_SelectedIndexChanged);
            this.listViewOfficial.DoubleClick += new System.EventHandler(this.listViewOfficial_DoubleClick);
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 20;
            this.columnHeader8.Text = "Hostname";
            this.columnHeader8.Width = 220;
            this.columnHeader9.Text = "Players";
            this.columnHeader9.Width = 80;
            this.columnHeader10.Text = "Ping";
            this.columnHeader10.Width = 40;
            this.columnHeader11.Text = "Mode";
            this.columnHeader11.Width = 120;
            this.columnHeader12.Text = "Map";
            this.columnHeader12.Width = 80;
            this.listViewOfficialPlayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader15,
                this.columnHeader16});
            this.listViewOfficialPlayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewOfficialPlayers.FullRowSelect = true;
            this.listViewOfficialPlayers.GridLines = true;
            this.listViewOfficialPlayers.HideSelection = false;
            this.listViewOfficialPlayers.Location = new System.Drawing.Point(0, 0);
            this.listViewOfficialPlayers.MultiSelect = false;
            this.listViewOfficialPlayers.Name = "listViewOfficialPlayers";
            this.listViewOfficialPlayers.Size = new System.Drawing.Size(212, 339);
            this.listViewOfficialPlayers.TabIndex = 1;
            this.listViewOfficialPlayers.UseCompatibleStateImageBehavior = false;
            this.listViewOfficialPlayers.View = System.Windows.Forms.View.Details;
            this.columnHeader15.Text = "Players";
            this.columnHeader15.Width = 145;
            this.columnHeader16.Text = "Score";
            this.groupBox2.Controls.Add(this.lblOfficialMap);
            this.groupBox2.Controls.Add(this.lblOfficialMode);
            this.groupBox2.Controls.Add(this.lblOfficialPing);
            this.groupBox2.Controls.Add(this.lblOfficialPlayers);
            this.groupBox2.Controls.Add(this.lblOfficialHost);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox2.Location = new System.Drawing.Point(200, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(576, 124);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Server Info";
            this.lblOfficialMap.AutoSize = true;
            this.lblOfficialMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOfficialMap.Location = new System.Drawing.Point(66, 95);
            this.lblOfficialMap.Name = "lblOfficialMap";
            this.lblOfficialMap.Size = new System.Drawing.Size(22, 13);
            this.lblOfficialMap.TabIndex = 9;
            this.lblOfficialMap.Text = "- - -";
            this.lblOfficialMode.AutoSize = true;
            this.lblOfficialMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOfficialMode.Location = new System.Drawing.Point(66, 75);
            this.lblOfficialMode.Name = "lblOfficialMode";
            this.lblOfficialMode.Size = new System.Drawing.Size(22, 13);
            this.lblOfficialMode.TabIndex = 8;
            this.lblOfficialMode.Text = "- - -";
            this.lblOfficialPing.AutoSize = true;
            this.lblOfficialPing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOfficialPing.Location = new System.Drawing.Point(66, 56);
            this.lblOfficialPing.Name = "lblOfficialPing";
            this.lblOfficialPing.Size = new System.Drawing.Size(22, 13);
            this.lblOfficialPing.TabIndex = 7;
            this.lblOfficialPing.Text = "- - -";
            this.lblOfficialPlayers.AutoSize = true;
            this.lblOfficialPlayers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOfficialPlayers.Location = new System.Drawing.Point(66, 37);
            this.lblOfficialPlayers.Name = "lblOfficialPlayers";
            this.lblOfficialPlayers.Size = new System.Drawing.Size(22, 13);
            this.lblOfficialPlayers.TabIndex = 6;
            this.lblOfficialPlayers.Text = "- - -";
            this.lblOfficialHost.AutoSize = true;
            this.lblOfficialHost.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblOfficialHost.Location = new System.Drawing.Point(66, 18);
            this.lblOfficialHost.Name = "lblOfficialHost";
            this.lblOfficialHost.Size = new System.Drawing.Size(22, 13);
            this.lblOfficialHost.TabIndex = 5;
            this.lblOfficialHost.Text = "- - -";
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label21.Location = new System.Drawing.Point(6, 93);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(38, 15);
            this.label21.TabIndex = 4;
            this.label21.Text = "Map: ";
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label22.Location = new System.Drawing.Point(6, 73);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 15);
            this.label22.TabIndex = 3;
            this.label22.Text = "Mode: ";
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label23.Location = new System.Drawing.Point(6, 54);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(38, 15);
            this.label23.TabIndex = 2;
            this.label23.Text = "Ping: ";
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label24.Location = new System.Drawing.Point(6, 35);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 15);
            this.label24.TabIndex = 1;
            this.label24.Text = "Players: ";
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label25.Location = new System.Drawing.Point(6, 16);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 15);
            this.label25.TabIndex = 0;
            this.label25.Text = "Address:";
            this.groupBoxOfficialFilter.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxOfficialFilter.Location = new System.Drawing.Point(0, 0);
            this.groupBoxOfficialFilter.Name = "groupBoxOfficialFilter";
            this.groupBoxOfficialFilter.Size = new System.Drawing.Size(200, 124);
            this.groupBoxOfficialFilter.TabIndex = 0;
            this.groupBoxOfficialFilter.TabStop = false;
            this.groupBoxOfficialFilter.Text = "Filter";
            this.timerUpdate.Enabled = true;
            this.timerUpdate.Interval = 1000;
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            this.folderBrowserDialog1.Description = "Please locate your GTA3 installation";
            this.folderBrowserDialog1.RootFolder = Environment.SpecialFolder.MyComputer;
            this.folderBrowserDialog1.ShowNewFolderButton = false;
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.connectToolStripMenuItem1,
                this.toolStripMenuItem9,
                this.buildModeToolStripMenuItem1,
                this.toolStripMenuItem10,
                this.deleteToolStripMenuItem,
                this.refreshToolStripMenuItem,
                this.toolStripMenuItem11,
                this.copyServerInfoToolStripMenuItem1,
                this.serverPropertiesToolStripMenuItem1,
                this.toolStripMenuItem12,
                this.remoteConsoleToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(163, 182);
            this.connectToolStripMenuItem1.Name = "connectToolStripMenuItem1";
            this.connectToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.connectToolStripMenuItem1.Text = "Connect";
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(159, 6);
            this.buildModeToolStripMenuItem1.Name = "buildModeToolStripMenuItem1";
            this.buildModeToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.buildModeToolStripMenuItem1.Text = "Build Mode";
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(159, 6);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(159, 6);
            this.copyServerInfoToolStripMenuItem1.Name = "copyServerInfoToolStripMenuItem1";
            this.copyServerInfoToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.copyServerInfoToolStripMenuItem1.Text = "Copy Server Info";
            this.serverPropertiesToolStripMenuItem1.Name = "serverPropertiesToolStripMenuItem1";
            this.serverPropertiesToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.serverPropertiesToolStripMenuItem1.Text = "Server Properties";
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(159, 6);
            this.remoteConsoleToolStripMenuItem1.Name = "remoteConsoleToolStripMenuItem1";
            this.remoteConsoleToolStripMenuItem1.Size = new System.Drawing.Size(162, 22);
            this.remoteConsoleToolStripMenuItem1.Text = "Remote Console";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 564);
            base.Controls.Add(this.tabControl1);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuStrip1;
            base.Name = "Form1";
            this.Text = "Liberty Unleashed 0.1 Server Browser";
            base.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            base.Load += new System.EventHandler(this.Form1_Load);
            base.Activated += new System.EventHandler(this.Form1_Activated);
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageFavs.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBoxFavsInfo.ResumeLayout(false);
            this.groupBoxFavsInfo.PerformLayout();
            this.tabPageInternet.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPageOfficial.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Shows the add-server dialog modally with this form as owner and returns once it closes;
        /// this method neither reads the dialog's result nor touches listViewFavs itself.
        /// </summary>
        private void AddNewFav()
        {
            frmAddFav frmAddFav = new frmAddFav();
            frmAddFav.ShowDialog(this);
        }

        /// <summary>
        /// Removes the first selected favourite, both from CServerManager and from the list; with
        /// no selection the loop runs out and nothing changes.
        /// </summary>
        private void DeleteFav()
        {
            int listCount;
            CServers iFavServer;

            listCount = 0;

            // Scans rows in order because the manager lookup needs the row's position rather than
            // the item itself.
            while (listCount < listViewFavs.Items.Count)
            {
                if (listViewFavs.Items[listCount].Selected)
                {
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(listCount);
                    // The manager entry is looked up and removed before RemoveAt, because removing
                    // the row shifts every later row up by one and the position would then point
                    // at the next server.
                    if (iFavServer != null)
                    {
                        CServerManager.Remove(iFavServer);
                    }

                    // The row is removed even when no manager entry matched, so the list never
                    // keeps a row whose position has nothing behind it.
                    listViewFavs.Items.RemoveAt(listCount);
                    // Stops after one row; the list has MultiSelect off, so there is at most one
                    // selected row anyway.
                    break;
                }
                listCount++;
            }
        }

		/// <summary>
		/// Flips the menu check mark and the status bar's visibility together so the two never
		/// disagree.
		/// </summary>
		private void menuStatusBar_Click(object sender, EventArgs e)
		{
            if (menuStatusBar.Checked == true)
            {
                menuStatusBar.Checked = false;
                statusStrip1.Visible = false;
            }
            else
            {
                menuStatusBar.Checked = true;
                statusStrip1.Visible = true;
            }
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Closing runs Form1_FormClosing, which saves the player name and the favourites.
			this.Close();
		}

		private void toolStripAddServer_Click(object sender, EventArgs e)
		{
            AddNewFav();
		}

		private void addServerToolStripMenuItem_Click(object sender, EventArgs e)
		{
            AddNewFav();
		}

		private void deleteServerToolStripMenuItem_Click(object sender, EventArgs e)
		{
            DeleteFav();
		}

		private void toolStripDeleteServer_Click(object sender, EventArgs e)
		{
            DeleteFav();
		}

        /// <summary>
        /// Gives other forms access to the favourites list so they can add rows to it.
        /// </summary>
        public ListView GetFavList()
        {
            return listViewFavs;
        }

        /// <summary>
        /// Returns the game code of the selected server on the active tab: StartGame launches code
        /// 1 and code 2, and any other value makes it return without launching. Gives 0 when the
        /// tab has no selection or no manager entry sits at the selected position.
        /// </summary>
        private byte GetGameOfSelected()
        {
            int listCount;
            byte mGame;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    // Finds the position of the first selected row; selectedIndex starts at 0, but
                    // the outer check guarantees the loop sets it before breaking.
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // A null entry falls through to the final return 0, the same result as having
                    // nothing selected.
                    if (iFavServer != null)
                    {
                        mGame = iFavServer.GetGame();
                        return mGame;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                // The internet tab repeats the favourites search against its own list and
                // FindInternetIndex.
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        mGame = iNetServer.GetGame();
                        return mGame;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                // The official tab does the same with FindOfficialIndex; any other tab index goes
                // straight to the default return.
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        mGame = iOfficialServer.GetGame();
                        return mGame;
                    }
                } //  End of if selected items
                
            } //  End of official tab

            //  If nothing's selected
            return 0;
        }

        /// <summary>
        /// Returns the selected server's IP on the active tab, using the same row-position search
        /// as GetGameOfSelected. Gives null with no selection, so StartGame's address string then
        /// starts with ":".
        /// </summary>
        private string GetIPOfSelected()
        {
            int listCount;

            string mIPAddy;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;


            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // Only a found entry is read; a null lookup falls through to the null return
                    // at the end.
                    if (iFavServer != null)
                    {
                        mIPAddy = iFavServer.GetIP();
                        return mIPAddy;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        mIPAddy = iNetServer.GetIP();
                        return mIPAddy;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        mIPAddy = iOfficialServer.GetIP();
                        return mIPAddy;
                    }
                } //  End of if selected items
                
            } //  End of official tab


            //  If nothing's selected
            return null;
        }

        /// <summary>
        /// Returns the selected server's port on the active tab, or 0 with no selection; StartGame
        /// joins it after the IP, so no selection yields an address ending in ":0".
        /// </summary>
        private ushort GetPortOfSelected()
        {
            int listCount;
            ushort mPort;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // The port comes straight from the manager entry, the same value UpdateList
                    // shows in the info box.
                    if (iFavServer != null)
                    {
                        mPort = iFavServer.GetServerPort();
                        return mPort;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        mPort = iNetServer.GetServerPort();
                        return mPort;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        mPort = iOfficialServer.GetServerPort();
                        return mPort;
                    }
                } //  End of if selected items
                
            } //  End of official tab


            //  If nothing's selected
            return 0;
        }

        /// <summary>
        /// Reports whether the selected server on the active tab is locked, which StartGame uses to
        /// decide whether to add a -pass argument; false with no selection.
        /// </summary>
        private bool GetSelectedPassworded()
        {
            int listCount;
            bool passworded;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // Reads GetLocked, the same flag UpdateList turns into the locked or open
                    // state image.
                    if (iFavServer != null)
                    {
                        passworded = iFavServer.GetLocked();
                        return passworded;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        passworded = iNetServer.GetLocked();
                        return passworded;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        passworded = iOfficialServer.GetLocked();
                        return passworded;
                    }
                } //  End of if selected items
                
            } //  End of official tab


            //  If nothing's selected
            return false;
        }

        /// <summary>
        /// Returns the selected server's name on the active tab, or "Unknown" with no selection or
        /// no entry at that position.
        /// </summary>
        private string GetNameOfSelected()
        {
            int listCount;
            string mName;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // Same position-based lookup as the other getters; only the value read from
                    // the entry differs.
                    if (iFavServer != null)
                    {
                        mName = iFavServer.GetName();
                        return mName;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        mName = iNetServer.GetName();
                        return mName;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        mName = iOfficialServer.GetName();
                        return mName;
                    }
                } //  End of if selected items
                
            } //  End of official tab


            //  If nothing's selected
            return "Unknown";
        }

        /// <summary>
        /// Returns the selected server's mode on the active tab, or "Unknown" when nothing matches.
        /// </summary>
        private string GetModeOfSelected()
        {
            int listCount;
            string mMode;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // Reads GetMode from the favourite found at the selected position.
                    if (iFavServer != null)
                    {
                        mMode = iFavServer.GetMode();
                        return mMode;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        mMode = iNetServer.GetMode();
                        return mMode;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        mMode = iOfficialServer.GetMode();
                        return mMode;
                    }
                } //  End of if selected items
                
            } //  End of official tab


            //  If nothing's selected
            return "Unknown";
        }

        /// <summary>
        /// Returns the selected server's map on the active tab, or "Unknown" when nothing matches.
        /// </summary>
        private string GetMapOfSelected()
        {
            int listCount;
            string mMap;
            short currentTab;

            CServers iFavServer = null;
            CServers iNetServer = null;
            CServers iOfficialServer = null;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                //  Ensure something is selected
                if (listViewFavs.SelectedItems.Count > 0)
                {
                    //  Find out which is selected
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewFavs.Items.Count)
                    {
                        if (listViewFavs.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iFavServer = CServerManager.FindFavIndex(selectedIndex);
                    // Reads GetMap from the favourite found at the selected position.
                    if (iFavServer != null)
                    {
                        mMap = iFavServer.GetMap();
                        return mMap;
                    }
                } //  End of if selected items
            } //  End of fav tab
            else if (currentTab == 1)
            {
                if (listViewInternet.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewInternet.Items.Count)
                    {
                        if (listViewInternet.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iNetServer = CServerManager.FindInternetIndex(selectedIndex);
                    if (iNetServer != null)
                    {
                        mMap = iNetServer.GetMap();
                        return mMap;
                    }
                } //  End of if selected items
                
            } //  End of internet tab
            else if (currentTab == 2)
            {
                if (listViewOfficial.SelectedItems.Count > 0)
                {
                    int selectedIndex = 0;
                    listCount = 0;
                    while (listCount < listViewOfficial.Items.Count)
                    {
                        if (listViewOfficial.Items[listCount].Selected)
                        {
                            selectedIndex = listCount;
                            break;
                        }
                        listCount++;
                    }
                    //  Find LUServer matching selected item
                    iOfficialServer = CServerManager.FindOfficialIndex(selectedIndex);
                    if (iOfficialServer != null)
                    {
                        mMap = iOfficialServer.GetMap();
                        return mMap;
                    }
                } //  End of if selected items
                
            } //  End of official tab


            //  If nothing's selected
            return "Unknown";
        }

        /// <summary>
        /// Shorter form of the search used by the other getters: SelectedIndices[0] is the first
        /// selected position, which with MultiSelect off is the only one. Returns null when the
        /// active tab has no selection or the tab index is not 0, 1 or 2.
        /// </summary>
        private CServers GetSelectedServer()
        {
            short currentTab;

            //  Check which tab is active
            currentTab = (short)tabControl1.SelectedIndex;

            //  Find LUServer matching selected item
            if ((currentTab == 0) && (listViewFavs.SelectedItems.Count > 0))
                return CServerManager.FindFavIndex(listViewFavs.SelectedIndices[0]);
            else if ((currentTab == 1) && (listViewInternet.SelectedItems.Count > 0))
                return CServerManager.FindInternetIndex(listViewInternet.SelectedIndices[0]);
            else if ((currentTab == 2) && (listViewOfficial.SelectedItems.Count > 0))
                return CServerManager.FindOfficialIndex(listViewOfficial.SelectedIndices[0]);

            //  If nothing's selected
            return null;
        }

        /// <summary>
        /// Formats the count as players over maximum, so 5 of 32 gives "5/32", the same text
        /// UpdateList puts in the Players column.
        /// </summary>
        private string GetPlayersOfSelected()
        {
            CServers iServer = GetSelectedServer();

            if (iServer != null)
            {
                return iServer.GetPlayers() + "/" + iServer.GetMaxPlayers();
            }

            //  If nothing's selected
            return "Unknown";
        }

        /// <summary>
        /// Returns the ping as plain digits, for example "87", or "Unknown" when nothing is
        /// selected.
        /// </summary>
        private string GetPingOfSelected()
        {
            CServers iServer = GetSelectedServer();

            if (iServer != null)
            {
                return iServer.GetPing().ToString();
            }

            //  If nothing's selected
            return "Unknown";
        }

        /// <summary>
        /// Launches the game for the selected server. It first copies the server's details into
        /// CServerInfo and shows frmStartGame; only an OK result goes on. It then picks the
        /// executable by game code, asking for the install folder if that game's path is not yet
        /// known, and starts the process with the connection arguments.
        /// </summary>
        private void StartGame()
        {
            Process startGame = null;
            frmStartGame frmGoGame = null;
            byte sGame;

            string leftPart;
            string rightPart;

            RegistryKey key;
            RegistryKey subKey;
            string vcleftPart;
            string vcrightPart;
            RegistryKey vcKey;
            RegistryKey vcSubKey;

            leftPart = null;
            rightPart = null;

            key = null;
            subKey = null;

            vcKey = null;
            vcSubKey = null;

            // CServerInfo is filled before the dialog opens; sServerPass is reset to empty here
            // and read back below for the -pass argument, so only a value set while the dialog is
            // open reaches the command line.
            CServerInfo.sServerName = GetNameOfSelected();
            CServerInfo.sAddress = GetIPOfSelected() + ":" + GetPortOfSelected();
            CServerInfo.sPlayers = GetPlayersOfSelected();
            CServerInfo.sPing = GetPingOfSelected();
            CServerInfo.sMode = GetModeOfSelected();
            CServerInfo.sMap = GetMapOfSelected();
            CServerInfo.bLocked = GetSelectedPassworded();
            CServerInfo.sServerPass = "";

            frmGoGame = new frmStartGame();
            // The owner is this form, so the dialog is modal to the browser and the code below
            // runs only after it closes.
            DialogResult popupResult = frmGoGame.ShowDialog(this);

            if (popupResult == DialogResult.OK)
            {
                // The Process object is only configured here; nothing starts until Start is called
                // at the end.
                startGame = new Process();

                // The game code decides which executable path and file-name length are used below.
                sGame = GetGameOfSelected();

                if (sGame == 1)
                {
                    // Prompts only when no path was loaded from the registry or chosen earlier in
                    // this session.
                    if (sz3Dir == null)
                    {
                        folderBrowserDialog1.Description = "Please locate your GTAIII installation";

                        if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            // Creates the subkey if it is missing, so the first run can still
                            // store the path.
                            key = Registry.CurrentUser;
                            subKey = key.OpenSubKey("Software\\Unleashed Games", true);
                            if (subKey == null)
                            {
                                subKey = key.CreateSubKey("Software\\Unleashed Games");
                            }

                            // The chosen folder is joined with the executable name and stored,
                            // then read back, so sz3Dir holds the full file path and the next
                            // launch or next program start skips the prompt.
                            sz3Dir = folderBrowserDialog1.SelectedPath;
                            subKey.SetValue("gta3_exe", System.IO.Path.Combine(sz3Dir, "gta3.exe"));

                            sz3Dir = (string)subKey.GetValue("gta3_exe");

                            if (subKey != null)
                            {
                                subKey.Close();
                            }

                            if (key != null)
                            {
                                key.Close();
                            }
                        }
                        else
                        {
                            // Cancelling the folder prompt abandons the launch without starting
                            // anything.
                            return;
                        }
                    }

                    // Splits off the last 8 characters, the file name appended above. For a
                    // 20-character path this gives a 12-character folder with its trailing
                    // separator and an 8-character file name; a stored path that does not end in
                    // that file name splits in the wrong place.
                    leftPart = sz3Dir.Substring(0, (sz3Dir.Length - 8));
                    rightPart = sz3Dir.Substring(sz3Dir.Length - 8);

                    // With UseShellExecute on, WorkingDirectory is where the shell looks for the
                    // file named in FileName, so the bare file name is enough.
                    startGame.StartInfo.WorkingDirectory = leftPart;
                    startGame.StartInfo.FileName = rightPart;
                }
                else if (sGame == 2)
                {
                    // Same flow as game code 1, with its own registry value and a 10-character
                    // executable name.
                    if (szVCDir == null)
                    {
                        folderBrowserDialog1.Description = "Please locate your GTA:VC installation";

                        if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
                        {
                            vcKey = Registry.CurrentUser;
                            vcSubKey = vcKey.OpenSubKey("Software\\Unleashed Games", true);
                            if (vcSubKey == null)
                            {
                                vcSubKey = vcKey.CreateSubKey("Software\\Unleashed Games");
                            }

                            // Stores the full path of the second game's executable and reads it
                            // back into szVCDir.
                            szVCDir = folderBrowserDialog1.SelectedPath;
                            vcSubKey.SetValue("gtavc_exe", System.IO.Path.Combine(szVCDir, "gta-vc.exe"));

                            szVCDir = (string)vcSubKey.GetValue("gtavc_exe");

                            if (vcSubKey != null)
                            {
                                vcSubKey.Close();
                            }

                            if (vcKey != null)
                            {
                                vcKey.Close();
                            }
                        }
                        else
                        {
                            // Cancelling the prompt again abandons the launch.
                            return;
                        }
                    }

                    // Splits off the last 10 characters, the file name that Path.Combine appended
                    // above; a 30-character path gives a 20-character folder and a 10-character
                    // file name.
                    vcleftPart = szVCDir.Substring(0, (szVCDir.Length - 10));
                    vcrightPart = szVCDir.Substring(szVCDir.Length - 10);

                    startGame.StartInfo.WorkingDirectory = vcleftPart;
                    startGame.StartInfo.FileName = vcrightPart;
                }
                else
                {
                    //  No server, or not a game we know how to start
                    return;
                }

                if (CServerInfo.bLocked != true)
                {
                    startGame.StartInfo.Arguments = "-hook -ip " + GetIPOfSelected() + " -port " + GetPortOfSelected() + " -nick " + toolStriptxtName.Text;
                }
                else
                {
                    // For a locked server the same line gets " -pass " and CServerInfo.sServerPass
                    // appended.
                    startGame.StartInfo.Arguments = "-hook -ip " + GetIPOfSelected() + " -port " + GetPortOfSelected() + " -nick " + toolStriptxtName.Text + " -pass " + CServerInfo.sServerPass;
                }

                // Shell execution is what lets WorkingDirectory locate the executable.
                startGame.StartInfo.UseShellExecute = true;

                // And launch
                startGame.Start();
                // Disposing only releases this Process object; the started game keeps running.
                startGame.Dispose();
            }
        }

        /// <summary>
        /// Keeps the toolbar and Servers menu in step with the favourites selection and asks the
        /// selected server for fresh data.
        /// </summary>
        private void listViewFavs_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  Enable/Disable certain items and controls
            if (listViewFavs.SelectedItems.Count > 0)
            {
                // Delete is enabled here but not on the other tabs, so only favourites can be
                // removed; Copy Server Info, Properties, Build and Remote Console are only ever
                // turned off by these handlers.
                toolStripConnect.Enabled =
                    toolStripDeleteServer.Enabled =
                    toolStripRefreshServer.Enabled =
                    connectToolStripMenuItem.Enabled =
                    deleteServerToolStripMenuItem.Enabled =
                    refreshServerToolStripMenuItem.Enabled = true;

                //  Query selected server
                QueryFav();
            }
            else
            {
                //  Disable menu items and controls
                toolStripConnect.Enabled =
                    toolStripDeleteServer.Enabled =
                    toolStripRefreshServer.Enabled =
                    toolStripCSI.Enabled =
                    toolStripSrvProps.Enabled =
                    toolStripBuild.Enabled =
                    toolStripRemoteConsole.Enabled =
                    connectToolStripMenuItem.Enabled =
                    deleteServerToolStripMenuItem.Enabled =
                    refreshServerToolStripMenuItem.Enabled =
                    copyServerInfoToolStripMenuItem.Enabled =
                    serverPropertiesToolStripMenuItem.Enabled =
                    buildModeToolStripMenuItem.Enabled =
                    remoteConsoleToolStripMenuItem.Enabled = false;

                //  Clear server info
                lblFavHost.Text =
                lblFavPlayers.Text =
                lblFavPing.Text =
                lblFavMode.Text =
                lblFavMap.Text = "- - -";

                //  Clear player list
                listViewFavsPlayers.Items.Clear();
            }
        }

        /// <summary>
        /// Internet-tab version of the selection handler; it never enables delete.
        /// </summary>
        private void listViewInternet_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  Enable/Disable certain items and controls
            if (listViewInternet.SelectedItems.Count > 0)
            {
                // Only connect and refresh are turned on; the delete controls keep whatever state
                // the favourites tab left them in.
                toolStripConnect.Enabled =
                    toolStripRefreshServer.Enabled =
                    connectToolStripMenuItem.Enabled =
                    refreshServerToolStripMenuItem.Enabled = true;

                //  Query selected server
                QueryInternet();
            }
            else
            {
                //  Disable menu items and controls
                toolStripConnect.Enabled =
                    toolStripRefreshServer.Enabled =
                    toolStripCSI.Enabled =
                    toolStripSrvProps.Enabled =
                    toolStripBuild.Enabled =
                    toolStripRemoteConsole.Enabled =
                    connectToolStripMenuItem.Enabled =
                    refreshServerToolStripMenuItem.Enabled =
                    copyServerInfoToolStripMenuItem.Enabled =
                    serverPropertiesToolStripMenuItem.Enabled =
                    buildModeToolStripMenuItem.Enabled =
                    remoteConsoleToolStripMenuItem.Enabled = false;

                //  Clear server info
                lblInternetHost.Text =
                lblInternetPlayers.Text =
                lblInternetPing.Text =
                lblInternetMode.Text =
                lblInternetMap.Text = "- - -";

                //  Clear player list
                listViewInternetPlayers.Items.Clear();
            }
        }

        /// <summary>
        /// Official-tab version, the same as the internet handler but for listViewOfficial.
        /// </summary>
        private void listViewOfficial_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  Enable/Disable certain items and controls
            if (listViewOfficial.SelectedItems.Count > 0)
            {
                // Connect and refresh only, as on the internet tab.
                toolStripConnect.Enabled =
                    toolStripRefreshServer.Enabled =
                    connectToolStripMenuItem.Enabled =
                    refreshServerToolStripMenuItem.Enabled = true;

                //  Query selected server
                QueryOfficial();
            }
            else
            {
                //  Disable menu items and controls
                toolStripConnect.Enabled =
                    toolStripRefreshServer.Enabled =
                    toolStripCSI.Enabled =
                    toolStripSrvProps.Enabled =
                    toolStripBuild.Enabled =
                    toolStripRemoteConsole.Enabled =
                    connectToolStripMenuItem.Enabled =
                    refreshServerToolStripMenuItem.Enabled =
                    copyServerInfoToolStripMenuItem.Enabled =
                    serverPropertiesToolStripMenuItem.Enabled =
                    buildModeToolStripMenuItem.Enabled =
                    remoteConsoleToolStripMenuItem.Enabled = false;

                //  Clear server info
                lblOfficialHost.Text =
                lblOfficialPlayers.Text =
                lblOfficialPing.Text =
                lblOfficialMode.Text =
                lblOfficialMap.Text = "- - -";


                //  Clear player list
                listViewOfficialPlayers.Items.Clear();
            }
        }

        /// <summary>
        /// Re-queries the selected server on whichever tab is showing; the timer then picks up the
        /// new data.
        /// </summary>
        private void toolStripRefreshServer_Click(object sender, EventArgs e)
        {
            short currentTab;
            // Tab index 0 is favourites, 1 internet and 2 official, the order in which
            // InitializeComponent adds the pages.
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                QueryFav();
            }
            else if (currentTab == 1)
            {
                QueryInternet();
            }
            else if (currentTab == 2)
            {
                QueryOfficial();
            }
        }

        /// <summary>
        /// Menu twin of toolStripRefreshServer_Click with the same per-tab dispatch.
        /// </summary>
        private void refreshServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            short currentTab;
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                QueryFav();
            }
            else if (currentTab == 1)
            {
                QueryInternet();
            }
            else if (currentTab == 2)
            {
                QueryOfficial();
            }
        }

        /// <summary>
        /// Does nothing without a selection; otherwise looks up the manager entry at the selected
        /// position and queries it.
        /// </summary>
        private void QueryFav()
        {
            //  Query selected server with its players
            if (listViewFavs.SelectedItems.Count > 0)
                QueryServer(CServerManager.FindFavIndex(listViewFavs.SelectedIndices[0]));
        }

        /// <summary>
        /// Queries the selected internet server, if any.
        /// </summary>
        private void QueryInternet()
        {
            if (listViewInternet.SelectedItems.Count > 0)
                QueryServer(CServerManager.FindInternetIndex(listViewInternet.SelectedIndices[0]));
        }

        /// <summary>
        /// Queries the selected official server, if any.
        /// </summary>
        private void QueryOfficial()
        {
            if (listViewOfficial.SelectedItems.Count > 0)
                QueryServer(CServerManager.FindOfficialIndex(listViewOfficial.SelectedIndices[0]));
        }

        /// <summary>
        /// Shared by the three Query methods; a null entry, meaning no server at that position, is
        /// skipped instead of being called.
        /// </summary>
        private static void QueryServer(CServers iServer)
        {
            if (iServer != null)
            {
                iServer.QueryAndPlayers();
            }
        }

        /// <summary>
        /// Refreshes the favourites rows and info box, then replaces the status text with
        /// favourites totals, for example "Servers: 12 players, playing on 3 servers. (64 player
        /// slots available)".
        /// </summary>
        private void UpdateFavs()
        {
            UpdateList(listViewFavs, CServerManager.FindFavIndex, listViewFavsPlayers, lblFavHost, lblFavPlayers, lblFavPing, lblFavMode, lblFavMap);

            statusBarText1.Text = "Servers: " + CServerManager.CountFavPlayers() + " players, playing on " + CServerManager.CountFavsWithData() +
                " servers. (" + CServerManager.CountFavTotalPlayers() + " player slots available)";
        }

        /// <summary>
        /// Refreshes the internet tab and puts internet totals in the status bar, overwriting any
        /// "Updating Server List..." text from a master server update.
        /// </summary>
        private void UpdateInternet()
        {
            UpdateList(listViewInternet, CServerManager.FindInternetIndex, listViewInternetPlayers, lblInternetHost, lblInternetPlayers, lblInternetPing, lblInternetMode, lblInternetMap);

            statusBarText1.Text = "Servers: " + CServerManager.CountInternetPlayers() + " players, playing on " + CServerManager.CountInternetWithData() +
                " servers. (" + CServerManager.CountInternetTotalPlayers() + " player slots available)";
        }

        /// <summary>
        /// Refreshes the official tab and puts official totals in the status bar.
        /// </summary>
        private void UpdateOfficial()
        {
            UpdateList(listViewOfficial, CServerManager.FindOfficialIndex, listViewOfficialPlayers, lblOfficialHost, lblOfficialPlayers, lblOfficialPing, lblOfficialMode, lblOfficialMap);

            statusBarText1.Text = "Servers: " + CServerManager.CountOfficialPlayers() + " players, playing on " + CServerManager.CountOfficialWithData() +
                " servers. (" + CServerManager.CountOfficialTotalPlayers() + " player slots available)";
        }

        //  Show each server's data in its row, and the selected one's in the info box and player list
        private void UpdateList(ListView serverList, Func<int, CServers> findIndex, ListView playerList,
            Label lblHost, Label lblPlayers, Label lblPing, Label lblMode, Label lblMap)
        {
            // Rows are paired with manager entries by position through findIndex, so this never
            // creates or removes rows, only rewrites their cells.
            int listCount;
            CServers iServer;
            ListViewItem serverItem;

            listCount = 0;

            while (listCount < serverList.Items.Count)
            {
                serverItem = serverList.Items[listCount];
                // A row with no entry at its position is left as it is.
                iServer = findIndex(listCount);
                if (iServer != null)
                {
                    // Index 0 shows the locked image and 1 the open one, from imageList1.
                    serverItem.StateImageIndex = iServer.GetLocked() ? 0 : 1;
                    // Sub-items 1 to 5 follow the Hostname, Players, Ping, Mode and Map columns,
                    // so each row must already have at least six sub-items.
                    serverItem.SubItems[1].Text = iServer.GetName();
                    serverItem.SubItems[2].Text = iServer.GetPlayers() + "/" + iServer.GetMaxPlayers();
                    serverItem.SubItems[3].Text = iServer.GetPing().ToString();
                    serverItem.SubItems[4].Text = iServer.GetMode();
                    serverItem.SubItems[5].Text = iServer.GetMap();

                    // Only the selected row feeds the info labels and the player list; with no
                    // selection they keep the placeholder text set by the selection handlers.
                    if (serverItem.Selected)
                    {
                        lblHost.Text = iServer.GetIP() + ":" + iServer.GetServerPort();
                        // Players and Ping reuse the text just written to the row, so the info box
                        // and the row show the same values.
                        lblPlayers.Text = serverItem.SubItems[2].Text;
                        lblPing.Text = serverItem.SubItems[3].Text;
                        lblMode.Text = iServer.GetMode();
                        lblMap.Text = iServer.GetMap();

                        //  Player names and scores
                        playerList.Items.Clear();
                        // The player list is rebuilt from scratch on every tick; the counter is a
                        // byte and the loop runs GetPlayers times, adding one row per player with
                        // the score as its second column.
                        for (byte ucPlayer = 0; ucPlayer < iServer.GetPlayers(); ucPlayer++)
                        {
                            playerList.Items.Add(iServer.GetPlayerName(ucPlayer)).SubItems.Add(iServer.GetPlayerScore(ucPlayer).ToString());
                        }
                    }
                }
                listCount++;
            }
        }

        /// <summary>
        /// Each tick refreshes only the visible tab, so the status bar always describes that tab;
        /// hidden tabs are brought up to date when they are next shown.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            short currentTab;
            currentTab = (short)tabControl1.SelectedIndex;

            //  Favourites tab
            if (currentTab == 0)
            {
                UpdateFavs();
            }
            else if (currentTab == 1)
            {
                UpdateInternet();
            }
            else if (currentTab == 2)
            {
                UpdateOfficial();
            }
        }

        /// <summary>
        /// Same launch path as the menu item and double-click.
        /// </summary>
        private void toolStripConnect_Click(object sender, EventArgs e)
        {
            StartGame();
        }

        /// <summary>
        /// Saves the player name to the registry, then writes every favourite to Favourites.xml so
        /// Form1_Load can rebuild the list next time.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
            XmlTextWriter Favs;
            CServers favServerGet = null;
            string appDataFolder;
            RegistryKey key;
            RegistryKey subKey;

            subKey = null;
            appDataFolder = null;
            Favs = null;
            favServerGet = null;

            // Write stuff back to Registry
            key = Registry.CurrentUser;
            // Opened writable and created if missing; the name box text is stored as PlayerName.
            subKey = key.OpenSubKey("Software\\Unleashed Games", true);
            if (subKey == null)
            {
                subKey = key.CreateSubKey("Software\\Unleashed Games");
            }

            if (subKey != null)
            {
                subKey.SetValue("PlayerName", toolStriptxtName.Text);
                subKey.Close();
            }

            if (key != null)
            {
                key.Close();
            }

            {
                appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                appDataFolder = System.IO.Path.Combine(appDataFolder, "Unleashed Games/LU");
                // Creates the folder if needed; CreateDirectory does nothing when it already
                // exists.
                Directory.CreateDirectory(appDataFolder);

                // The writer overwrites any earlier file, so the saved list always matches the
                // favourites held at closing.
                Favs = new XmlTextWriter(appDataFolder + "/Favourites.xml", Encoding.UTF8);
                Favs.WriteStartDocument();

                uint maxFavs = 0;
                uint favsFound = 0;

                favServerGet = null;

                Favs.WriteStartElement("Favourites");

                // maxFavs walks manager slots and favsFound counts the ones holding a server; the
                // loop stops at 128 slots or once every favourite is written. With favourites in
                // slots 0, 2 and 5 it stops after slot 5, with favsFound at 3.
                while ((maxFavs < 128) && (favsFound < CServerManager.CountFavs()))
                {
                    favServerGet = CServerManager.FindFav(maxFavs);
                    if (favServerGet != null)
                    {
                        // The port is written through a short, so ports above 32767 appear
                        // negative in the file: 40000 is written as -25536, and Form1_Load's cast
                        // back to ushort returns 40000.
                        short favPort = (short)favServerGet.GetServerPort();

                        Favs.WriteStartElement("Favourite");
                        Favs.WriteAttributeString("IP", favServerGet.GetIP());
                        Favs.WriteAttributeString("Port", favPort.ToString());
                        Favs.WriteAttributeString("Name", favServerGet.GetName());
                        Favs.WriteAttributeString("MaxPlayers", favServerGet.GetMaxPlayers().ToString());
                        Favs.WriteAttributeString("Mode", favServerGet.GetMode());
                        Favs.WriteAttributeString("Map", favServerGet.GetMap());
                        // bool.ToString writes "True" or "False", the form bool.Parse accepts when
                        // loading.
                        Favs.WriteAttributeString("Locked", favServerGet.GetLocked().ToString());
                        Favs.WriteEndElement();
                        favsFound++;
                    }
                    maxFavs++;
                }

                // Closes the root element; a list with no favourites still gives a valid empty
                // document.
                Favs.WriteEndElement();
                Favs.WriteEndDocument();

                Favs.Flush();
                Favs.Close();
            }
		}

		/// <summary>
		/// Menu twin of the toolbar Connect button.
		/// </summary>
		private void connectToolStripMenuItem_Click(object sender, EventArgs e)
		{
            StartGame();
		}

		/// <summary>
		/// Launches only when a row is actually selected, since double-clicking empty space raises
		/// the same event.
		/// </summary>
		private void listViewFavs_DoubleClick(object sender, EventArgs e)
		{
            if (listViewFavs.SelectedItems.Count > 0)
            {
                StartGame();
            }
		}

		/// <summary>
		/// Replaces the internet or official list with a fresh one from CServerList. The manager
		/// entries and the rows are both cleared before refilling, so positions restart from zero
		/// on both sides; on the favourites tab only the status text changes.
		/// </summary>
		private void toolStripMSU_Click(object sender, EventArgs e)
		{
		    short currentTab;

            currentTab = (short)tabControl1.SelectedIndex;

            //  Internet tab
            if (currentTab == 1)
            {
                CServerManager.RemoveAllInternet();
                listViewInternet.Items.Clear();
                CServerList.GetInternetList(listViewInternet);
            }
            else if (currentTab == 2)
            {
                CServerManager.RemoveAllOfficial();
                listViewOfficial.Items.Clear();
                CServerList.GetOfficialList(listViewOfficial);
            }

            // This text only lasts until the next timer tick, which overwrites it with the tab's
            // totals.
            statusBarText1.Text = "Updating Server List...";
        }

        /// <summary>
        /// Same guard as listViewFavs_DoubleClick, for the internet list.
        /// </summary>
        private void listViewInternet_DoubleClick(object sender, EventArgs e)
        {
            if (listViewInternet.SelectedItems.Count > 0)
            {
                StartGame();
            }
        }

        /// <summary>
        /// Same guard for the official list.
        /// </summary>
        private void listViewOfficial_DoubleClick(object sender, EventArgs e)
        {
            if (listViewOfficial.SelectedItems.Count > 0)
            {
                StartGame();
            }
        }

        /// <summary>
        /// Stops refreshing while another window has focus.
        /// </summary>
        private void Form1_Deactivate(object sender, EventArgs e)
        {
            timerUpdate.Stop();
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            // Resumes refreshing when the window regains focus; the next tick redraws the visible
            // tab straight away.
            timerUpdate.Start();
        }

        /// <summary>
        /// Menu twin of toolStripMSU_Click, doing the same clear-and-refetch for the internet or
        /// official tab.
        /// </summary>
        private void masterServerUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            short currentTab;

            currentTab = (short)tabControl1.SelectedIndex;

            //  Internet tab
            if (currentTab == 1)
            {
                CServerManager.RemoveAllInternet();
                listViewInternet.Items.Clear();
                CServerList.GetInternetList(listViewInternet);
            }
            else if (currentTab == 2)
            {
                CServerManager.RemoveAllOfficial();
                listViewOfficial.Items.Clear();
                CServerList.GetOfficialList(listViewOfficial);
            }

            statusBarText1.Text = "Updating Server List...";
        }

        /// <summary>
        /// Restores what Form1_FormClosing saved: player name and executable paths from the
        /// registry, then each favourite from Favourites.xml.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            XmlTextReader Favs;
            CServers favServer = null;
            string appDataFolder;
            RegistryKey subKey;

            // Read stuff back from Registry
            subKey = Registry.CurrentUser.OpenSubKey("Software\\Unleashed Games");
            if (subKey != null)
            {
                // The current box text is the default, so with no PlayerName value the name stays
                // "Unknown".
                toolStriptxtName.Text = (string)subKey.GetValue("PlayerName", toolStriptxtName.Text);
                // A missing value leaves the path null, which makes StartGame prompt for the
                // folder.
                sz3Dir = (string)subKey.GetValue("gta3_exe");
                szVCDir = (string)subKey.GetValue("gtavc_exe");
                subKey.Close();
            }

            // And the favourites that Form1_FormClosing wrote
            appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            appDataFolder = System.IO.Path.Combine(appDataFolder, "Unleashed Games/LU");

            // On a first run there is no file and the favourites list stays empty.
            if (File.Exists(appDataFolder + "/Favourites.xml"))
            {
                Favs = new XmlTextReader(appDataFolder + "/Favourites.xml");

                // ReadToFollowing moves to each Favourite element in document order and returns
                // false after the last one, ending the loop.
                while (Favs.ReadToFollowing("Favourite"))
                {
                    // Each favourite becomes a manager entry and then a row, in the same order,
                    // which keeps row positions and manager entries aligned.
                    favServer = CServerManager.NewFav();
                    favServer.SetIP(Favs.GetAttribute("IP"));
                    //  The port was written through a short
                    favServer.SetServerPort((ushort)short.Parse(Favs.GetAttribute("Port")));
                    favServer.SetName(Favs.GetAttribute("Name"));
                    // byte.Parse, short.Parse and bool.Parse throw if an attribute is missing or
                    // out of range, for example a MaxPlayers of 300.
                    favServer.SetMaxPlayers(byte.Parse(Favs.GetAttribute("MaxPlayers")));
                    favServer.SetMode(Favs.GetAttribute("Mode"));
                    favServer.SetMap(Favs.GetAttribute("Map"));
                    favServer.SetLocked(bool.Parse(Favs.GetAttribute("Locked")));
                    CServerList.AddToList(listViewFavs, favServer);
                }

                Favs.Close();
            }
        }

        /// <summary>
        /// Tab index 0 is favourites, so the master server update controls are off only there.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //  Master Server Update is for the Internet and Official tabs only
            toolStripMSU.Enabled =
                masterServerUpdateToolStripMenuItem.Enabled = (tabControl1.SelectedIndex != 0);
        }

        /// <summary>
        /// The fixed statement pins the two strings so their character pointers stay valid for the
        /// native call; the pointers must not be kept past it.
        /// </summary>
        private unsafe void helpTopicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //  Open the help pages in the default web browser
            fixed (char* szOpen = "open", szURL = "http://www.liberty-unleashed.co.uk/help/")
                Module1.ShellExecuteW(null, szOpen, szURL, null, null, 1);    //  SW_SHOWNORMAL
        }

        /// <summary>
        /// Same pinned call as the help item, with the site's front page as the target.
        /// </summary>
        private unsafe void vCMPWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //  Open the website in the default web browser
            fixed (char* szOpen = "open", szURL = "http://www.liberty-unleashed.co.uk/")
                Module1.ShellExecuteW(null, szOpen, szURL, null, null, 1);
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {

        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //  The window's title names the program and its version
            MessageBox.Show(this, Text, "About");
        }

        /// <summary>
        /// The standard dispose pattern: managed cleanup, including stopping Module1's thread, runs
        /// only when disposing explicitly, and the finally block makes sure the base form is still
        /// disposed if ReleaseResources throws.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // From a finalizer other managed objects may already be gone, so only the base
                // cleanup runs.
                base.Dispose(false);
            }
        }
	}
}
