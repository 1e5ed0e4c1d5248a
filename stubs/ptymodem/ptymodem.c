/* Stands in for the modem-control lines (DTR, RTS) of a serial port, which the ptys that stand in
 * for the RS232 boards' ports (made with socat) lack: Linux answers TIOCMGET on a pty with ENOTTY,
 * and Mono's SerialPort.Open fails on that (its set_signal lets only the older kernels' EINVAL
 * pass). The tests map Mono's "MonoPosixHelper" to this library (mono_dllmap_insert); it links
 * the real one, which answers every other call, and lets set_signal pass on a pty. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <sys/ioctl.h>

int set_signal(int fd, int signal, int value)
{
    static int (*real)(int, int, int);
    int lines;
    if (ioctl(fd, TIOCMGET, &lines) == -1 && errno == ENOTTY) return 1;
    if (!real) real = (int (*)(int, int, int))dlsym(dlopen("libMonoPosixHelper.so", RTLD_LAZY), "set_signal");
    return real(fd, signal, value);
}
