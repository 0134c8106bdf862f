/*
 * Stand-in for the serial and file functions of Windows' kernel32.dll that
 * COMM.cs and Win32API.cs import, for running the library where there is no
 * Windows. Not Windows: the serial ports named COM1 (or the names in the
 * environment variable V31_STUB_PORTS) and \\.\V31USB all reach one
 * simulated V31 device (v31device.c). As on Windows, a port opens by its
 * plain name only up to COM9, and by \\.\ and its name always. Calls
 * finish at once. The last error is left in errno, where mono's
 * SetLastError marshaling reads it.
 */
#include <errno.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include "v31device.h"

typedef int BOOL;
typedef unsigned int DWORD;

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define PURGE_RXCLEAR 0x0008
#define MS_CTS_ON 0x0010
#define MS_DSR_ON 0x0020
#define MAX_HANDLES 8
#define HANDLE_BASE 0x100
#define DEVICE_PREFIX "\\\\.\\"
#define USB_NAME DEVICE_PREFIX "V31USB"

/* as COMM.DCB, COMM.COMMTIMEOUTS and COMM.COMSTAT lay them out */
typedef struct {
    int DCBlength, BaudRate, dwBitFields;
    short wReserved, XonLim, XoffLim;
    unsigned char ByteSize, Parity, StopBits, XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    short wReserved1;
} DCB;

