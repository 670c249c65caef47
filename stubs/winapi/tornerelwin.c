/*
 * Stand-in for the Windows API under Mono on Linux (not Windows itself).
 * TORNEREL.exe.config maps kernel32.dll, user32.dll, user32, IpHlpApi.dll and Comdlg32.dll to
 * this library, so the program's own API_* classes run unchanged. It exports, by their plain
 * names, only the entry points that the desktop path calls, each doing its caller's work on
 * Linux. Mono hands errno back as Marshal.GetLastWin32Error(), so every success clears errno.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <netinet/in.h>
#include <arpa/inet.h>
#include <netpacket/packet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <sys/stat.h>
#include <sys/syscall.h>
#include <sys/sysinfo.h>
#include <unistd.h>

#define ERROR_ALREADY_EXISTS 183
#define ERROR_BUFFER_OVERFLOW 111
#define ERROR_NO_DATA 232
#define ADAPTER_RECORD 640

/* kernel32 CreateMutex: a named lock per station. A station is a machine on its own network,
 * so the lock is named after the network namespace too; the lock is held until the process
 * ends. A second copy gets the handle and ERROR_ALREADY_EXISTS, as on Windows. */
void *CreateMutex(void *attributes, int initialOwner, const char *name)
{
    struct stat ns;
    char path[512];
    (void)attributes; (void)initialOwner;
    if (stat("/proc/self/ns/net", &ns) != 0)
        ns.st_ino = 0;
    snprintf(path, sizeof path, "/tmp/.tornerel-mutex-%s-%lu", name ? name : "", (unsigned long)ns.st_ino);
    int fd = open(path, O_RDWR | O_CREAT | O_CLOEXEC, 0666);
    if (fd < 0)
        return NULL; /* errno says why */
    if (flock(fd, LOCK_EX | LOCK_NB) != 0) {
        errno = ERROR_ALREADY_EXISTS;
        return (void *)(intptr_t)(fd + 1);
    }
    errno = 0;
    return (void *)(intptr_t)(fd + 1);
}

/* kernel32 LocalAlloc / LocalFree, for the adapter buffer (LMEM_ZEROINIT). */
void *LocalAlloc(int flags, int bytes)
{
    (void)flags;
    void *p = calloc(1, bytes > 0 ? (size_t)bytes : 1);
    if (p) errno = 0;
    return p;
}

void *LocalFree(void *mem)
{
    free(mem);
    errno = 0;
    return NULL;
}

static int find_mac(struct ifaddrs *list, const char *name, unsigned char *mac)
{
    for (struct ifaddrs *a = list; a; a = a->ifa_next)
        if (a->ifa_addr && a->ifa_addr->sa_family == AF_PACKET && strcmp(a->ifa_name, name) == 0) {
            struct sockaddr_ll *ll = (struct sockaddr_ll *)a->ifa_addr;
            memcpy(mac, ll->sll_addr, ll->sll_halen < 8 ? ll->sll_halen : 8);
            return ll->sll_halen;
        }
    return 0;
}

/* IpHlpApi GetAdaptersInfo: one 640-byte IP_ADAPTER_INFO record for each non-loopback IPv4
 * interface that is up, at the offsets the callers read: the name at 8, the MAC after its
 * length (404 on 32-bit, 408 on 64-bit), the address string at 432 and the mask at 448. An
 * interface without a carrier (cable out) reports 0.0.0.0, as Windows does for such an adapter. */
int GetAdaptersInfo(unsigned char *buffer, int *length)
{
    struct ifaddrs *list;
    int count = 0;
    if (getifaddrs(&list) != 0)
        return ERROR_NO_DATA;
    for (struct ifaddrs *a = list; a; a = a->ifa_next)
        if (a->ifa_addr && a->ifa_addr->sa_family == AF_INET && !(a->ifa_flags & IFF_LOOPBACK) && (a->ifa_flags & IFF_UP))
            count++;
    if (count == 0) {
        freeifaddrs(list);
        *length = 0;
        return ERROR_NO_DATA;
    }
    if (buffer == NULL || *length < count * ADAPTER_RECORD) {
        *length = count * ADAPTER_RECORD;
        freeifaddrs(list);
        return ERROR_BUFFER_OVERFLOW;
    }
    int macAt = sizeof(void *) == 8 ? 408 : 404;
    int i = 0;
    memset(buffer, 0, count * ADAPTER_RECORD);
    for (struct ifaddrs *a = list; a; a = a->ifa_next) {
        if (!(a->ifa_addr && a->ifa_addr->sa_family == AF_INET && !(a->ifa_flags & IFF_LOOPBACK) && (a->ifa_flags & IFF_UP)))
            continue;
        unsigned char *record = buffer + i * ADAPTER_RECORD;
        if (i + 1 < count)
            *(unsigned char **)record = record + ADAPTER_RECORD;
        strncpy((char *)record + 8, a->ifa_name, 255);
        *(uint32_t *)(record + macAt - 4) = find_mac(list, a->ifa_name, record + macAt);
        if (!(a->ifa_flags & IFF_RUNNING)) {
            strcpy((char *)record + 432, "0.0.0.0");
            strcpy((char *)record + 448, "0.0.0.0");
        } else {
            inet_ntop(AF_INET, &((struct sockaddr_in *)a->ifa_addr)->sin_addr, (char *)record + 432, 16);
            if (a->ifa_netmask)
                inet_ntop(AF_INET, &((struct sockaddr_in *)a->ifa_netmask)->sin_addr, (char *)record + 448, 16);
        }
        i++;
    }
    freeifaddrs(list);
    *length = count * ADAPTER_RECORD;
    errno = 0;
    return 0;
}

