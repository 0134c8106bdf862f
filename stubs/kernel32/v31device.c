/*
 * Stand-in for the V31 magnetic card reader/writer with card printer.
 * Not the real device: it keeps whether a card is inside, the card's
 * magnetic data and a clock offset, and answers each request at once,
 * echoing CMD with RPS "000", or RPS1 '1' for what it refuses.
 */
#include <string.h>
#include <time.h>
#include "v31device.h"

static const char version_text[] = "V31 STAND-IN 1.00";

static int card_inside = 1;
static unsigned char card_data[V31_MAX_FRAME];
static int card_len = 0;
static long clock_offset = 0;   /* seconds added to the local time now */

unsigned char v31_bcc(const unsigned char *frame, int etx)
{
    unsigned char bcc = 0;
    int i;
    for (i = 1; i <= etx; i++) bcc ^= frame[i];
    return bcc;
}

static void answer(v31_answers *out, unsigned char cmd, char rps1, const unsigned char *data, int ndata)
{
    unsigned char *f;
    if (out->count >= V31_MAX_ANSWERS) return;
    f = out->data[out->count];
    f[0] = V31_STX;
    f[1] = (unsigned char)(6 + ndata);
    f[2] = cmd;
    f[3] = (unsigned char)rps1;
    f[4] = '0';
    f[5] = '0';
    if (ndata > 0) memcpy(f + 6, data, ndata);
    f[6 + ndata] = V31_ETX;
    f[7 + ndata] = v31_bcc(f, 6 + ndata);
    out->len[out->count++] = 8 + ndata;
}

/* the local time now, counted as if it were UTC, so that gmtime/timegm give it back unchanged */
static time_t local_now(void)
{
    time_t now = time(NULL);
    struct tm tm;
    localtime_r(&now, &tm);
    return timegm(&tm);
}

static int two_digits(const unsigned char *p)
{
    if (p[0] < '0' || p[0] > '9' || p[1] < '0' || p[1] > '9') return -1;
    return (p[0] - '0') * 10 + (p[1] - '0');
}

/* yyMMddHHmmss: set the clock; 0 when the text is not a time */
static int set_clock(const unsigned char *args, int nargs)
{
    int v[6], i;
    struct tm tm;
    if (nargs != 12) return 0;
    for (i = 0; i < 6; i++) {
        if ((v[i] = two_digits(args + 2 * i)) < 0) return 0;
    }
    memset(&tm, 0, sizeof(tm));
    tm.tm_year = 100 + v[0];
    tm.tm_mon = v[1] - 1;
    tm.tm_mday = v[2];
    tm.tm_hour = v[3];
    tm.tm_min = v[4];
    tm.tm_sec = v[5];
    clock_offset = (long)(timegm(&tm) - local_now());
    return 1;
}

static void get_clock(unsigned char *text)
{
    time_t t = local_now() + clock_offset;
    struct tm tm;
    char buf[16];
    gmtime_r(&t, &tm);
    strftime(buf, sizeof(buf), "%y%m%d%H%M%S", &tm);
    memcpy(text, buf, 12);
}

void v31_request(unsigned char cmd, const unsigned char *args, int nargs, v31_answers *out)
{
    unsigned char data[16];

    out->count = 0;
    out->pos = 0;

    switch (cmd) {
    case 0x10:  /* initialize */
        card_inside = 1;
        answer(out, cmd, '0', NULL, 0);
        break;
    case 0x21:  /* sensor status */
        data[0] = card_inside ? 0x01 : 0x00;
        answer(out, cmd, '0', data, 1);
        break;
    case 0x53:  /* write, ISO write */
        if (!card_inside || nargs < 3 || nargs - 3 > V31_MAX_FRAME - 8) {
            answer(out, cmd, '1', NULL, 0);
            break;
        }
        card_len = nargs - 3;
        memcpy(card_data, args + 3, card_len);
        answer(out, cmd, '0', NULL, 0);
        break;
    case 0x33:  /* read: accepted now, the data follows as a second answer */
        answer(out, cmd, '0', NULL, 0);
        if (card_inside && card_len > 0) answer(out, cmd, '0', card_data, card_len);
        else answer(out, cmd, '1', NULL, 0);
        break;
    case 0x80:  /* eject */
        card_inside = 0;
        answer(out, cmd, '0', NULL, 0);
        break;
    case 0xE1:  /* set clock */
        answer(out, cmd, set_clock(args, nargs) ? '0' : '1', NULL, 0);
        break;
    case 0xF1:  /* get clock */
        get_clock(data);
        answer(out, cmd, '0', data, 12);
        break;
    case 0xF0:  /* get version */
        answer(out, cmd, '0', (const unsigned char *)version_text, (int)strlen(version_text));
        break;
    case 0x20: case 0x40: case 0x76: case 0x77: case 0x78:
    case 0x7B: case 0x7C: case 0x7E: case 0xA0:
        answer(out, cmd, '0', NULL, 0);
        break;
    default:
        answer(out, cmd, '1', NULL, 0);
        break;
    }
}
