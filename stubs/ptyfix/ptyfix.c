/*
 * ptyfix.c - part of the stand-in for the radio station device (test use only).
 *
 * A small LD_PRELOAD shim so that Mono's System.IO.Ports.SerialPort can open a
 * pseudo-terminal (the stand-in device links its pty slave as /dev/ttyUSB<n>).
 *
 * Mono's native helper treats any failure of ioctl(TIOCMGET) as fatal, and a pty
 * answers the modem-line ioctls with ENOTTY (kernel >= 5.13) or EINVAL. A pty also
 * forces 8 data bits and no parity, and tcsetattr can then fail with EINVAL.
 * This shim, only for Unix98 pty slaves (character major 136-143):
 *   - emulates TIOCMGET / TIOCMSET / TIOCMBIS / TIOCMBIC when the real call fails,
 *     keeping the DTR/RTS bits per pty and reporting CTS, DSR and CD as present;
 *   - retries a tcsetattr that failed with EINVAL with CS8 and no parity, and if that
 *     still fails, reports success (a pty ignores line settings anyway).
 * Every other call goes straight to libc.
 *
 * Build:  gcc -shared -fPIC -O2 -o ptyfix.so ptyfix.c -ldl   (or: make)
 * Use:    LD_PRELOAD=/path/to/ptyfix.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);
typedef int (*tcsetattr_fn)(int, int, const struct termios *);

/* Modem bits per pty slave: index (major - 136) * 256 + minor (minors 0-255 per major). */
#define PTY_SLOTS (8 * 256)
static int modem_bits[PTY_SLOTS];
static unsigned char modem_set[PTY_SLOTS];

/* Returns the slot of a Unix98 pty slave, or -1 for anything else. */
static int pty_slot(int fd)
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode))
        return -1;
    unsigned int maj = major(st.st_rdev), min = minor(st.st_rdev);
    if (maj < 136 || maj > 143 || min > 255)
        return -1;
    return (int)((maj - 136) * 256 + min);
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");

    int saved = errno;
    int rc = real_ioctl(fd, request, arg);
    if (rc != -1)
        return rc;
    if (errno != ENOTTY && errno != EINVAL)
        return rc;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC)
        return rc;
    int err = errno;
    int slot = pty_slot(fd);
    if (slot < 0 || arg == NULL) {
        errno = err;
        return rc;
    }

    if (!modem_set[slot]) {
        modem_bits[slot] = 0;
        modem_set[slot] = 1;
    }
    int *bits = (int *)arg;
    const int own = TIOCM_DTR | TIOCM_RTS;  /* the lines this side drives */
    switch (request) {
    case TIOCMGET:
        *bits = (modem_bits[slot] & own) | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
        break;
    case TIOCMSET:
        modem_bits[slot] = *bits & own;
        break;
    case TIOCMBIS:
        modem_bits[slot] |= *bits & own;
        break;
    case TIOCMBIC:
        modem_bits[slot] &= ~(*bits & own);
        break;
    }
    errno = saved;
    return 0;
}

int tcsetattr(int fd, int optional_actions, const struct termios *t)
{
    static tcsetattr_fn real_tcsetattr;
    if (!real_tcsetattr)
        real_tcsetattr = (tcsetattr_fn)dlsym(RTLD_NEXT, "tcsetattr");

    int saved = errno;
    int rc = real_tcsetattr(fd, optional_actions, t);
    if (rc != -1 || errno != EINVAL || t == NULL || pty_slot(fd) < 0)
        return rc;

    /* A pty only does 8 data bits without parity: apply the rest of the settings. */
    struct termios copy;
    memcpy(&copy, t, sizeof copy);
    copy.c_cflag &= ~(tcflag_t)(CSIZE | PARENB | PARODD);
    copy.c_cflag |= CS8;
    copy.c_iflag &= ~(tcflag_t)(INPCK | PARMRK);
    if (real_tcsetattr(fd, optional_actions, &copy) == -1) {
        /* Still refused: report success, the pty ignores line settings. */
    }
    errno = saved;
    return 0;
}
