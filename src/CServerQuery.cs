partial class CServerQuery
{
    public CServerQuery()
    {
    }

    // a query asks for the server's info, and pings it
    public static void Query(string ip, ushort port)
    {
        Ping(ip, port);
        Send(ip, port, Module1.UGP_MSG_INFO);
    }

    public static void Ping(string ip, ushort port)
    {
        Send(ip, port, Module1.UGP_MSG_PING);
    }

    public static void Players(string ip, ushort port)
    {
        Send(ip, port, Module1.UGP_MSG_PLAYERS);
    }

    public static void QueryAndPlayers(string ip, ushort port)
    {
        Query(ip, port);
        Players(ip, port);
    }

    // a request is a header alone, sent to ip:port on the program's socket
    static unsafe void Send(string ip, ushort port, byte ucMsgID)
    {
        // 16 bytes in all. The message starts 8 bytes in, and Cur equal to SOH means no payload
        // follows the header.
        byte* szBuf = stackalloc byte[16];
        // inet_addr reads a NUL-terminated dotted IPv4 string and does not resolve host names.
        byte[] szIP = System.Text.Encoding.ASCII.GetBytes(ip + "\0");
        sockaddr_in addr = new sockaddr_in();
        ugp_parse_info pi = new ugp_parse_info();

        addr.sin_family = 2;    // AF_INET
        // htons gives network byte order, e.g. port 7777 (0x1E61) goes out as the bytes 1E 61.
        addr.sin_port = Module1.htons(port);
        fixed (byte* pIP = szIP)
            addr.sin_addr.S_addr = Module1.inet_addr((sbyte*)pIP);

        pi.pSndBufSOH = szBuf + 8;    // room for the header in front
        pi.pSndBufCur = pi.pSndBufSOH;
        pi.pSndBufEnd = szBuf + 16;
        pi.lpSockAddr = &addr;
        pi.iSockAddrLen = sizeof(sockaddr_in);
        pi.lpUser = Module1.m_pSendSocket;
        pi.iMsgID = ucMsgID;

        // szBuf and addr live on this stack frame, so they are valid only until Send returns.
        Module1.UGP_SendImmediate(&pi);
    }
}
