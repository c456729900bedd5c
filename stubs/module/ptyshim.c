/*
 * Preloaded (LD_PRELOAD) into the program and the tests so that Mono's SerialPort can open the
 * module stand-in's pseudo-terminal. A pseudo-terminal has no modem lines, and SerialPort.Open
 * sets RTS and DTR with ioctl (TIOCMGET, TIOCMBIS, TIOCMBIC, TIOCMSET), which fails there with
 * ENOTTY. This answers just those requests as done where they fail with ENOTTY (no line set) and
 * passes every other call on.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = NULL;
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, argument);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMBIS || request == TIOCMBIC || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        errno = 0;
        return 0;
    }
    return result;
}
