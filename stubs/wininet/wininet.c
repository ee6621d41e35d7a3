/*
 * Stands in for the Windows library wininet.dll (InternetGetConnectedState) on this platform.
 * Built as libwininet.so; a program reaches it through a dllmap in its .exe.config.
 * Connected means a network interface other than loopback is up and running, as a LAN connection.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN     0x02
#define INTERNET_CONNECTION_OFFLINE 0x20

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *interfaces;
    int connected = 0;

    (void)reserved;
    if (getifaddrs(&interfaces) == 0) {
        for (struct ifaddrs *item = interfaces; item != NULL; item = item->ifa_next) {
            unsigned int state = item->ifa_flags;
            if ((state & IFF_UP) && (state & IFF_RUNNING) && !(state & IFF_LOOPBACK)) {
                connected = 1;
                break;
            }
        }
        freeifaddrs(interfaces);
    }
    if (flags != NULL) {
        *flags = connected ? INTERNET_CONNECTION_LAN : INTERNET_CONNECTION_OFFLINE;
    }
    return connected;
}
