/*
 * Stand-in for real serial hardware's modem lines (DTR, RTS, CTS, ...), preloaded only for runs
 * and tests against the radar unit stand-in. Mono's SerialPort sets the modem lines when it opens
 * a port, which a pseudo-terminal refuses; where the real ioctl fails, this answers
 * TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC from a remembered line state instead.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && (errno == ENOTTY || errno == EINVAL))
    {
        int *bits = (int *)arg;
        switch (request)
        {
        case TIOCMGET: *bits = lines; return 0;
        case TIOCMSET: lines = *bits; return 0;
        case TIOCMBIS: lines |= *bits; return 0;
        case TIOCMBIC: lines &= ~*bits; return 0;
        }
    }
    return rc;
}
