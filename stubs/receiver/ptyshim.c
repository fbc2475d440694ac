/*
 * ptyshim.c - lets Mono's SerialPort open a pseudo-terminal, for the stand-in receiver's serial
 * connection (a pty stands in for the receiver's serial line, which can't be had here).
 *
 * Mono's SerialPort.Open reads and sets the modem lines (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC),
 * which a pty does not have, so the open fails with "Inappropriate ioctl for device". Preloaded
 * into the program, this answers those four requests on a pty as a line with DTR, RTS, CTS, DSR
 * and carrier up, and passes every other ioctl on unchanged.
 *
 *   gcc -shared -fPIC -o /tmp/ptyshim.so stubs/receiver/ptyshim.c -ldl
 *   LD_PRELOAD=/tmp/ptyshim.so MONO_IOMAP=all mono src/PM3/bin/Release/net48/PM3.exe /vN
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
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET && arg)
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        errno = 0;
        return 0;
    }
    return result;
}
