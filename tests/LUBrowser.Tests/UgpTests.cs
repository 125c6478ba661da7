/*
 * Unit tests for the UGP send and receive helpers in Module1, run against raw stack or pinned
 * buffers through ugp_parse_info cursors. The string and unsigned-int writers are checked byte by
 * byte, and each result is read back with the matching readers. Error replies are sent over a real
 * loopback UDP socket. Incoming packets are routed to a favourite server only when both its
 * address and its port match.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace LUBrowser.Tests
{
    public unsafe class UgpTests : BrowserTest
    {
        /// <summary>
        /// Start and cursor both point at buf, and the end pointer bounds every SndBufAdd write, so
        /// size can be smaller than the stack allocation and the bytes past it act as guards.
        /// </summary>
        static ugp_parse_info SendBuffer(byte* buf, int size)
        {
            return new ugp_parse_info { pSndBufSOH = buf, pSndBufCur = buf, pSndBufEnd = buf + size };
        }

        [Fact]
        public void SndBufAdd_String_IsReadBackByGetString_AndOneThatDoesNotFitFillsTheBuffer()
        {
            byte* buf = stackalloc byte[130];
            sbyte* read = stackalloc sbyte[64];
            ugp_parse_info pi = SendBuffer(buf, 12);
            byte[] text = Encoding.ASCII.GetBytes("Portland\0");

            fixed (byte* p = text)
                Module1.UGP_SndBufAdd_String(&pi, p);

            Assert.Equal(10, pi.pSndBufCur - buf);    // length with its NUL, the bytes, the NUL
            Assert.Equal(9, buf[0]);
            byte* cur = buf;
            // GetString reads only up to szRecvEnd, so it is set to the end of what was written.
            Module1.szRecvEnd = pi.pSndBufCur;
            Module1.UGP_GetString(&cur, read);
            Assert.Equal("Portland", new string(read));
            Assert.True(cur == pi.pSndBufCur);

            // After the first string, 10 of the 12 bytes are used and only 2 remain for the
            // 10-byte encoding. The cursor is expected to stop at the end rather than write part
            // of the string.
            fixed (byte* p = text)
                Module1.UGP_SndBufAdd_String(&pi, p);
            Assert.True(pi.pSndBufCur == pi.pSndBufEnd);

            // 127 characters and their NUL take a two-byte length: with room for a one-byte one, nothing goes past the end
            pi = SendBuffer(buf, 129);
            // Sentinel for the first byte past the 129-byte limit. The 128 bytes plus a two-byte
            // length need 130, one more than fits.
            buf[129] = 0xEE;
            fixed (byte* p = Encoding.ASCII.GetBytes(new string('x', 127) + "\0"))
                Module1.UGP_SndBufAdd_String(&pi, p);
            Assert.True(pi.pSndBufCur == pi.pSndBufEnd);
            Assert.Equal(0xEE, buf[129]);
        }

        [Fact]
        public void SndBufAdd_UInt_Writes7BitsAByte_AsGetVarBitArrayReadsThem()
        {
            byte* buf = stackalloc byte[8];
            ugp_parse_info pi = SendBuffer(buf, 8);

            // 300 is 0x12C. Its low 7 bits, 0x2C, get the continuation bit to make 0xAC, and 300
            // >> 7 = 2 follows as 0x02. The value 5 fits in a single byte.
            Module1.UGP_SndBufAdd_UInt(&pi, 300);
            Module1.UGP_SndBufAdd_UInt(&pi, 5);

            Assert.Equal(new byte[] { 0xAC, 0x02, 0x05 }, new[] { buf[0], buf[1], buf[2] });
            Assert.Equal(3, pi.pSndBufCur - buf);
            // Starting with all bits set shows that GetVarBitArray overwrites the whole value, not
            // just its low bits.
            uint first = 0xFFFFFFFF;
            byte* cur = buf;
            Module1.UGP_GetVarBitArray(&cur, &first, 4);
            Assert.Equal(0x02ACu, first);
            Assert.Equal(5u, Module1.UGP_GetUChar(&cur));
        }

        [Fact]
        public void ReplyError_IsSentImmediately_WithTheErrorIdAndTheImmediateFlagInItsHeader()
        {
            OpenBrowser();
            using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                byte* buf = stackalloc byte[16];
                ugp_parse_info pi = SendBuffer(buf + 8, 8);
                sockaddr_in addr = new sockaddr_in();
                addr.sin_family = 2;
                addr.sin_port = Module1.htons((ushort)((IPEndPoint)peer.Client.LocalEndPoint).Port);
                addr.sin_addr.S_addr = 0x0100007F;    // 127.0.0.1
                pi.lpSockAddr = &addr;
                pi.iSockAddrLen = sizeof(sockaddr_in);
                pi.lpUser = Module1.m_pSendSocket;
                Module1.UGP_SndBufAdd_UChar(&pi, 42);

                // The expected datagram holds no byte 42, so the reply error replaces what had
                // been queued.
                Assert.Equal(255u, Module1.UGP_ReplyError(&pi, 7));
                Module1.UGP_SendImmediate(&pi);

                IPEndPoint from = null;
                // A 2-second timeout makes a missing datagram fail the test instead of blocking
                // it.
                peer.Client.ReceiveTimeout = 2000;
                Assert.Equal(new byte[] { 1, 255, 7 }, peer.Receive(ref from));
            }
        }

        [Fact]
        public void Receive_HandsUnknownMessagesToReceiveIgnore_AndIgnoresUnknownSenders()
        {
            CServers fav = CServerManager.NewFav();
            fav.SetIP("127.0.0.1");
            fav.SetServerPort(2301);
            sockaddr_in addr = new sockaddr_in();
            addr.sin_family = 2;
            addr.sin_port = Module1.htons(2301);
            addr.sin_addr.S_addr = 0x0100007F;
            ugp_parse_info pi = new ugp_parse_info { lpSockAddr = &addr };
            byte[] info = { 0, Module1.UGP_MSG_INFO, 2, (byte)'A', 0, 1, 0, 1, 0, 3, 8, 1, 0 };

            // Message type 9 gets 255, the same result as the ignored path, and the favourite
            // stays untouched.
            fixed (byte* p = new byte[] { 0, 9, 2, (byte)'A', 0 })
                Assert.Equal(255u, Module1.UGP_Receive(&pi, p));
            Assert.False(fav.GetHasData());

            // Same address but port 2302 instead of the favourite's 2301, so the INFO packet is
            // dropped.
            addr.sin_port = Module1.htons(2302);
            fixed (byte* p = info)
            {
                Module1.szRecvEnd = p + info.Length;
                Module1.UGP_Receive(&pi, p);
            }
            Assert.False(fav.GetHasData());

            addr.sin_port = Module1.htons(2301);
            fixed (byte* p = info)
            {
                Module1.szRecvEnd = p + info.Length;
                // With the port matching again, the same packet returns 254 and fills in the
                // favourite's name and player counts.
                Assert.Equal(254u, Module1.UGP_Receive(&pi, p));
            }
            Assert.True(fav.GetHasData());
            Assert.Equal("A", fav.GetName());
            Assert.Equal(3, fav.GetPlayers());
            Assert.Equal(8, fav.GetMaxPlayers());
        }
    }
}
