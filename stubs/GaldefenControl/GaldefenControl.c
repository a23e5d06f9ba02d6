/*
 * Stand-in for the vendor transport library GaldefenControl.dll (sending card, distributors
 * and scan cards behind it), built as libGaldefenControl.so beside each exe so that Mono
 * resolves [DllImport("GaldefenControl.dll")] to it (SP.GaldefenControl, Calculation).
 *
 * - Card memory is kept in this process: scan cards, distributors and the sending card
 *   ("main") each have one address space. A write reads back; unwritten memory reads as zeros.
 * - A serial port n is served when the path "COMn" exists in the working directory (the link
 *   the device stand-in stubs/device/devicestub.py creates); an address is served when TCP
 *   5761 accepts a connection there. SetSerialPorts / ConnectMainEX / ConnectMainNet select
 *   the link; memory calls fail while no served port or address is selected.
 * - Return codes are the ones the callers test: 1 for the int calls, RET_SUCCESS (0) for the
 *   BaseCommu page calls (RET_Hand, 1, when nothing is selected).
 * - GALDEFEN_LOG=file appends one line per memory write or connect, and per capture-dialog
 *   show (its x y width height) or hide, for a person to check; a scan-card write or read
 *   ends with the card index it was passed ("card n").
 * - The interactive-display main board behind the scan card (SP.Protocol.CInteractiveProtocol):
 *   a frame 55 C6 cmd len data.. sum written to scan page 0x400 is logged ("board ..."); 01 puts
 *   the board's settings at scan page 0x500 as the program reads them ([2] fan temperature,
 *   [3] fan mode, [10] work mode, [11] sensor count code), 02 sets work mode and sensor count,
 *   03 the fan, 04 takes one channel's sensor configuration, 05 one upgrade packet (index and
 *   count big-endian, then data; the last packet in order logs "board upgrade N packets").
 * Build: gcc -shared -fPIC -O2 -o libGaldefenControl.so GaldefenControl.c
 */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <arpa/inet.h>
#include <netinet/in.h>
#include <sys/socket.h>
#include <sys/time.h>

#define PAGE 256
enum { SCAN, DIS, MAIN };
enum { RET_SUCCESS = 0, RET_Hand = 1 };

struct page { unsigned long long key; unsigned char b[PAGE]; };
static struct page *pages;
static int npages;
static int linked;	/* a served serial port or network address is selected */

/* card < 0: the call names no scan card */
static void note(const char *fn, unsigned addr, int len, int card)
{
	const char *path = getenv("GALDEFEN_LOG");
	FILE *f;

	if (!path || !(f = fopen(path, "a")))
		return;
	fprintf(f, "%s %08X %d", fn, addr, len);
	if (card >= 0)
		fprintf(f, " card %d", card);
	fprintf(f, "\n");
	fclose(f);
}

static void note_text(const char *fmt, ...)
{
	const char *path = getenv("GALDEFEN_LOG");
	FILE *f;
	va_list ap;

	if (!path || !(f = fopen(path, "a")))
		return;
	va_start(ap, fmt);
	vfprintf(f, fmt, ap);
	va_end(ap);
	fclose(f);
}

static unsigned char *page_at(int space, unsigned addr, int create)
{
	unsigned long long key = ((unsigned long long)space << 32) | (addr / PAGE);
	struct page *p;
	int i;

	for (i = 0; i < npages; i++)
		if (pages[i].key == key)
			return pages[i].b;
	if (!create || !(p = realloc(pages, (npages + 1) * sizeof *pages)))
		return NULL;
	pages = p;
	pages[npages].key = key;
	memset(pages[npages].b, 0, PAGE);
	return pages[npages++].b;
}

static void mem_io(int space, unsigned addr, unsigned char *buf, int len, int write)
{
	while (len > 0) {
		int off = addr % PAGE, n = PAGE - off < len ? PAGE - off : len;
		unsigned char *p = page_at(space, addr, write);

		if (write)
			memcpy(p + off, buf, n);
		else if (p)
			memcpy(buf, p + off, n);
		else
			memset(buf, 0, n);
		addr += n, buf += n, len -= n;
	}
}

static int mem_write(const char *fn, int space, int card, unsigned addr, unsigned char *buf, int len)
{
	if (!linked || !buf || len < 0)
		return 0;
	mem_io(space, addr, buf, len, 1);
	note(fn, addr, len, card);
	return 1;
}

