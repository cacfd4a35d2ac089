/*
 * Stand-in for the milling machine's modem lines (not the machine itself): an LD_PRELOAD
 * library that wraps ioctl. Where the real call fails with ENOTTY, as it does on the
 * pseudo-terminal that mill.sh makes, TIOCMGET answers DSR, CTS and CD set, and
 * TIOCMSET/TIOCMBIS/TIOCMBIC are accepted, so Mono's SerialPort can open and use the pty.
 * DSR is cleared while the file named by MODEM_NODSR exists, as when the machine is busy.
 * Build: gcc -shared -fPIC -o modem.so modem.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stdlib.h>
#include <unistd.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET: {
            const char *busy = getenv("MODEM_NODSR");
            *(int *)arg = TIOCM_CTS | TIOCM_CD | (busy && access(busy, F_OK) == 0 ? 0 : TIOCM_DSR);
            return 0;
        }
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return ret;
}
