/* Shim for the stand-in controller (stubs/controller.sh), preloaded into the program with LD_PRELOAD.
 * Mono 6.8 cannot open a pseudo-terminal as a serial port on kernels from 5.13: its helper takes
 * only EINVAL from TIOCMGET as a pseudo-terminal, and these kernels answer ENOTTY. On a
 * pseudo-terminal this answers TIOCMGET and TIOCMSET with success and no modem signals; every
 * other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    struct stat st;
    va_list ap;
    void *arg;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    /* Unix98 pseudo-terminal slaves have the majors 136 to 143 */
    if ((request == TIOCMGET || request == TIOCMSET) && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    return real_ioctl(fd, request, arg);
}