/* user32 ShowCursor: the display counter, shown when it is 0 or more. */
static int cursorCount = 0;

int ShowCursor(int show)
{
    cursorCount += show ? 1 : -1;
    errno = 0;
    return cursorCount;
}

/* Focus: every window of the program belongs to its own UI thread, so the foreground window's
 * thread is the calling thread. */
void *GetForegroundWindow(void)
{
    errno = 0;
    return (void *)(intptr_t)getpid();
}

unsigned int GetCurrentThreadId(void)
{
    errno = 0;
    return (unsigned int)syscall(SYS_gettid);
}

unsigned int GetWindowThreadProcessId(void *window, unsigned int *processId)
{
    if (processId)
        *processId = (unsigned int)(intptr_t)window;
    errno = 0;
    return (unsigned int)syscall(SYS_gettid);
}

int AttachThreadInput(unsigned int attach, unsigned int attachTo, int doAttach)
{
    (void)attach; (void)attachTo; (void)doAttach;
    errno = 0;
    return 1;
}

int BringWindowToTop(void *window)
{
    (void)window;
    errno = 0;
    return 1;
}

int ShowWindow(void *window, int command)
{
    (void)window; (void)command;
    errno = 0;
    return 1;
}

/* kernel32 GlobalMemoryStatusEx: the 64-byte MEMORYSTATUSEX, from sysinfo. */
struct MemoryStatusEx {
    uint32_t length, memoryLoad;
    uint64_t totalPhys, availPhys, totalPageFile, availPageFile, totalVirtual, availVirtual, availExtendedVirtual;
};

int GlobalMemoryStatusEx(struct MemoryStatusEx *status)
{
    struct sysinfo si;
    if (sysinfo(&si) != 0)
        return 0;
    uint64_t unit = si.mem_unit;
    status->totalPhys = si.totalram * unit;
    status->availPhys = si.freeram * unit;
    status->totalPageFile = (si.totalram + si.totalswap) * unit;
    status->availPageFile = (si.freeram + si.freeswap) * unit;
    status->totalVirtual = status->totalPageFile;
    status->availVirtual = status->availPageFile;
    status->availExtendedVirtual = 0;
    status->memoryLoad = si.totalram ? (uint32_t)(100 - si.freeram * 100 / si.totalram) : 0;
    errno = 0;
    return 1;
}

/* user32 keybd_event / GetKeyState: the bump bar's beeper keys; this machine has no keyboard LEDs
 * or beeper to drive, and no key is held. */
void keybd_event(unsigned char key, unsigned char scan, int flags, int extra)
{
    (void)key; (void)scan; (void)flags; (void)extra;
}

short GetKeyState(int key)
{
    (void)key;
    errno = 0;
    return 0;
}

/* kernel32 SetLocalTime: accepted, but the machine's clock is not this program's to set. */
int SetLocalTime(const void *systemTime)
{
    (void)systemTime;
    errno = 0;
    return 1;
}

int SetCursorPos(int x, int y)
{
    (void)x; (void)y;
    errno = 0;
    return 1;
}

/* user32 GetSystemMetrics: SM_SHUTTINGDOWN (0x2000) and the rest read 0. */
int GetSystemMetrics(int index)
{
    (void)index;
    errno = 0;
    return 0;
}

void *SendMessage(void *window, unsigned int message, void *wParam, void *lParam)
{
    (void)window; (void)message; (void)wParam; (void)lParam;
    errno = 0;
    return NULL;
}

/* Comdlg32 GetOpenFileName: no native file chooser here; FALSE, as when the user cancels. */
int GetOpenFileName(void *openFileName)
{
    (void)openFileName;
    errno = 0;
    return 0;
}
