/*
 * Runs the browser's Windows Forms window and receives server replies in the background over UDP.
 * InitWinSock opens one non-blocking UDP socket and starts UGP_ReceiveThread, which polls it and
 * passes each datagram to UGP_Receive. UGP_Receive reads a flags byte and a message id, then hands
 * the rest to the ping, info or players handler. Each handler updates the matching entries in the
 * favourite, internet and official lists kept by CServerManager. The shared static szRecvEnd marks
 * where the current datagram ends, and the readers check their position against it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal unsafe partial class Module1
{
    /// <summary>
    /// Socket handle returned by socket(); it is 0 before InitWinSock runs and after StopThread.
    /// </summary>
    internal static uint m_pSocket = 0;
    internal static uint m_pSendSocket = 0;
    /// <summary>
    /// Loop condition of UGP_ReceiveThread; StopThread clears it, and the loop ends the next time
    /// it tests this flag.
    /// </summary>
    internal static bool m_bThreadRunning = true;
    internal static byte* szOldBuf = null;
    /// <summary>
    /// UGP_ReceiveThread sets this before each UGP_Receive call, so UGP_GetString and the length
    /// checks in the info and players readers apply to the current datagram.
    /// </summary>
    internal static byte* szRecvEnd = null;    // end of the datagram being read
    internal static uint g_uiCounter;
    internal static ugp_serverdata g_ServerData;
    internal static long g_llTime;

    // UltimaGP message ids; a reply carries the id of its request
    internal const byte UGP_MSG_INFO = 1;
    internal const byte UGP_MSG_PLAYERS = 2;
    internal const byte UGP_MSG_PING = 3;

    /// <summary>
    /// These C runtime functions are imported from MSVCR90.DLL, so that DLL must be loadable at run
    /// time.
    /// </summary>
    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int clock();

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int strcmp(sbyte* p0, sbyte* p1);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memmove(void* p0, void* p1, uint p2);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint strlen(sbyte* p0);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* malloc(uint p0);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void free(void* p0);

    [DllImport("SHELL32.dll", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern HINSTANCE__* ShellExecuteW(HWND__* p0, char* p1, char* p2, char* p3, char* p4, int p5);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int vsprintf_s(sbyte* p0, uint p1, sbyte* p2, ArgIterator p3);

    /// <summary>
    /// Winsock functions are bound by export ordinal, not by name, so each EntryPoint number must
    /// match the function declared under it.
    /// </summary>
    [DllImport("WS2_32.dll", EntryPoint="#10", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int ioctlsocket(uint p0, int p1, uint* p2);

    [DllImport("WS2_32.dll", EntryPoint="#12", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern sbyte* inet_ntoa(in_addr p0);

    [DllImport("WS2_32.dll", EntryPoint="#115", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int WSAStartup(ushort p0, WSAData* p1);

    [DllImport("WS2_32.dll", EntryPoint="#17", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int recvfrom(uint p0, sbyte* p1, int p2, int p3, sockaddr* p4, int* p5);

    [DllImport("WS2_32.dll", EntryPoint="#11", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint inet_addr(sbyte* p0);

    [DllImport("WS2_32.dll", EntryPoint="#9", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern ushort htons(ushort p0);

    [DllImport("WS2_32.dll", EntryPoint="#20", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int sendto(uint p0, sbyte* p1, int p2, int p3, sockaddr* p4, int p5);

    [DllImport("WS2_32.dll", EntryPoint="#23", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint socket(int p0, int p1, int p2);

    [DllImport("WS2_32.dll", EntryPoint="#3", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int closesocket(uint p0);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern long _time64(long* p0);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memset(void* p0, int p1, uint p2);

    [DllImport("MSVCR90.DLL", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void* memcpy(void* p0, void* p1, uint p2);

    [STAThread]
    internal static int main(string[] args)
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // Blocks until the form closes; Program.Main then returns this 0.
        System.Windows.Forms.Application.Run(new LUBrowser.Form1());
        return 0;
    }

    internal static void InitWinSock()
    {
        WSAData wsaData;
        uint uiNonBlocking = 1;

        // 0x0202 requests Winsock version 2.2.
        WSAStartup(0x0202, &wsaData);

        // one UDP socket sends the queries and receives their replies
        m_pSocket = socket(2, 2, 17);    // AF_INET, SOCK_DGRAM, IPPROTO_UDP
        m_pSendSocket = m_pSocket;
        // With non-blocking mode, recvfrom returns -1 at once when no datagram is waiting, and the
        // polling loop in UGP_ReceiveThread depends on that.
        ioctlsocket(m_pSocket, unchecked((int)0x8004667E), &uiNonBlocking);    // FIONBIO

        m_bThreadRunning = true;
        // As a background thread it does not keep the process alive after the form closes.
        System.Threading.Thread pThread = new System.Threading.Thread(UGP_ReceiveThread);
        pThread.IsBackground = true;
        pThread.Start();
    }

    internal static void UGP_ReceiveThread()
    {
        byte* szBuf = stackalloc byte[1024];
        sockaddr_in addr;
        int iAddrLen;
        int iRecvLen;
        ugp_parse_info pi = new ugp_parse_info();

        while (m_bThreadRunning)
        {
            // recvfrom both reads and writes the address length, so it is reset to the full size
            // before each call.
            iAddrLen = sizeof(sockaddr_in);
            // A result below 2 covers the -1 returned when nothing is waiting, as well as
            // datagrams too short to hold the flags and message id bytes.
            if ((iRecvLen = recvfrom(m_pSocket, (sbyte*)szBuf, 1024, 0, (sockaddr*)&addr, &iAddrLen)) < 2)
            {
                // nothing waiting
                System.Threading.Thread.Sleep(10);
                continue;
            }

            // pi is reused for every datagram, and lpSockAddr points at this thread's local addr,
            // so the handlers may use it only during this UGP_Receive call.
            pi.lpSockAddr = &addr;
            pi.iSockAddrLen = iAddrLen;
            pi.lpUser = m_pSocket;
            // This must be set before parsing; otherwise the end checks would measure against the
            // previous datagram.
            szRecvEnd = szBuf + iRecvLen;
            UGP_Receive(&pi, szBuf);
        }
    }

    internal static void StopThread()
    {
        m_bThreadRunning = false;
        // The flag is cleared before the socket is closed, so the loop stops rather than keep
        // polling a closed handle.
        closesocket(m_pSocket);
        m_pSocket = 0;
    }

    internal static int UGP_IsBanned(void* SockAddr, int SockAddrLen)
    {
        return 0;
    }

    internal static void UGP_UpdateServerData(ugp_serverdata* pSD)
    {
        return;
    }

    /// <summary>
    /// lpUser carries the socket handle; UGP_ReceiveThread fills it with m_pSocket.
    /// </summary>
    internal static void UGP_SendTo(sbyte* pBuf, uint BufLen, void* pSockAddr, int sockaddrlen, uint lpUser)
    {
        sendto(lpUser, pBuf, (int) BufLen, 0, (sockaddr*) pSockAddr, sockaddrlen);
    }

    /// <summary>
    /// A ping reply carries no payload. The round trip is the time since the server's recorded
    /// query time, in milliseconds.
    /// </summary>
    internal static uint UGP_ReceivePing(ugp_parse_info* pPI, byte* szBuf)
    {
        sockaddr_in* pAddr = (sockaddr_in*)(*pPI).lpSockAddr;
        // htons swaps the two bytes of the port from network order, the same swap that turns host
        // order into network order.
        ushort usPort = htons(pAddr->sin_port);

        // The three lists are searched separately, so a server that appears in more than one list
        // is updated in each.
        LUBrowser.CServers favServer = LUBrowser.CServerManager.FindFav(new string(inet_ntoa(pAddr->sin_addr)), usPort);
        LUBrowser.CServers internetServer = LUBrowser.CServerManager.FindInternet(new string(inet_ntoa(pAddr->sin_addr)), usPort);
        LUBrowser.CServers officialServer = LUBrowser.CServerManager.FindOfficial(new string(inet_ntoa(pAddr->sin_addr)), usPort);

        if (favServer != null)
        {
            DateTime now = DateTime.UtcNow;
            // GetQueryTime must use the same unit, UtcNow ticks divided by TicksPerMillisecond.
            // Example: query at 1000 and reply at 1045 gives 45. A gap of 10000 or more is capped
            // at 10000. A negative gap such as -5 wraps to 65531 in the ushort. In both cases the
            // value is over 9999, so the previous ping is kept.
            ushort usPing = (ushort)Math.Min(now.Ticks / TimeSpan.TicksPerMillisecond - favServer.GetQueryTime(), 10000);
            if (usPing > 9999)
                usPing = favServer.GetPing();
            favServer.SetPing(usPing);
            favServer.SetHasData(true);
        }

        if (internetServer != null)
        {
            DateTime now = DateTime.UtcNow;
            ushort usPing = (ushort)Math.Min(now.Ticks / TimeSpan.TicksPerMillisecond - internetServer.GetQueryTime(), 10000);
            if (usPing > 9999)
                usPing = internetServer.GetPing();
            internetServer.SetPing(usPing);
            internetServer.SetHasData(true);
        }

        if (officialServer != null)
        {
            DateTime now = DateTime.UtcNow;
            ushort usPing = (ushort)Math.Min(now.Ticks / TimeSpan.TicksPerMillisecond - officialServer.GetQueryTime(), 10000);
            if (usPing > 9999)
                usPing = officialServer.GetPing();
            officialServer.SetPing(usPing);
            officialServer.SetHasData(true);
        }

        // Each of the three handlers returns 254 after a reply is read; UGP_ReceiveIgnore returns
        // 255.
        return 254;
    }

    // hands a datagram to the handler of its message id
    internal static uint UGP_Receive(ugp_parse_info* pPI, byte* szBuf)
    {
        (*pPI).ucFlags = (byte)UGP_GetUChar(&szBuf);
        (*pPI).iMsgID = (int)UGP_GetUChar(&szBuf);

        // Any id other than these three goes to UGP_ReceiveIgnore.
        switch ((*pPI).iMsgID)
        {
            case UGP_MSG_PING:
                return UGP_ReceivePing(pPI, szBuf);
            case UGP_MSG_INFO:
                return UGP_ReceiveInfo(pPI, szBuf);
            case UGP_MSG_PLAYERS:
                return UGP_ReceivePlayers(pPI, szBuf);
        }
        return UGP_ReceiveIgnore(pPI, szBuf);
    }

    // the server in each list that the datagram came from, or null
    internal static LUBrowser.CServers[] UGP_FindSender(ugp_parse_info* pPI)
    {
        sockaddr_in* pAddr = (sockaddr_in*)(*pPI).lpSockAddr;
        string szIP = new string(inet_ntoa(pAddr->sin_addr));
        ushort usPort = htons(pAddr->sin_port);

        // The array always has three entries in the order favourite, internet, official, and any
        // of them may be null.
        LUBrowser.CServers[] pServers = { LUBrowser.CServerManager.FindFav(szIP, usPort),
                                          LUBrowser.CServerManager.FindInternet(szIP, usPort),
                                          LUBrowser.CServerManager.FindOfficial(szIP, usPort) };
        return pServers;
    }

    internal static uint UGP_ReceiveInfo(ugp_parse_info* pPI, byte* szBuf)
    {
        sbyte* szName = stackalloc sbyte[1024];    // as long as a datagram
        sbyte* szMode = stackalloc sbyte[1024];
        sbyte* szMap = stackalloc sbyte[1024];

        // new string(sbyte*) stops at the first zero byte, so each field needs the sender's length
        // to include the terminator, as UGP_SndBufAdd_String counts it. If a field runs past the
        // end, UGP_GetString stores an empty string and moves szBuf to szRecvEnd.
        UGP_GetString(&szBuf, szName);
        UGP_GetString(&szBuf, szMode);
        UGP_GetString(&szBuf, szMap);
        // info that ends before its last field is not read
        if (szBuf + 4 > szRecvEnd)
            return UGP_ReceiveIgnore(pPI, szBuf);
        byte ucPlayers = (byte)UGP_GetUChar(&szBuf);
        byte ucMaxPlayers = (byte)UGP_GetUChar(&szBuf);
        byte ucGame = (byte)UGP_GetUChar(&szBuf);    // 1 GTA3, 2 GTA:VC
        bool bLocked = UGP_GetUChar(&szBuf) != 0;

        // Every list entry for the sender receives the same values.
        foreach (LUBrowser.CServers pServer in UGP_FindSender(pPI))
        {
            if (pServer == null)
                continue;

            pServer.SetName(new string(szName));
            pServer.SetMode(new string(szMode));
            pServer.SetMap(new string(szMap));
            pServer.SetPlayers(ucPlayers);
            pServer.SetMaxPlayers(ucMaxPlayers);
            pServer.SetGame(ucGame);
            pServer.SetLocked(bLocked);
            pServer.SetHasData(true);
        }

        return 254;
    }

    internal static uint UGP_ReceivePlayers(ugp_parse_info* pPI, byte* szBuf)
    {
        sbyte* szPlayer = stackalloc sbyte[1024];    // as long as a datagram
        // The count is one byte, so it ranges from 0 to 255 players.
        byte ucPlayers = (byte)UGP_GetUChar(&szBuf);
        string[] szNames = new string[ucPlayers];
        int[] iScores = new int[ucPlayers];

        // a name and a score for each player
        for (byte uc = 0; uc < ucPlayers; uc++)
        {
            UGP_GetString(&szBuf, szPlayer);
            // a list that ends before its last player is not read
            if (szBuf + 4 > szRecvEnd)
                return UGP_ReceiveIgnore(pPI, szBuf);
            szNames[uc] = new string(szPlayer);
            // The four-byte score is read in the machine's byte order, from a position that need
            // not be aligned.
            iScores[uc] = *(int*)szBuf;
            szBuf += 4;
        }

        // The whole list is parsed before any server is touched, so a truncated reply returns
        // above and leaves each server's existing players unchanged.
        foreach (LUBrowser.CServers pServer in UGP_FindSender(pPI))
        {
            if (pServer == null)
                continue;

            // Players are cleared and added again under indices 0 to n-1, so players missing from
            // the new reply do not remain.
            pServer.RemoveAllPlayers();
            for (byte uc = 0; uc < ucPlayers; uc++)
            {
                pServer.AddPlayer(uc);
                pServer.SetPlayerName(uc, szNames[uc]);
                pServer.SetPlayerScore(uc, iScores[uc]);
            }
        }

        return 254;
    }

    internal static long time(long* _Time)
    {
        return _time64(_Time);
    }

    /// <summary>
    /// ANDs size bytes of the source into the destination, one byte at a time; a size of 0 changes
    /// nothing. Example: 0xF0 &amp; 0x3C leaves 0x30.
    /// </summary>
    internal static void memand(void* pDest, void* pSource, int size)
    {
        byte* pDestByte = (byte*)pDest;
        byte* pSourceByte = (byte*)pSource;
        while (size != 0)
        {
            *pDestByte = (byte)(*pDestByte & *pSourceByte);
            pSourceByte++;
            pDestByte++;
            size--;
        }
    }

    /// <summary>
    /// Reads bytes until one has its 0x80 bit clear, then copies those bytes unchanged, flag bits
    /// included, into pData. Example: bytes 0x85 0x01 with uiDataLen 4 copy two bytes and zero the
    /// other two.
    /// </summary>
    internal static void UGP_GetVarBitArray(byte** szBuf, void* pData, uint uiDataLen)
    {
        // The start position is kept in the static szOldBuf, which every call overwrites.
        szOldBuf = *szBuf;
        uint uiNumBytes = 0;

        do
        {
            byte ucByte = (byte)UGP_GetUChar(szBuf);
            // continue jumps to the while(true) test, so reading goes on with the next byte.
            if ((ucByte & 0x80) == 0x80)
                continue;

            // The count includes the final byte, whose flag bit is clear.
            uiNumBytes = (uint)(*szBuf - szOldBuf);

            // check for too big of amounts since memcpy is copying over 32 bit boundaries
            //   which could go beyond the end and cause a crash
            if (uiNumBytes > uiDataLen)
                uiNumBytes = uiDataLen;

            // Only min(bytes read, uiDataLen) bytes are copied, so pData must hold at least
            // uiDataLen bytes.
            memcpy(pData, szOldBuf, uiNumBytes);
            // if less, we have to set upper bytes to 0
            if (uiNumBytes < uiDataLen)
                memset((byte*)pData + uiNumBytes, 0, uiDataLen - uiNumBytes);

            break;
        } while (true);
    }
}
