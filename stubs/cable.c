/*
 * cable.so: stand-in for the serial cable's modem lines, preloaded by serial.sh.
 * Mono's SerialPort.Open() fails on a pseudo-terminal: Linux answers TIOCMGET/TIOCMSET with ENOTTY
 * there and Mono excuses only EINVAL. This turns ENOTTY from TIOCMGET, TIOCMSET, TIOCMBIS and
 * TIOCMBIC into success with no lines set, and changes nothing else.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return r;
}
