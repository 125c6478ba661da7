/*
 * Checks the main window's title, tabs, menus, toolbar, the status text with no servers, the
 * status bar toggle, File > Exit, and the About box.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LUBrowser.Tests
{
    public class MainWindowTests : BrowserTest
    {
        [Fact]
        public void MainWindowOpensWithItsTabsToolbarAndMenus_AndExitCloses()
        {
            Form1 browser = OpenBrowser();

            Assert.Equal("Liberty Unleashed 0.1 Server Browser", browser.Text);
            Assert.Equal(new[] { "Favourites", "Internet", "Official" },
                Control<TabControl>(browser, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(new[] { "File", "View", "Servers", "Tools", "Help" },
                Control<MenuStrip>(browser, "menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
            Assert.True(Control<ToolStripButton>(browser, "toolStripAddServer").Enabled);
            // With no servers, all three counts are zero.
            Assert.Equal("Servers: 0 players, playing on 0 servers. (0 player slots available)",
                Control<ToolStripStatusLabel>(browser, "statusBarText1").Text);

            // View > Status Bar hides and shows the status bar
            StatusStrip statusBar = Control<StatusStrip>(browser, "statusStrip1");
            Click(browser, "menuStatusBar");
            Assert.False(statusBar.Visible);
            Click(browser, "menuStatusBar");
            Assert.True(statusBar.Visible);

            // File > Exit closes the window and stops the receive thread
            Click(browser, "exitToolStripMenuItem");
            // Pumping lets the queued close messages run before the test checks disposal.
            Pump();
            Assert.True(browser.IsDisposed);
            // The receive thread's flag is static, so it can be read directly.
            Assert.False(Module1.m_bThreadRunning);
        }

        [Fact]
        public void HelpAbout_ShowsTheWindowTitleInAnAboutBox_AndOkClosesIt()
        {
            Form1 browser = OpenBrowser();
            Form shown = null;

            Dialogs(() => Click(browser, "aboutToolStripMenuItem"), messageBox =>
            {
                shown = messageBox;
                // The box's owner is the browser, so it opens over that window.
                Assert.Same(browser, messageBox.Owner);
                Assert.Equal("About", messageBox.Text);
                Assert.Contains("Liberty Unleashed 0.1 Server Browser", MessageText(messageBox));
                // The box's AcceptButton is its OK button.
                messageBox.AcceptButton.PerformClick();
            });

            // The box is hidden but the main window stays open.
            Assert.False(shown.Visible);
            Assert.False(browser.IsDisposed);
        }
    }
}
