/*
 * Stand-in for the Windows calls that libc lacks or answers differently, for running LUBrowser
 * under Mono off Windows: WinSock's WSAStartup (#115) and ioctlsocket (#10), and SHELL32's
 * ShellExecuteW. The build compiles it to libwin32.so beside LUBrowser.exe; LUBrowser.exe.config
 * points those calls here and every other WinSock and C runtime call at libc.
 */
#include <string.h>
#include <sys/ioctl.h>
#include <sys/wait.h>
#include <unistd.h>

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

/* hands the file or address to the desktop's opener, xdg-open, and does not wait for it */
void *ShellExecuteW(void *hwnd, const unsigned short *lpOperation, const unsigned short *lpFile,
                    const unsigned short *lpParameters, const unsigned short *lpDirectory, int nShowCmd)
{
    char szFile[2048];
    size_t i;
    pid_t pid;

    for (i = 0; lpFile[i] != 0 && i < sizeof(szFile) - 1; i++)
        szFile[i] = lpFile[i] < 0x80 ? (char)lpFile[i] : '?';
    szFile[i] = 0;

    /* the opener runs in a grandchild, so that no child is left to wait for */
    pid = fork();
    if (pid == 0)
    {
        if (fork() == 0)
        {
            execlp("xdg-open", "xdg-open", szFile, (char *)NULL);
            _exit(127);
        }
        _exit(0);
    }
    if (pid < 0)
        return (void *)8;    /* SE_ERR_OOM: at most 32 is a failure */
    waitpid(pid, NULL, 0);
    return (void *)42;
}
