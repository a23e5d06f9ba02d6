/*
 * Stand-in for a real serial port's modem lines, so that Mono's System.IO.Ports.SerialPort
 * can open a pseudo-terminal (the device stand-in's COMn link).
 * Mono sets DTR/RTS when it opens a port and reads them back (ioctl TIOCMGET/TIOCMBIS/
 * TIOCMBIC/TIOCMSET); a pty refuses these with ENOTTY and Open() throws. This LD_PRELOAD
 * library makes exactly those calls succeed when the real call fails, keeping the line bits
 * in memory. Build: gcc -shared -fPIC -O2 -o libptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/libptyshim.so mono program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, req, arg);
	if (r != -1 || (errno != ENOTTY && errno != EINVAL))
		return r;
	switch (req) {
	case TIOCMGET: *(int *)arg = lines; return 0;
	case TIOCMSET: lines = *(int *)arg; return 0;
	case TIOCMBIS: lines |= *(int *)arg; return 0;
	case TIOCMBIC: lines &= ~*(int *)arg; return 0;
	}
	return r;
}