/* fn: the scan-card read to log (NULL: not logged) */
static int mem_read(const char *fn, int space, int card, unsigned addr, unsigned char *buf, int len)
{
	if (!linked || !buf || len < 0)
		return 0;
	mem_io(space, addr, buf, len, 0);
	if (fn)
		note(fn, addr, len, card);
	return 1;
}

static int port_served(int port)
{
	char name[32];

	snprintf(name, sizeof name, "COM%d", port);
	return access(name, F_OK) == 0;
}

static int net_served(const char *ip)
{
	struct sockaddr_in sa = { .sin_family = AF_INET, .sin_port = htons(5761) };
	struct timeval tv = { 2, 0 };
	int s, ok;

	if (!ip || inet_pton(AF_INET, ip, &sa.sin_addr) != 1)
		return 0;
	if ((s = socket(AF_INET, SOCK_STREAM, 0)) < 0)
		return 0;
	setsockopt(s, SOL_SOCKET, SO_SNDTIMEO, &tv, sizeof tv);
	ok = connect(s, (struct sockaddr *)&sa, sizeof sa) == 0;
	close(s);
	return ok;
}

static int file_readable(const char *path)
{
	return path && access(path, R_OK) == 0;
}

/* window handle and cancel: nothing to do here */
int LoadHwndEX(void *hwnd) { return 1; }
int CancelCommand(void) { return 1; }

/* capture dialog: the frame around the screen area to capture (desktop pixels); there is no
   frame to draw here, so showing and hiding it is logged (GALDEFEN_LOG) for a person to check */
int HideCaptureDialog(void)
{
	note_text("HideCaptureDialog\n");
	return 1;
}

int ShowCaptureDialog(int x, int y, int width, int height)
{
	note_text("ShowCaptureDialog %d %d %d %d\n", x, y, width, height);
	return 1;
}

int SwitchPortEX(int a, int b, int c, int d) { return linked; }
int SwitchDistributorPortEX(int mode, int index, int a, int b, int c, int d, int e, int f, int g, int h) { return linked; }

int SetSerialPorts(int *ports, int count)
{
	int i;

	linked = 0;
	for (i = 0; ports && i < count; i++)
		linked |= port_served(ports[i]);
	note("SetSerialPorts", count > 0 && ports ? ports[0] : 0, count, -1);
	return linked;
}

int ConnectMainEX(int port)
{
	linked = port_served(port);
	note("ConnectMainEX", port, linked, -1);
	return linked;
}

int ConnectMainNet(const char *ip)
{
	linked = net_served(ip);
	note("ConnectMainNet", 0, linked, -1);
	return linked;
}

int CloseMainEX(void) { return 1; }

/* firmware download to the scan cards: accepted when the link is up and the file is there */
int OnlineDateFileEX(const char *file, void *hwnd)
{
	return linked && file_readable(file);
}

int OnlineDateFileNet(const char *ip, const char *file, void *hwnd)
{
	return ConnectMainNet(ip) && file_readable(file);
}

/* scan card memory, directly or through a distributor */
int WriteScanMemorryEx(int port, int mode, int erase, int index, unsigned char ext, unsigned char ext1, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_write("WriteScanMemorryEx", SCAN, index, addr, data, len);
}

int ReadScanMemorryEx(int port, int index, unsigned char ext, unsigned char ext1, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_read("ReadScanMemorryEx", SCAN, index, addr, data, len);
}

int WirteScanMemorryWithDisEX(int port, int mode, int erase, int dismode, int disindex, int disport, unsigned char micro, int index, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_write("WirteScanMemorryWithDisEX", SCAN, index, addr, data, len);
}

int WirteScanMemorryWithDisEXNew(int port, int mode, int erase, int dismode, int disindex, int disport, unsigned char micro, int index, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_write("WirteScanMemorryWithDisEXNew", SCAN, index, addr, data, len);
}

int ReadScanMemorryWithDisEX(int port, int disport, int disindex, unsigned char micro, int index, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_read("ReadScanMemorryWithDisEX", SCAN, index, addr, data, len);
}

/* distributor memory */
int WirteDistributorMemorryEx(int port, int mode, int erase, int index, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_write("WirteDistributorMemorryEx", DIS, -1, addr, data, len);
}

