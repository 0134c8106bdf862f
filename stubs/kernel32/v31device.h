/*
 * Stand-in for the V31 magnetic card reader/writer with card printer.
 * Not the real device: it keeps a card, its magnetic data and a clock,
 * and answers each V31 request at once, as the library expects.
 */
#ifndef V31DEVICE_H
#define V31DEVICE_H

#define V31_STX 0x02
#define V31_ETX 0x03
#define V31_MAX_FRAME 257
#define V31_MAX_ANSWERS 4

/* answer frames waiting for the host, in order */
typedef struct {
    unsigned char data[V31_MAX_ANSWERS][V31_MAX_FRAME];
    int len[V31_MAX_ANSWERS];
    int count;
    int pos;    /* bytes of the first frame already read (serial) */
} v31_answers;

/* XOR of the bytes from LEN through ETX (frame[1 .. etx]) */
unsigned char v31_bcc(const unsigned char *frame, int etx);

/* one request CMD with its argument bytes: drops the unread answers, queues the new ones */
void v31_request(unsigned char cmd, const unsigned char *args, int nargs, v31_answers *out);

#endif
