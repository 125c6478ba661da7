/*
 * Tests for connecting from the Favourites tab. They check the connect dialog's text, the command
 * lines written to the stub log by the stub game programs, the first-time folder prompt, and the
 * cases where nothing is started. OpenWithServer points the registry at the stubs and a player
 * name, adds a server on a free local port, waits until that server's game is known, and selects
 * it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace LUBrowser.Tests
{
    public class ConnectTests : BrowserTest
    {
        // a favourite on a stand-in server, selected once its data is in
        Form1 OpenWithServer(int port)
        {
            SetRegistry("gta3_exe", Path.Combine(Stubs, "gta3.exe"));
            SetRegistry("PlayerName", "Tommy");
            Form1 browser = OpenBrowser();
            AddServer(browser, "127.0.0.1:" + port);
            // GetGame stays 0 until the server's info is in, so connecting earlier would find no
            // known game.
            WaitFor(() => CServerManager.FindFavIndex(0).GetGame() != 0);
            Select(browser.GetFavList(), 0);
            return browser;
        }

        [Fact]
        public void Connect_ShowsTheServer_AndOkStartsGta3WithThePassword()
        {
            int port = FreePort();
            StartServer(port, "--name", "Portland Party", "--mode", "Freeroam", "--map", "Portland", "--max", "12",
                "--game", "1", "--password", "pw");
            Form1 browser = OpenWithServer(port);
            string shown = null;

            Dialogs(() => Click(browser, "toolStripConnect"), dialog =>
            {
                Assert.IsType<frmStartGame>(dialog);
                shown = Control<Label>(dialog, "lblInfo").Text;
                Assert.True(Control<TextBox>(dialog, "txtPassword").Enabled);
                Control<TextBox>(dialog, "txtPassword").Text = "pw";
                Control<Button>(dialog, "btnOK").PerformClick();
            });

            // The ping comes from a live reply, so the expected text uses CServerInfo.sPing rather
            // than a fixed number.
            Assert.True(int.Parse(CServerInfo.sPing) < 9999);
            Assert.Equal("Server: Portland Party\nAddress: 127.0.0.1:" + port + "\nPlayers: 0/12\nPing: " +
                CServerInfo.sPing + "\nMode: Freeroam\nMap: Portland", shown);
            // The game is started as a separate process, so the test waits for its log line before
            // comparing.
            WaitFor(() => StubLogLines().Length > 0);
            Assert.Equal(new[] { "gta3.exe -hook -ip 127.0.0.1 -port " + port + " -nick Tommy -pass pw" }, StubLogLines());
        }

        [Fact]
        public void Connect_CancelStartsNothing_AndTheFirstViceCityStartAsksForItsFolder_WithoutPasswordWhenUnlocked()
        {
            int port = FreePort();
            StartServer(port, "--game", "2");
            Form1 browser = OpenWithServer(port);

            Dialogs(() => Click(browser, "connectToolStripMenuItem"),
                dialog => Control<Button>(dialog, "btnCancel").PerformClick());
            // Cancel gives no line to wait for, so a short sleep gives a wrongly started process
            // time to write one.
            Thread.Sleep(300);
            Assert.Empty(StubLogLines());

            // Accepting the folder browser returns this preset path, which is the folder that
            // holds the second game's stub.
            Control<FolderBrowserDialog>(browser, "folderBrowserDialog1").SelectedPath = Stubs;
            // The connect dialog is answered first and the folder browser second.
            Dialogs(() => Click(browser, "toolStripConnect"), dialog =>
            {
                Assert.False(Control<TextBox>(dialog, "txtPassword").Enabled);
                Control<Button>(dialog, "btnOK").PerformClick();
            }, folderBrowser =>
            {
                // The prompt text may sit in a private field or in a child control, so both are
                // searched.
                Assert.Contains("GTA:VC", MessageText(folderBrowser) + string.Join(" ", folderBrowser.Controls.Cast<Control>().Select(c => c.Text)));
                folderBrowser.AcceptButton.PerformClick();
            });
            WaitFor(() => StubLogLines().Length > 0);
            Assert.Equal(new[] { "gta-vc.exe -hook -ip 127.0.0.1 -port " + port + " -nick Tommy" }, StubLogLines());
            // The chosen folder joined with the executable name is saved for later starts.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Unleashed Games"))
                Assert.Equal(Path.Combine(Stubs, "gta-vc.exe"), key.GetValue("gtavc_exe"));
        }

        [Fact]
        public void Connect_StartsNothingForAServerOfNoKnownGame_NorOnADoubleClickWithNoRowSelected()
        {
            Form1 browser = OpenBrowser();
            ListView favs = browser.GetFavList();
            AddServer(browser, "127.0.0.1:" + FreePort());    // nothing answers there: its game stays unknown
            Select(favs, 0);

            // OK is pressed on a server whose game is unknown. The log is checked at the end to
            // show nothing started.
            Dialogs(() => Click(browser, "toolStripConnect"), dialog => Control<Button>(dialog, "btnOK").PerformClick());

            // Deselecting the row makes the double-click happen with no row selected.
            favs.Items[0].Selected = false;
            Pump();
            Form shown = null;
            using (System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // Any modal form that opens is recorded and closed, so the test ends instead of
                // hanging.
                close.Tick += delegate { shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal); shown?.Close(); };
                close.Start();
                // OnDoubleClick is protected, so it is called through reflection to raise
                // DoubleClick without mouse input.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(favs, new object[] { EventArgs.Empty });
            }
            Assert.Null(shown);
            Assert.Empty(StubLogLines());
        }

        [Fact]
        public void HelpItems_OpenTheirPagesInTheWebBrowser()
        {
            Form1 browser = OpenBrowser();

            Click(browser, "helpTopicsToolStripMenuItem");
            // Waiting for the first line before the second click keeps the log order fixed.
            WaitFor(() => StubLogLines().Length == 1);
            Click(browser, "vCMPWebsiteToolStripMenuItem");
            WaitFor(() => StubLogLines().Length == 2);

            Assert.Equal(new[] { "xdg-open http://www.liberty-unleashed.co.uk/help/", "xdg-open http://www.liberty-unleashed.co.uk/" },
                StubLogLines());
        }
    }
}
