/* Stand-in for the modem lines of a serial port, for the stand-in sensor (stubs/sensor.py).
 * Mono's SerialPort.Open sets the DTR and RTS lines with the TIOCMGET and TIOCMSET ioctls,
 * which a pseudo-terminal refuses with ENOTTY. Preloaded (LD_PRELOAD=stubs/ptyline.so), this
 * library answers those two for such a descriptor as a serial line would, keeping the lines
 * that were set, and passes every other call on.
 * Build: cc -shared -fPIC -o stubs/ptyline.so stubs/ptyline.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines[1024];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)
        && fd >= 0 && fd < 1024 && isatty(fd)) {
        if (request == TIOCMGET)
            *(int *)arg = lines[fd] | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        else
            lines[fd] = *(int *)arg;
        return 0;
    }
    return result;
}
