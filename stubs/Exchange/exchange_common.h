/* Helpers shared by the stand-ins of DrtRS232.dll and mek.dll (drtrs232.c, mek.c). */
#ifndef EXCHANGE_COMMON_H
#define EXCHANGE_COMMON_H

#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* Writes UTF-8 text as UTF-16LE into out, at most len chars, zero-terminated when room is left. */
static inline void put_utf16(const char *s, uint8_t *out, int len)
{
    const unsigned char *p = (const unsigned char *)s;
    int n = 0;
    while (*p && n < len) {
        unsigned c = *p++;
        if (c >= 0xE0 && p[0] && p[1]) { c = ((c & 0x0F) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p[0]) { c = ((c & 0x1F) << 6) | (p[0] & 0x3F); p++; }
        out[2 * n] = c & 0xFF;
        out[2 * n + 1] = c >> 8;
        n++;
    }
    if (n < len) out[2 * n] = out[2 * n + 1] = 0;
}

/* Reads zero-terminated UTF-16LE text as UTF-8 into out (size bytes). */
static inline void get_utf16(const uint8_t *in, char *out, int size)
{
    int n = 0;
    for (; in && (in[0] | in[1]) && n < size - 3; in += 2) {
        unsigned c = in[0] | (in[1] << 8);
        if (c < 0x80) out[n++] = c;
        else if (c < 0x800) { out[n++] = 0xC0 | (c >> 6); out[n++] = 0x80 | (c & 0x3F); }
        else { out[n++] = 0xE0 | (c >> 12); out[n++] = 0x80 | ((c >> 6) & 0x3F); out[n++] = 0x80 | (c & 0x3F); }
    }
    out[n] = 0;
}

/* Opens the file `name` in the folder of the library that holds `sym`. */
static inline FILE *open_beside(void *sym, const char *name)
{
    Dl_info info;
    char path[4096];
    if (!dladdr(sym, &info) || !info.dli_fname) return NULL;
    snprintf(path, sizeof path, "%s", info.dli_fname);
    char *slash = strrchr(path, '/');
    if (slash) slash[1] = 0; else path[0] = 0;
    strncat(path, name, sizeof path - strlen(path) - 1);
    return fopen(path, "r");
}

/* GetErrorDescription of both libraries: the description of code from their table. */
static inline int describe_error(const char *const *table, int count, int code, uint8_t *buf, uint8_t len)
{
    char text[64];
    if (code >= 0 && code < count)
        put_utf16(table[code], buf, len);
    else {
        snprintf(text, sizeof text, "Неизвестная ошибка %d", code);
        put_utf16(text, buf, len);
    }
    return 0;
}

/* Reads the file `name` beside the library that holds `sym` into text; -1 when it is missing. */
static inline int read_beside(void *sym, const char *name, char *text, size_t size)
{
    FILE *f = open_beside(sym, name);
    size_t n;
    if (!f) return -1;
    n = fread(text, 1, size - 1, f);
    fclose(f);
    text[n] = 0;
    return 0;
}

#endif
