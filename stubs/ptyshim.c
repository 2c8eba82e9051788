/*
 * Stand-in for a serial port's modem-control lines (a shim, not part of the program).
 * A pseudo-terminal has no DTR/RTS/CTS lines, so TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC
 * fail there with ENOTTY and Mono's SerialPort.Open gives up. Loaded with LD_PRELOAD, this
 * answers those four requests with success (TIOCMGET gives 0) when the real ioctl fails
 * with ENOTTY; every other call goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
