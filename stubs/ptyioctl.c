/*
 * Helper library for running the program against the controller stand-in (stubs/steuerung.py) on a
 * pseudo-terminal: Mono's SerialPort.Open() sets DTR/RTS with modem-line ioctls, which a
 * pseudo-terminal refuses ("Inappropriate ioctl for device"). Preloaded, this wrapper lets those
 * calls succeed when the device refuses them and passes everything else through unchanged.
 *
 * Build: gcc -shared -fPIC -o stubs/ptyioctl.so stubs/ptyioctl.c -ldl
 * Use:   LD_PRELOAD=$PWD/stubs/ptyioctl.so MONO_IOMAP=all mono WelteLin.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*echt)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int ret;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!echt)
        echt = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    ret = echt(fd, request, arg);
    if (ret == -1 && (errno == ENOTTY || errno == EINVAL)) {
        switch (request) {
        case TIOCMGET:
            /* The lines a connected device with DTR/RTS set would show. */
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return ret;
}