typedef struct {
    DWORD ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant;
    DWORD WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;

typedef struct {
    int fBitFields, cbInQue, cbOutQue;
} COMSTAT;

typedef struct {
    int used;
    int usb;
    char name[64];
    DCB dcb;
    COMMTIMEOUTS timeouts;
    DWORD in_queue, out_queue, escape;
    int transferred;
    unsigned char rx[1024];     /* bytes from the host not yet a whole frame (serial) */
    int nrx;
    v31_answers answers;
} port;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static port ports[MAX_HANDLES];

static BOOL fail(DWORD error)
{
    errno = (int)error;
    return 0;
}

static port *find(void *h)
{
    long i = (long)h - HANDLE_BASE;
    if (i < 0 || i >= MAX_HANDLES || !ports[i].used) return NULL;
    return &ports[i];
}

static int is_serial_name(const char *name)
{
    const char *list = getenv("V31_STUB_PORTS");
    size_t n;
    if (strncmp(name, DEVICE_PREFIX, strlen(DEVICE_PREFIX)) == 0) name += strlen(DEVICE_PREFIX);
    else if (strlen(name) > strlen("COM9")) return 0;
    n = strlen(name);
    if (list == NULL) return strcmp(name, "COM1") == 0;
    while (*list) {
        size_t len = strcspn(list, " ");
        if (len == n && strncmp(list, name, n) == 0) return 1;
        list += len;
        list += strspn(list, " ");
    }
    return 0;
}

void *CreateFile(const char *name, DWORD access, DWORD share, int security, DWORD disposition, DWORD flags, int template_file)
{
    int i, usb;
    void *h = (void *)-1;
    (void)access; (void)share; (void)security; (void)disposition; (void)flags; (void)template_file;

    usb = name != NULL && strcmp(name, USB_NAME) == 0;
    if (name == NULL || strlen(name) >= sizeof(ports[0].name) || (!usb && !is_serial_name(name))) {
        fail(ERROR_FILE_NOT_FOUND);
        return h;
    }
    pthread_mutex_lock(&lock);
    for (i = 0; i < MAX_HANDLES; i++) {
        if (ports[i].used && strcmp(ports[i].name, name) == 0) break;
    }
    if (i < MAX_HANDLES) {
        fail(ERROR_ACCESS_DENIED);
    } else {
        for (i = 0; i < MAX_HANDLES && ports[i].used; i++) {
        }
        if (i == MAX_HANDLES) {
            fail(ERROR_ACCESS_DENIED);
        } else {
            memset(&ports[i], 0, sizeof(port));
            ports[i].used = 1;
            ports[i].usb = usb;
            strcpy(ports[i].name, name);
            h = (void *)(long)(HANDLE_BASE + i);
        }
    }
    pthread_mutex_unlock(&lock);
    return h;
}

BOOL CloseHandle(void *h)
{
    port *p;
    BOOL ok = 1;
    pthread_mutex_lock(&lock);
    if ((p = find(h)) == NULL) ok = fail(ERROR_INVALID_HANDLE);
    else p->used = 0;
    pthread_mutex_unlock(&lock);
    return ok;
}

/* a whole request frame from the host: checked, then handed to the device */
static void request(port *p, const unsigned char *frame, int n)
{
    if (n < 5 || frame[0] != V31_STX || frame[n - 2] != V31_ETX || frame[n - 1] != v31_bcc(frame, n - 2)) return;
    v31_request(frame[2], frame + 3, n - 5, &p->answers);
}

/* serial: frames found in the byte stream by STX and LEN */
static void receive(port *p, const unsigned char *data, int n)
{
    int start, size;
    if (n > (int)sizeof(p->rx) - p->nrx) n = (int)sizeof(p->rx) - p->nrx;
    memcpy(p->rx + p->nrx, data, n);
    p->nrx += n;
    for (;;) {
        for (start = 0; start < p->nrx && p->rx[start] != V31_STX; start++) {
        }
        memmove(p->rx, p->rx + start, p->nrx - start);
        p->nrx -= start;
        if (p->nrx < 2 || p->nrx < (size = p->rx[1] + 2)) break;
        request(p, p->rx, size);
        memmove(p->rx, p->rx + size, p->nrx - size);
        p->nrx -= size;
    }
}

static int waiting(const port *p)
{
    int i, n = 0;
    for (i = 0; i < p->answers.count; i++) n += p->answers.len[i];
    return n - p->answers.pos;
}

static void drop_first(v31_answers *a)
{
    memmove(a->data[0], a->data[1], sizeof(a->data[0]) * (V31_MAX_ANSWERS - 1));
    memmove(a->len, a->len + 1, sizeof(a->len[0]) * (V31_MAX_ANSWERS - 1));
    a->count--;
    a->pos = 0;
}

BOOL WriteFile(void *h, const unsigned char *buffer, int n, int *written, void *overlapped)
{
    port *p;
    BOOL ok = 1;
    (void)overlapped;
    pthread_mutex_lock(&lock);
    if ((p = find(h)) == NULL) ok = fail(ERROR_INVALID_HANDLE);
    else if (n < 0 || buffer == NULL) ok = fail(ERROR_INVALID_PARAMETER);
    else {
        if (p->usb) request(p, buffer, n);
        else receive(p, buffer, n);
        p->transferred = n;
        if (written) *written = n;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

BOOL ReadFile(void *h, unsigned char *buffer, int n, int *read, void *overlapped)
{
    port *p;
    v31_answers *a;
    int count = 0, size;
    BOOL ok = 1;
    (void)overlapped;
    pthread_mutex_lock(&lock);
    if ((p = find(h)) == NULL) ok = fail(ERROR_INVALID_HANDLE);
    else if (n < 0 || buffer == NULL) ok = fail(ERROR_INVALID_PARAMETER);
    else {
        a = &p->answers;
        if (p->usb) {
            if (a->count > 0) {
                count = a->len[0] < n ? a->len[0] : n;
                memcpy(buffer, a->data[0], count);
                drop_first(a);
            }
        } else {
            while (count < n && a->count > 0) {
                size = a->len[0] - a->pos;
                if (size > n - count) size = n - count;
                memcpy(buffer + count, a->data[0] + a->pos, size);
                count += size;
                a->pos += size;
                if (a->pos == a->len[0]) drop_first(a);
            }
        }
        p->transferred = count;
        if (read) *read = count;
    }
    pthread_mutex_unlock(&lock);
    return ok;
}

BOOL GetOverlappedResult(void *h, void *overlapped, int *transferred, BOOL wait)
{
    port *p;
    BOOL ok = 1;
    (void)overlapped; (void)wait;
    pthread_mutex_lock(&lock);
    if ((p = find(h)) == NULL) ok = fail(ERROR_INVALID_HANDLE);
    else if (transferred) *transferred = p->transferred;
    pthread_mutex_unlock(&lock);
    return ok;
}

/* runs one serial call on an open COM handle under the lock */
#define SERIAL_CALL(h, body) \
    port *p; \
    BOOL ok = 1; \
    pthread_mutex_lock(&lock); \
    if ((p = find(h)) == NULL || p->usb) ok = fail(ERROR_INVALID_HANDLE); \
    else { body; } \
    pthread_mutex_unlock(&lock); \
    return ok;

int GetCommState(void *h, DCB *dcb) { SERIAL_CALL(h, *dcb = p->dcb) }
BOOL SetCommState(void *h, DCB *dcb) { SERIAL_CALL(h, p->dcb = *dcb) }
BOOL SetupComm(void *h, DWORD in_queue, DWORD out_queue) { SERIAL_CALL(h, p->in_queue = in_queue; p->out_queue = out_queue) }
BOOL SetCommTimeouts(void *h, COMMTIMEOUTS *timeouts) { SERIAL_CALL(h, p->timeouts = *timeouts) }
BOOL EscapeCommFunction(void *h, DWORD func) { SERIAL_CALL(h, p->escape = func) }
BOOL GetCommModemStatus(void *h, DWORD *status) { SERIAL_CALL(h, *status = MS_CTS_ON | MS_DSR_ON) }
BOOL PurgeComm(void *h, DWORD flags)
{
    SERIAL_CALL(h, if (flags & PURGE_RXCLEAR) { p->answers.count = 0; p->answers.pos = 0; })
}
BOOL ClearCommError(void *h, int *errors, COMSTAT *stat)
{
    SERIAL_CALL(h, *errors = 0; stat->fBitFields = 0; stat->cbInQue = waiting(p); stat->cbOutQue = 0)
}
