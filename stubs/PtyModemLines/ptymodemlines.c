/*
 * Stand-in for the modem lines of a serial adapter, for a pseudo-terminal used as a serial port
 * (the pty that the device stand-in opens and links as a USB serial port). A pty has no modem lines: the
 * kernel answers TIOCMGET and TIOCMSET on it with ENOTTY, and Mono's SerialPort.Open, which
 * always sets DTR (and RTS), then throws "Inappropriate ioctl for device". Loaded with
 * LD_PRELOAD into the process that opens the port, this ioctl keeps the lines in a variable
 * for a tty that has none; every other call goes to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int r;

    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    r = real(fd, request, arg);
    if (r == -1 && errno == ENOTTY && isatty(fd)) {
        if (request == TIOCMGET) {
            *(int *)arg = lines;
            return 0;
        }
        if (request == TIOCMSET) {
            lines = *(int *)arg;
            return 0;
        }
    }
    return r;
}
