// The native types that Module1's WinSock, shell and UltimaGP calls take

internal struct in_addr
{
    internal uint S_addr;
}

internal unsafe struct sockaddr
{
    internal ushort sa_family;
    internal fixed sbyte sa_data[14];
}

internal unsafe struct sockaddr_in
{
    internal short sin_family;
    /// <summary>
    /// The port is held in network byte order, as WinSock expects.
    /// </summary>
    internal ushort sin_port;
    internal in_addr sin_addr;
    /// <summary>
    /// Pads sockaddr_in to 16 bytes (2 + 2 + 4 + 8), the size of sockaddr, so either one can be
    /// passed where WinSock takes a sockaddr.
    /// </summary>
    internal fixed sbyte sin_zero[8];
}

internal unsafe struct WSAData
{
    internal ushort wVersion;
    internal ushort wHighVersion;
    internal ushort iMaxSockets;
    internal ushort iMaxUdpDg;
    internal sbyte* lpVendorInfo;
    internal fixed sbyte szDescription[257];
    internal fixed sbyte szSystemStatus[129];
}

internal struct HWND__
{
    internal int unused;
}

internal struct HINSTANCE__
{
    internal int unused;
}

// one datagram being built: the send buffer, where it goes and on which socket
internal unsafe struct ugp_parse_info
{
    internal byte* pSndBufCur;      // next byte to write
    internal byte* pSndBufEnd;      // end of the send buffer
    internal byte* pSndBufSOH;      // start of the data; the header goes in front of it
    internal void* lpSockAddr;      // sockaddr_in of the peer
    internal int iSockAddrLen;
    internal uint lpUser;           // the socket
    internal int iMsgID;            // message id the header carries (255 an error)
    internal byte ucFlags;          // header flags (1 sent immediately)
}

internal struct ugp_serverdata
{
}
