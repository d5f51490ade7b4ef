/*
 * fdmduo: stand-in for the FDM-DUO transceiver, the device that BandPlan writes.
 * Not the radio: a pseudo-terminal, linked at /dev/ttyUSB0 (or the path given), that holds the
 * radio's memory zones and answers the service protocol as Form1.SendCmd speaks it.
 * It starts in CAT mode and answers nothing until it receives "SE1;".
 * Usage: fdmduo [-u MAJOR.MINOR] [-r] [PATH]   -u: UI version (3.6), -r: receiver-only firmware.
 * It lives as long as the process; SIGTERM or SIGINT removes the link.
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define NZONE 16
#define ZONESIZE 256

static unsigned char zone[NZONE][ZONESIZE];
static const char *link_path = "/dev/ttyUSB0";
static int master;
static int wzone, waddr, wleft;   /* zone write started by 0xD6 d4 0x01 */

static void quit(int sig)
{
    (void)sig;
    unlink(link_path);
    _exit(0);
}

static long now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000L + ts.tv_nsec / 1000000L;
}

static void answer(const unsigned char *data, int n)
{
    if (write(master, data, n) != n)
        perror("fdmduo: write");
}

static void answer_byte(unsigned char b)
{
    answer(&b, 1);
}

/* one service command: [d1 d2 d3 d4 cmd] */
static void command(const unsigned char *f)
{
    int d1 = f[0], d2 = f[1], d3 = f[2], d4 = f[3];
    int addr = d2 * d1;

    switch (f[4]) {
    case 0xCA:                                   /* model number */
        if (d4 == 0xFE)
            answer_byte(0x00);
        break;
    case 0xD6:
        if (d3 >= NZONE || addr + d1 > ZONESIZE)
            break;
        if (d4 == 0xFE) {                        /* read d1 bytes of zone d3 at block d2 */
            answer(&zone[d3][addr], d1);
        } else if (d4 == 0x01) {                 /* start writing d1 bytes */
            wzone = d3;
            waddr = addr;
            wleft = d1;
            answer_byte(0x00);
        }
        break;
    case 0xDE:                                   /* next data bytes of the write */
        for (int i = 0; i < 4 && wleft > 0; i++, wleft--)
            zone[wzone][waddr++] = f[i];
        answer_byte(0x00);
        break;
    case 0xC5:                                   /* save zone d3 */
        if (d2 == 0xFF)
            answer_byte(0x00);
        break;
    case 0x55:                                   /* descrambling state: off */
        if (d4 == 0xAA)
            answer_byte(0x00);
        break;
    }
}

int main(int argc, char **argv)
{
    int major = 3, minor = 6, receiver = 0, opt;

    while ((opt = getopt(argc, argv, "u:r")) != -1) {
        if (opt == 'u' && sscanf(optarg, "%d.%d", &major, &minor) == 2)
            continue;
        if (opt == 'r') {
            receiver = 1;
            continue;
        }
        fprintf(stderr, "usage: %s [-u MAJOR.MINOR] [-r] [PATH]\n", argv[0]);
        return 2;
    }
    if (optind < argc)
        link_path = argv[optind];

    /* zone 2: UI version, firmware signature, serial number */
    zone[2][8] = major;
    zone[2][9] = minor;
    zone[2][15] = receiver ? 0x54 : 0x26;
    zone[2][17] = receiver ? 0xBD : 0xA6;
    zone[2][40] = 0xB3;
    zone[2][41] = 0xAE;
    memcpy(&zone[2][42], "FDMDUO00012345", 14);

    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) < 0 || unlockpt(master) < 0) {
        perror("fdmduo: pseudo-terminal");
        return 1;
    }
    /* our own slave descriptor: the program's open/close cycles never hang up the master */
    int slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    struct termios tio;
    if (slave < 0 || tcgetattr(slave, &tio) < 0) {
        perror("fdmduo: slave");
        return 1;
    }
    cfmakeraw(&tio);
    tcsetattr(slave, TCSANOW, &tio);

    unlink(link_path);
    if (symlink(ptsname(master), link_path) < 0) {
        perror(link_path);
        return 1;
    }
    signal(SIGTERM, quit);
    signal(SIGINT, quit);
    signal(SIGHUP, quit);
    printf("fdmduo: %s -> %s\n", link_path, ptsname(master));
    fflush(stdout);

    int service = 0;
    unsigned char cat[4] = { 0 }, frame[5];
    int nframe = 0;
    long first = 0;
    struct pollfd pfd = { master, POLLIN, 0 };

    for (;;) {
        unsigned char buf[256];
        if (poll(&pfd, 1, 100) <= 0)
            continue;
        int n = read(master, buf, sizeof buf);
        if (n <= 0) {
            usleep(10000);
            continue;
        }
        for (int i = 0; i < n; i++) {
            if (!service) {                      /* CAT mode: wait for "SE1;" */
                memmove(cat, cat + 1, 3);
                cat[3] = buf[i];
                service = memcmp(cat, "SE1;", 4) == 0;
                continue;
            }
            /* a command whose five bytes do not all arrive within 100 ms is dropped */
            if (nframe > 0 && now_ms() - first > 100)
                nframe = 0;
            if (nframe == 0)
                first = now_ms();
            frame[nframe++] = buf[i];
            if (nframe == 5) {
                command(frame);
                nframe = 0;
            }
        }
    }
}
