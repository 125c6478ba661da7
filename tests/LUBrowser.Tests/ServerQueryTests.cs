/*
 * Tests for server queries made directly on CServers: Query fills in info and ping, QueryPlayers
 * fills in the player list, and the Favourites tab shows both. Some cases answer from a UdpClient
 * of the test's own with hand-built datagrams, so the timing and content of the replies are under
 * the test's control.
 */
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LUBrowser.Tests
{
    public class ServerQueryTests : BrowserTest
    {
        CServers NewFav(int port)
        {
            // The server is registered in CServerManager but gets no list row.
            CServers fav = CServerManager.NewFav();
            fav.SetIP("127.0.0.1");
            fav.SetServerPort((ushort)port);
            return fav;
        }

        // a server of the test's own on 127.0.0.1: it takes the browser's request, then sends the replies
        static void Answer(UdpClient server, int delay, params byte[][] replies)
        {
            IPEndPoint from = null;
            // If no request arrives within 2 s, Receive throws and the test fails.
            server.Client.ReceiveTimeout = 2000;
            // from receives the browser's address, so the replies go back to the socket that
            // asked.
            server.Receive(ref from);
            Thread.Sleep(delay);
            foreach (byte[] reply in replies)
                server.Send(reply, reply.Length, from);
        }

        [Fact]
        public void Query_FillsTheServerFromItsInfoAndPingReplies()
        {
            int port = FreePort();
            // The name is 140 characters long: 20 plus 120.
            string name = "Liberty City Stunts " + new string('x', 120);    // a length of two bytes
            StartServer(port, "--name", name, "--mode", "Stunt", "--map", "Portland",
                "--max", "24", "--game", "2", "--password", "pw", "--player", "Tommy:5");
            OpenBrowser();
            CServers fav = NewFav(port);

            fav.Query();

            // The name and the ping come from separate replies, and either may arrive first.
            WaitFor(() => fav.GetName() == name && fav.GetPing() < 9999);
            Assert.True(fav.GetHasData());
            Assert.Equal("Stunt", fav.GetMode());
            Assert.Equal("Portland", fav.GetMap());
            Assert.Equal(1, fav.GetPlayers());
            Assert.Equal(24, fav.GetMaxPlayers());
            Assert.Equal(2, fav.GetGame());
            Assert.True(fav.GetLocked());

            // a ping answered in a later second is the whole time it took
            using (UdpClient late = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // The socket is bound before Ping, so the request waits in its queue until Answer
                // reads it.
                CServers slow = NewFav(((IPEndPoint)late.Client.LocalEndPoint).Port);
                slow.Ping();
                Answer(late, 1500, new byte[] { 0, Module1.UGP_MSG_PING });
                WaitFor(() => slow.GetHasData());
                // The reply was delayed by 1500 ms. The upper bound of 2500 allows for scheduling
                // delay.
                Assert.InRange(slow.GetPing(), 1500, 2500);
            }
        }

        [Fact]
        public void QueryPlayers_FillsEachPlayersNameAndScore_AndReplacesTheOldOnes()
        {
            int port = FreePort();
            Process server = StartServer(port, "--player", "Tommy:12", "--player", "Claude:-3");
            OpenBrowser();
            CServers fav = NewFav(port);
            // The count is set to match the two players started.
            fav.SetPlayers(2);

            fav.QueryPlayers();

            // Claude is the second player, so once Claude is in, both are.
            WaitFor(() => fav.GetPlayerName(1) == "Claude");
            Assert.Equal("Tommy", fav.GetPlayerName(0));
            Assert.Equal(12, fav.GetPlayerScore(0));
            Assert.Equal(-3, fav.GetPlayerScore(1));

            Stop(server);
            // A restart on the same port with one player shows the old second entry is cleared,
            // not kept.
            StartServer(port, "--player", "Luis:4");
            fav.QueryPlayers();
            WaitFor(() => fav.GetPlayerName(0) == "Luis");
            Assert.Null(fav.GetPlayer(1));

            // a list that ends before its count of players is not read; the ping after it is
            using (UdpClient bad = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                CServers other = NewFav(((IPEndPoint)bad.Client.LocalEndPoint).Port);
                other.QueryPlayers();
                Answer(bad, 0, new byte[] { 0, Module1.UGP_MSG_PLAYERS, 3, 2, (byte)'A', 0, 1, 0, 0, 0 },
                    new byte[] { 0, Module1.UGP_MSG_PING });
                // The ping is sent after the short list, so once data is in, that list has been
                // handled.
                WaitFor(() => other.GetHasData());
                Assert.Null(other.GetPlayer(0));
            }
        }

        [Fact]
        public void FavouritesShowEachServer_TheSelectedOnesInfoAndPlayers_AndTheTotals()
        {
            int alphaPort = FreePort();
            StartServer(alphaPort, "--name", "Alpha", "--mode", "Deathmatch", "--map", "Portland", "--max", "16",
                "--player", "Tommy:3", "--player", "Luis:7");
            int betaPort = FreePort();
            Process beta = StartServer(betaPort, "--name", "Beta", "--mode", "Race", "--map", "Staunton", "--max", "8",
                "--password", "pw", "--player", "Claude:-1");
            Form1 browser = OpenBrowser();
            ListView favs = browser.GetFavList();
            AddServer(browser, "127.0.0.1:" + alphaPort);
            AddServer(browser, "127.0.0.1:" + betaPort);

            // This wait has a shorter 2500 ms limit.
            WaitFor(() => favs.Items[0].SubItems[1].Text == "Alpha" && favs.Items[1].SubItems[1].Text == "Beta", 2500);
            string[] alpha = favs.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            // Columns 2, 4 and 5 are players, mode and map. Column 3, the ping, varies and is only
            // bounded.
            Assert.Equal(new[] { "2/16", "Deathmatch", "Portland" }, new[] { alpha[2], alpha[4], alpha[5] });
            Assert.True(int.Parse(alpha[3]) < 9999);
            Assert.Equal("1/8", favs.Items[1].SubItems[2].Text);
            Assert.Equal(1, favs.Items[0].StateImageIndex);    // Unlocked.jpg
            Assert.Equal(0, favs.Items[1].StateImageIndex);    // Locked.jpg
            // 3 players is 2 plus 1, and 24 slots is 16 plus 8.
            Assert.Equal("Servers: 3 players, playing on 2 servers. (24 player slots available)",
                Control<ToolStripStatusLabel>(browser, "statusBarText1").Text);

            // Selecting the row fills the player list and the info labels.
            Select(favs, 1);
            ListView players = Control<ListView>(browser, "listViewFavsPlayers");
            WaitFor(() => players.Items.Count == 1);
            Assert.Equal(new[] { "Claude", "-1" }, players.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            Assert.Equal("127.0.0.1:" + betaPort, Control<Label>(browser, "lblFavHost").Text);
            Assert.Equal("1/8", Control<Label>(browser, "lblFavPlayers").Text);
            Assert.Equal("Race", Control<Label>(browser, "lblFavMode").Text);
            Assert.Equal("Staunton", Control<Label>(browser, "lblFavMap").Text);

            // a server that stopped answering: Refresh raises nothing, and the other stays as it was
            Stop(beta);
            Click(browser, "toolStripRefreshServer");
            // The sleep and pump let any reply or exception be handled. An exception would fail
            // the test because of ThrowException mode.
            Thread.Sleep(300);
            Pump();
            Assert.Equal("Alpha", favs.Items[0].SubItems[1].Text);
            Assert.Equal("2/16", favs.Items[0].SubItems[2].Text);
        }
    }
}
