/*
 * Stand-in for the two WinSock (WS2_32.dll) calls that libc lacks or answers differently,
 * for running LUBrowser under Mono off Windows. The build compiles it to libws2_32.so beside
 * LUBrowser.exe; LUBrowser.exe.config points WSAStartup (#115) and ioctlsocket (#10) here and
 * every other WinSock and C runtime call at libc.
 */
#include <string.h>
#include <sys/ioctl.h>

#define WIN_FIONBIO 0x8004667E

/* the layout of the program's WSAData struct, up to its description strings */
struct WSAData
{
    unsigned short wVersion;
    unsigned short wHighVersion;
    unsigned short iMaxSockets;
    unsigned short iMaxUdpDg;
    char *lpVendorInfo;
    char szDescription[257];
    char szSystemStatus[129];
};

/* BSD sockets need no start-up: report the version asked for as the one in use */
int WSAStartup(unsigned short wVersionRequested, struct WSAData *lpWSAData)
{
    memset(lpWSAData, 0, sizeof(*lpWSAData));
    lpWSAData->wVersion = wVersionRequested;
    lpWSAData->wHighVersion = wVersionRequested;
    strcpy(lpWSAData->szDescription, "BSD sockets");
    strcpy(lpWSAData->szSystemStatus, "Running");
    return 0;
}

/* WinSock's FIONBIO has another number than the one ioctl takes here */
int ioctlsocket(int s, int cmd, unsigned int *argp)
{
    if ((unsigned int)cmd == WIN_FIONBIO)
        return ioctl(s, FIONBIO, argp);
    return ioctl(s, (unsigned long)(unsigned int)cmd, argp);
}
