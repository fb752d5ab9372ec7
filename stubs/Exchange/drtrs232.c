/* Stand-in for the meter maker's DrtRS232.dll (serial port access), built as an ELF shared
   object for Mono on Linux. Real serial I/O through termios on the port path and baud rate
   of its settings. */
#include "exchange_common.h"
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdlib.h>
#include <termios.h>
#include <unistd.h>

enum {
    E_OK = 0,
    E_NOT_OPEN = 1,     /* R_ERR_PORT_NOT_OPEN in Comm.cs */
    E_OPEN = 2,
    E_BAUD = 3,
    E_NO_FILE = 4,
    E_WRITE = 5,
    E_READ = 6,
    E_SETTINGS = 7,
};

static const char *descriptions[] = {
    "Нет ошибки",
    "Порт не открыт",
    "Не удалось открыть порт",
    "Неподдерживаемая скорость обмена",
    "Не найден файл настроек DrtRS232.txt",
    "Ошибка записи в порт",
    "Ошибка чтения из порта",
    "Неверные настройки порта",
};

static char port[256] = "/dev/ttyS0";
static unsigned baud = 9600;
static int fd = -1;
static void *monitor;

static speed_t speed_of(unsigned b)
{
    switch (b) {
    case 300: return B300;
    case 600: return B600;
    case 1200: return B1200;
    case 2400: return B2400;
    case 4800: return B4800;
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    case 115200: return B115200;
    default: return 0;
    }
}

/* Parses "port\nbaud" text into the settings. */
static int parse_settings(const char *text)
{
    char p[256];
    unsigned b;
    if (sscanf(text, "%255[^\r\n]%*[\r\n]%u", p, &b) != 2) return E_SETTINGS;
    if (!speed_of(b)) return E_BAUD;
    strcpy(port, p);
    baud = b;
    return E_OK;
}

int SetCommunication(const uint8_t *name)
{
    (void)name;
    return E_OK;
}

int Activate(void *parent)
{
    struct termios t;
    (void)parent;
    if (fd >= 0) close(fd);
    fd = open(port, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0) return E_OPEN;
    if (tcgetattr(fd, &t) == 0) {
        cfmakeraw(&t);
        t.c_cflag |= CLOCAL | CREAD;
        t.c_cc[VMIN] = 0;
        t.c_cc[VTIME] = 0;
        cfsetispeed(&t, speed_of(baud));
        cfsetospeed(&t, speed_of(baud));
        tcsetattr(fd, TCSANOW, &t);
        tcflush(fd, TCIOFLUSH);
    }
    return E_OK;
}

int DeActivate(void)
{
    if (fd >= 0) close(fd);
    fd = -1;
    return E_OK;
}

int GetState(int32_t *state)
{
    *state = fd >= 0;
    return E_OK;
}

int GetErrorDescription(int code, uint8_t *buf, uint8_t len)
{
    return describe_error(descriptions, sizeof descriptions / sizeof *descriptions, code, buf, len);
}

/* Action 0: write the settings into buf and set *size; action 1: read them from buf. */
int ExecuteSetting(uint8_t action, uint8_t *buf, uint32_t *size)
{
    char text[300];
    if (action == 0) {
        int n = snprintf(text, sizeof text, "%s\n%u\n", port, baud);
        if ((uint32_t)n > *size) return E_SETTINGS;
        memcpy(buf, text, n);
        *size = n;
        return E_OK;
    }
    if (*size == 0 || *size >= sizeof text) return E_SETTINGS;
    memcpy(text, buf, *size);
    text[*size] = 0;
    return parse_settings(text);
}

int SetExchangeMonitorCallBack(void *callback)
{
    monitor = callback;
    return E_OK;
}

/* Stands for the maker's settings dialog: takes the settings from DrtRS232.txt beside the library. */
int ShowSetting(void *app, void *parent)
{
    char text[300];
    (void)app; (void)parent;
    if (read_beside((void *)ShowSetting, "DrtRS232.txt", text, sizeof text) < 0) return E_NO_FILE;
    return parse_settings(text);
}

int SendString(const uint8_t *buf, uint32_t len, uint32_t *sent)
{
    uint32_t done = 0;
    *sent = 0;
    if (fd < 0) return E_NOT_OPEN;
    while (done < len) {
        ssize_t n = write(fd, buf + done, len - done);
        if (n < 0 && errno == EAGAIN) {
            struct pollfd p = { fd, POLLOUT, 0 };
            poll(&p, 1, 100);
            continue;
        }
        if (n < 0) return E_WRITE;
        done += n;
    }
    *sent = done;
    return E_OK;
}

/* The SESSION argument and the window handle that follow are not used. */
int ConnectToDevice(uint8_t action)
{
    (void)action;
    return E_OK;
}

/* Returns what has arrived, up to len bytes, waiting at most 5 ms; 0 bytes when nothing did. */
int GetString(uint8_t *buf, uint32_t len, uint32_t *received)
{
    struct pollfd p = { fd, POLLIN, 0 };
    *received = 0;
    if (fd < 0) return E_NOT_OPEN;
    if (poll(&p, 1, 5) <= 0) return E_OK;
    ssize_t n = read(fd, buf, len);
    if (n < 0) return (errno == EAGAIN || errno == EINTR) ? E_OK : E_READ;
    *received = n;
    return E_OK;
}
