/* Stands in for the modem-control lines of the evaluation board's serial cable on the virtual serial port
 * (a socat pty pair, see start.sh). Mono's SerialPort.Open sets RTS/DTR with TIOCMGET/TIOCMBIS, which a
 * pseudo-terminal refuses with ENOTTY, so the tool could not open the port. Preloaded into the tool
 * (LD_PRELOAD), this ioctl() turns exactly that failure into success (TIOCMGET reports 0) and passes
 * everything else through. Build: cc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int r;

	va_start(ap, req);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real)
		real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	r = real(fd, req, arg);
	if (r == -1 && errno == ENOTTY && (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
		if (req == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
