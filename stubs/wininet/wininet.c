/*
 * Stand-in for Windows' wininet.dll, for Mono on Linux: only InternetGetConnectedState, which the
 * desktop's CheckInternet calls. Connected when a network interface other than loopback is up.
 */
#include <ifaddrs.h>
#include <net/if.h>

int InternetGetConnectedState(int *description, int reserved)
{
    struct ifaddrs *interfaces, *i;
    int connected = 0;
    (void)reserved;
    if (description)
        *description = 0;
    if (getifaddrs(&interfaces) != 0)
        return 0;
    for (i = interfaces; i; i = i->ifa_next)
        if ((i->ifa_flags & IFF_UP) && !(i->ifa_flags & IFF_LOOPBACK))
            connected = 1;
    freeifaddrs(interfaces);
    return connected;
}