int ReadDistributorMemorryEx(int port, int index, unsigned addr, int flash, unsigned char *data, int len, void *hwnd)
{
	return mem_read(NULL, DIS, -1, addr, data, len);
}

/* page calls: one 256-byte page, BaseCommu result */
static int page_result(int ok) { return ok ? RET_SUCCESS : RET_Hand; }

int WriteMainRegEX(unsigned char *addr, unsigned char *data)
{
	int i;

	if (!linked || !addr || !data)
		return RET_Hand;
	for (i = 0; i < PAGE / 2; i++)
		mem_io(MAIN, addr[i], &data[i], 1, 1);
	note("WriteMainRegEX", addr[0], PAGE / 2, -1);
	return RET_SUCCESS;
}

int WritMainPageEX(unsigned addr, unsigned char *data) { return page_result(mem_write("WritMainPageEX", MAIN, -1, addr, data, PAGE)); }
int ReadMainPageEX(unsigned addr, unsigned char *data) { return page_result(mem_read(NULL, MAIN, -1, addr, data, PAGE)); }

static unsigned char board[PAGE];	/* the interactive board's settings, read back at 0x500 */
static int board_next;			/* the upgrade packet it waits for */

static void board_note(const char *what, const unsigned char *f, int n)
{
	const char *path = getenv("GALDEFEN_LOG");
	FILE *fp;
	int i;

	if (!path || !(fp = fopen(path, "a")))
		return;
	fprintf(fp, "board%s%s", *what ? " " : "", what);
	for (i = 0; i < n; i++)
		fprintf(fp, " %02X", f[i]);
	fprintf(fp, "\n");
	fclose(fp);
}

static void board_frame(const unsigned char *f)
{
	int len = f[3], i, index, count;
	unsigned char sum = 0;

	if (f[0] != 0x55 || f[1] != 0xC6 || 4 + len >= PAGE)
		return;
	for (i = 2; i < 4 + len; i++)
		sum += f[i];
	board_note(sum == f[4 + len] ? "" : "bad sum", f, 5 + len);
	if (sum != f[4 + len])
		return;
	switch (f[2]) {
	case 0x01:
		board[0] = 0x55, board[1] = 0xC6;
		mem_io(SCAN, 0x500, board, PAGE, 1);
		break;
	case 0x02:
		board[10] = f[4], board[11] = f[5];
		break;
	case 0x03:
		board[2] = f[4], board[3] = f[5];
		break;
	case 0x05:
		index = f[4] << 8 | f[5], count = f[6] << 8 | f[7];
		board_next = index == 0 || index == board_next ? index + 1 : 0;
		if (board_next == count)
			note_text("board upgrade %d packets\n", count);
		break;
	}
}

int ReadScanPageMemEX(int port, int index, unsigned char ext, unsigned char ext1, unsigned addr, int flash, unsigned char *data)
{
	return page_result(mem_read("ReadScanPageMemEX", SCAN, index, addr, data, PAGE));
}

int WriteScanPageMemEX(int mode, int index, unsigned char ext, unsigned char ext1, unsigned addr, int flash, unsigned char *data)
{
	int ok = mem_write("WriteScanPageMemEX", SCAN, index, addr, data, PAGE);

	if (ok && addr == 0x400)
		board_frame(data);
	return page_result(ok);
}

int ReadScanPageMemWithDisEX(int port, int disindex, unsigned char micro, int index, unsigned addr, int flash, unsigned char *data)
{
	return page_result(mem_read("ReadScanPageMemWithDisEX", SCAN, index, addr, data, PAGE));
}

int WriteScanPageMemWithDisEX(int mode, int disindex, unsigned char micro, int index, unsigned addr, int flash, unsigned char *data)
{
	return page_result(mem_write("WriteScanPageMemWithDisEX", SCAN, index, addr, data, PAGE));
}

int ReadDistributorPageMemEX(int port, int index, unsigned addr, int flash, unsigned char *data)
{
	return page_result(mem_read(NULL, DIS, -1, addr, data, PAGE));
}

int WriteDistributorPageMemEX(int mode, int index, unsigned addr, int flash, unsigned char *data)
{
	return page_result(mem_write("WriteDistributorPageMemEX", DIS, -1, addr, data, PAGE));
}
