/*
 * Tests for adding, validating, deleting and saving favourites through the real dialogs and menu
 * items. Persistence is checked by closing the window and calling CServerManager.RemoveAll, so
 * only what was saved can come back.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace LUBrowser.Tests
{
    public class FavouritesTests : BrowserTest
    {
        [Fact]
        public void AddServer_AddsARowAndKeepsTheHostsIPv4Address()
        {
            Form1 browser = OpenBrowser();
            ListView favs = browser.GetFavList();

            AddServer(browser, "127.0.0.1:2301");
            // localhost is kept as its IPv4 address, and the row shows that address rather than
            // the host name.
            AddServer(browser, "localhost:40000");

            Assert.Equal(2, favs.Items.Count);
            Assert.Equal("(Retrieving info...) 127.0.0.1:40000", favs.Items[1].SubItems[1].Text);
            CServers fav = CServerManager.FindFavIndex(1);
            Assert.Equal("127.0.0.1", fav.GetIP());
            Assert.Equal(40000, fav.GetServerPort());
            Assert.Equal(ServerType.TYPE_FAV, fav.GetServerType());
        }

        [Fact]
        public void AddServer_RefusesAMissingOrBadPort_AndTheDialogStaysOpen()
        {
            Form1 browser = OpenBrowser();

            // The inputs are an empty port, a non-number, a port one above the ushort range, and
            // no colon at all.
            foreach (string bad in new[] { "127.0.0.1:", "127.0.0.1:abc", "127.0.0.1:65536", "127.0.0.1" })
            {
                string message = null;
                bool stillOpen = false;
                Dialogs(() => Click(browser, "toolStripAddServer"), dialog =>
                {
                    Control<TextBox>(dialog, "textBox1").Text = bad;
                    Control<Button>(dialog, "btnOK").PerformClick();
                    // Visibility is read before Cancel, so it shows that a bad OK leaves the
                    // dialog open.
                    stillOpen = dialog.Visible;
                    // Cancel closes the dialog, which lets Dialogs' open action return.
                    Control<Button>(dialog, "btnCancel").PerformClick();
                }, messageBox =>
                {
                    message = MessageText(messageBox);
                    messageBox.Close();
                });

                Assert.Contains("HOST:PORT", message);
                Assert.True(stillOpen, bad);
            }
            Assert.Empty(browser.GetFavList().Items);
            // CountFavs returns an unsigned value, hence 0u.
            Assert.Equal(0u, CServerManager.CountFavs());
        }

        [Fact]
        public void DeleteServer_RemovesTheSelectedFavourite_AndDeletingTheLastIsSaved()
        {
            Form1 browser = OpenBrowser();
            AddServer(browser, "127.0.0.1:2301");
            AddServer(browser, "127.0.0.1:2302");
            // Closing saves the list. RemoveAll empties memory, so the reopened window shows only
            // saved data.
            browser.Close();
            CServerManager.RemoveAll();
            browser = OpenBrowser();
            ListView favs = browser.GetFavList();

            Select(favs, 0);
            Click(browser, "toolStripDeleteServer");

            Assert.Single(favs.Items);
            Assert.Equal(1u, CServerManager.CountFavs());
            // Deleting row 0 moves the 2302 server to index 0.
            Assert.Equal(2302, CServerManager.FindFavIndex(0).GetServerPort());

            Select(favs, 0);
            Click(browser, "deleteServerToolStripMenuItem");
            Assert.Empty(favs.Items);
            browser.Close();

            // The last delete was saved on close, so the next start shows no rows rather than the
            // earlier two.
            CServerManager.RemoveAll();
            Assert.Empty(OpenBrowser().GetFavList().Items);
        }

        [Fact]
        public void ClosingSavesTheFavouritesAndPlayerName_AndTheNextStartShowsThem()
        {
            Form1 browser = OpenBrowser();
            AddServer(browser, "127.0.0.1:40000");
            Control<ToolStripTextBox>(browser, "toolStriptxtName").Text = "Tommy";
            browser.Close();

            CServerManager.RemoveAll();
            Form1 next = OpenBrowser();

            Assert.Equal("Tommy", Control<ToolStripTextBox>(next, "toolStriptxtName").Text);
            Assert.Single(next.GetFavList().Items);
            CServers fav = CServerManager.FindFavIndex(0);
            Assert.Equal("127.0.0.1", fav.GetIP());
            Assert.Equal(40000, fav.GetServerPort());
            // Nothing answers on port 40000, so the saved name is still the placeholder.
            Assert.Equal("(Retrieving info...) 127.0.0.1:40000", fav.GetName());
        }
    }
}
