/* Stand-in for the meter maker's mek.dll (meter exchange protocol), built as an ELF shared
   object for Mono on Linux. Opens an IEC 62056-21 programming session through the comm
   library that SetCommunications names and sends the password. */
#include "exchange_common.h"
#include <stdlib.h>
#include <time.h>

enum {
    E_OK = 0,
    E_NO_COMM = 1,
    E_LOAD = 2,
    E_SYMBOLS = 3,
    E_PORT = 4,
    E_SILENT = 5,
    E_PASSWORD = 6,
    E_REFUSED = 7,
    E_NO_FILE = 8,
    E_SETTINGS = 9,
};

static const char *descriptions[] = {
    "Нет ошибки",
    "Библиотека связи не задана",
    "Не удалось загрузить библиотеку связи",
    "В библиотеке связи нет нужных функций",
    "Ошибка обмена через порт",
    "Счетчик не отвечает",
    "Неверный пароль",
    "Счетчик отказал в доступе или ответил неверно",
    "Не найден файл настроек mek.txt",
    "Неверные настройки протокола",
};

typedef int (*io_fn)(uint8_t *buf, uint32_t len, uint32_t *count);

static void *lib;
static io_fn send_string, get_string;
static unsigned reply_ms = 3000;    /* the setting: how long to wait for each reply */

static long long now_ms(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return t.tv_sec * 1000LL + t.tv_nsec / 1000000;
}

static int parse_settings(const char *text)
{
    unsigned ms;
    if (sscanf(text, "%u", &ms) != 1 || ms == 0) return E_SETTINGS;
    reply_ms = ms;
    return E_OK;
}

int SetCommunications(const uint8_t *name)
{
    char path[4096];
    get_utf16(name, path, sizeof path);
    for (char *p = path; *p; p++)
        if (*p == '\\') *p = '/';
    if (lib) dlclose(lib);
    send_string = get_string = NULL;
    lib = dlopen(path, RTLD_NOW);
    if (!lib) return E_LOAD;
    send_string = (io_fn)dlsym(lib, "SendString");
    get_string = (io_fn)dlsym(lib, "GetString");
    return send_string && get_string ? E_OK : E_SYMBOLS;
}

static int send_bytes(const char *s, uint32_t len)
{
    uint32_t n = 0;
    return send_string((uint8_t *)s, len, &n) == 0 && n == len ? E_OK : E_PORT;
}

/* Reads one byte; 1 = got it, 0 = deadline passed, -1 = port error. */
static int recv_byte(uint8_t *c, long long deadline)
{
    uint32_t n;
    while (now_ms() < deadline) {
        if (get_string(c, 1, &n) != 0) return -1;
        if (n == 1) return 1;
    }
    return 0;
}

/* Reads a reply up to and including `last` (plus one BCC byte when bcc is set), or a single
   NAK/ACK. Returns E_OK, E_SILENT or E_PORT; the reply is in buf, its length in *len. */
static int recv_reply(char *buf, int size, int *len, char last, int bcc, long long end)
{
    long long deadline = now_ms() + reply_ms;
    int n = 0, r;
    uint8_t c;
    if (deadline > end) deadline = end;
    while ((r = recv_byte(&c, deadline)) == 1) {
        if (n < size - 1) buf[n++] = c;
        if (n == 1 && (c == 0x15 || c == 0x06)) break;
        if (n >= 2 && buf[n - 1 - bcc] == last) break;
    }
    buf[n] = 0;
    *len = n;
    if (r < 0) return E_PORT;
    return r == 0 ? E_SILENT : E_OK;
}

static char bcc_of(const char *s, int len)
{
    char x = 0;
    for (int i = 0; i < len; i++) x ^= s[i];
    return x;
}

int OpenDirect(const uint8_t *identifier, const uint8_t *password, uint16_t timeout, uint8_t comm)
{
    char id[128], pwd[128], out[300], in[300];
    int n, len, err;
    uint8_t junk[10];
    uint32_t got;
    long long end = now_ms() + (timeout ? timeout * 1000LL : reply_ms);
    (void)comm;

    if (!send_string || !get_string) return E_NO_COMM;
    get_utf16(identifier, id, sizeof id);
    get_utf16(password, pwd, sizeof pwd);
    do {    /* drop what is left on the line */
        if (get_string(junk, sizeof junk, &got) != 0) return E_PORT;
    } while (got);

    /* Request "/?<id>!" and the identification line "/XXXZ...". */
    n = snprintf(out, sizeof out, "/?%s!\r\n", id);
    if ((err = send_bytes(out, n))) return err;
    if ((err = recv_reply(in, sizeof in, &len, '\n', 0, end))) return err;
    char *ident = strchr(in, '/');
    if (!ident || strlen(ident) < 6) return E_REFUSED;

    /* Option select: programming mode, same speed; the meter sends P0 with its operand. */
    n = snprintf(out, sizeof out, "\x06" "0%c1\r\n", ident[4]);
    if ((err = send_bytes(out, n))) return err;
    if ((err = recv_reply(in, sizeof in, &len, 0x03, 1, end))) return err;
    if (len < 5 || in[0] != 0x01 || in[1] != 'P' || in[2] != '0' || bcc_of(in + 1, len - 2) != in[len - 1])
        return E_REFUSED;

    /* Password: SOH P1 STX (password) ETX BCC; ACK accepts it. */
    n = snprintf(out, sizeof out, "\x01P1\x02%s\x03", pwd);
    out[n] = bcc_of(out + 1, n - 1);
    if ((err = send_bytes(out, n + 1))) return err;
    if ((err = recv_reply(in, sizeof in, &len, 0x03, 1, end))) return err;
    if (in[0] == 0x06) return E_OK;
    return in[0] == 0x15 || strstr(in, "ERR") ? E_PASSWORD : E_REFUSED;
}

int GetErrorDescription(int code, uint8_t *buf, uint8_t len)
{
    return describe_error(descriptions, sizeof descriptions / sizeof *descriptions, code, buf, len);
}

/* Action 0: write the settings (reply timeout in ms) into buf and set *size; action 1: read them. */
int ExecuteSetting(uint8_t action, uint8_t *buf, uint32_t *size)
{
    char text[32];
    if (action == 0) {
        int n = snprintf(text, sizeof text, "%u\n", reply_ms);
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

/* Stands for the maker's settings dialog: takes the settings from mek.txt beside the library. */
int ShowSetting(void *app, void *parent)
{
    char text[32];
    (void)app; (void)parent;
    if (read_beside((void *)ShowSetting, "mek.txt", text, sizeof text) < 0) return E_NO_FILE;
    return parse_settings(text);
}
