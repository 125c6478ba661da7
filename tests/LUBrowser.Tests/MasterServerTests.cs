/*
 * Tests for the master server update. The two list files are served with Python's HTTP server, the
 * MasterServer registry value is pointed at it, and the rows and counts on the Internet and
 * Official tabs are checked, along with the error message.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LUBrowser.Tests
{
    public class MasterServerTests : BrowserTest
    {
        // the stand-in master server, pointed at by the registry value MasterServer, with its two lists
        void StartMaster(string internetList, string officialList)
        {
            // The folder sits inside Home, so it is deleted with the test.
            string folder = Path.Combine(Home, "master");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "internet.txt"), internetList);
            File.WriteAllText(Path.Combine(folder, "official.txt"), officialList);
            int port = FreePort();
            StartMasterServer(port, folder);
            // The trailing slash is needed because the list file name is appended directly.
            SetRegistry("MasterServer", "http://127.0.0.1:" + port + "/");
        }

        [Fact]
        public void MasterServerUpdate_FillsTheInternetTab_AndQueriesEachServer()
        {
            int alpha = FreePort();
            StartServer(alpha, "--name", "Alpha");
            int beta = FreePort();
            StartServer(beta, "--name", "Beta");
            StartMaster("127.0.0.1:" + alpha + "\n127.0.0.1:" + beta + "\n", "");
            Form1 browser = OpenBrowser();
            ToolStripButton update = Control<ToolStripButton>(browser, "toolStripMSU");
            // Update is disabled on the Favourites tab. Index 1 is the Internet tab.
            Assert.False(update.Enabled);

            Control<TabControl>(browser, "tabControl1").SelectedIndex = 1;
            Assert.True(update.Enabled);
            Assert.True(Control<ToolStripMenuItem>(browser, "masterServerUpdateToolStripMenuItem").Enabled);
            Click(browser, "toolStripMSU");

            ListView internet = Control<ListView>(browser, "listViewInternet");
            // The rows exist right after the click because the list is downloaded synchronously.
            // The names only arrive later from the queries.
            Assert.Equal(2, internet.Items.Count);
            Assert.Equal(2u, CServerManager.CountInternet());
            WaitFor(() => internet.Items[0].SubItems[1].Text == "Alpha" && internet.Items[1].SubItems[1].Text == "Beta");

            Control<TabControl>(browser, "tabControl1").SelectedIndex = 0;
            Assert.False(update.Enabled);
        }

        [Fact]
        public void MasterServerUpdate_FillsTheOfficialTab()
        {
            int official = FreePort();
            StartServer(official, "--name", "Official", "--max", "50");
            // CRLF line endings are accepted because the '\r' is trimmed.
            StartMaster("", "127.0.0.1:" + official + "\r\n");
            Form1 browser = OpenBrowser();
            Control<TabControl>(browser, "tabControl1").SelectedIndex = 2;

            Click(browser, "masterServerUpdateToolStripMenuItem");

            ListView list = Control<ListView>(browser, "listViewOfficial");
            Assert.Single(list.Items);
            // Official servers do not count toward the Internet total.
            Assert.Equal(0u, CServerManager.CountInternet());
            WaitFor(() => list.Items[0].SubItems[1].Text == "Official" && list.Items[0].SubItems[2].Text == "0/50");
        }

        [Fact]
        public void MasterServerUpdate_WithTheMasterServerDownOrABadLine_GivesAMessage()
        {
            // Nothing listens on a fresh free port, so the download fails.
            SetRegistry("MasterServer", "http://127.0.0.1:" + FreePort() + "/");
            Form1 browser = OpenBrowser();
            Control<TabControl>(browser, "tabControl1").SelectedIndex = 1;
            string message = null;

            Dialogs(() => Click(browser, "toolStripMSU"), messageBox =>
            {
                message = MessageText(messageBox);
                messageBox.Close();
            });

            // The message names the full address, which ends in the file name.
            Assert.Contains("internet.txt", message);
            Assert.Empty(Control<ListView>(browser, "listViewInternet").Items);

            // The first line adds a row. The second has no colon and throws, giving one message
            // and one row.
            StartMaster("127.0.0.1:2301\nnot a server\n", "");
            Dialogs(() => Click(browser, "toolStripMSU"), messageBox => messageBox.Close());
            Assert.Single(Control<ListView>(browser, "listViewInternet").Items);
            Assert.False(browser.IsDisposed);
        }
    }
}
