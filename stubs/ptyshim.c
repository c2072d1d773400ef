/* LD_PRELOAD shim for running the program against the stand-in radio (stubs/radio.py) on a
 * pseudo-terminal. Mono's SerialPort sets and reads the modem lines (DTR, RTS, CTS...), which a
 * pty does not have: those ioctls fail with ENOTTY. This turns a failed TIOCMGET/TIOCMSET/
 * TIOCMBIS/TIOCMBIC into success (TIOCMGET reporting no lines set); every other call is passed on.
 * Build: gcc -shared -fPIC -O2 -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, req);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, req, arg);
    if (ret == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return ret;
}
