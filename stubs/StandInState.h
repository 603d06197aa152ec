/* STAND-IN, not the real thing: the shared part of the stand-ins for the native RPC clients
 * PowerRpcClient.dll and SmartStandbyRpcClient.dll (see README.md). The simulated machine is a
 * table of Key=Value lines read from the file named by RPC_STANDIN_STATE; no service, firmware
 * or battery is reached. Each stand-in includes this file and so keeps a table of its own. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <uchar.h>

#define S_OK 0
#define E_FAIL ((int)0x80004005)
#define API __attribute__((visibility("default")))
#define MAX_KEYS 256

typedef unsigned char BOOL1; /* a bool marshalled as UnmanagedType.I1 */
typedef void (*SetStringValue)(const char16_t *value);

struct entry { char key[128]; char value[512]; };
static struct entry table[MAX_KEYS];
static int count;

static struct entry *find(struct entry *entries, int n, const char *key)
{
    for (int i = 0; i < n; i++)
        if (!strcmp(entries[i].key, key))
            return &entries[i];
    return NULL;
}

/* Reads the state file into entries: the number read, 0 with the variable unset, -1 when the file can't be read. */
static int read_state(struct entry *entries)
{
    const char *path = getenv("RPC_STANDIN_STATE");
    char line[sizeof entries->key + sizeof entries->value];
    int n = 0;
    FILE *file;
    if (!path)
        return 0;
    if (!(file = fopen(path, "r")))
        return -1;
    while (n < MAX_KEYS && fgets(line, sizeof line, file)) {
        char *eq = strchr(line, '=');
        line[strcspn(line, "\r\n")] = 0;
        if (line[0] == '#' || !eq)
            continue;
        *eq = 0;
        snprintf(entries[n].key, sizeof entries[n].key, "%s", line);
        snprintf(entries[n].value, sizeof entries[n].value, "%s", eq + 1);
        n++;
    }
    fclose(file);
    return n;
}

/* An initialize: the table read afresh; 1, or 0 when the file can't be read. */
static int load(void)
{
    int n = read_state(table);
    if (n < 0)
        return 0;
    count = n;
    return 1;
}

static void to_utf8(const char16_t *s, char *out, size_t size)
{
    size_t n = 0;
    while (*s && n + 4 < size) {
        unsigned long c = *s++;
        if (c >= 0xD800 && c < 0xDC00 && *s >= 0xDC00 && *s < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*s++ - 0xDC00);
        if (c < 0x80) {
            out[n++] = (char)c;
        } else if (c < 0x800) {
            out[n++] = (char)(0xC0 | c >> 6);
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[n++] = (char)(0xE0 | c >> 12);
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[n++] = (char)(0xF0 | c >> 18);
            out[n++] = (char)(0x80 | (c >> 12 & 0x3F));
            out[n++] = (char)(0x80 | (c >> 6 & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
}

static void to_utf16(const char *in, char16_t *out, size_t size)
{
    const unsigned char *s = (const unsigned char *)in;
    size_t n = 0;
    while (*s && n + 2 < size) {
        unsigned long c = *s++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more ? 0x3Fu >> more : 0x7Fu;
        while (more-- && (*s & 0xC0) == 0x80)
            c = c << 6 | (*s++ & 0x3F);
        if (c >= 0x10000) {
            out[n++] = (char16_t)(0xD800 + ((c - 0x10000) >> 10));
            out[n++] = (char16_t)(0xDC00 + (c & 0x3FF));
        } else {
            out[n++] = (char16_t)c;
        }
    }
    out[n] = 0;
}

/* A getter: key's comma-separated value into the outputs that fmt lists in parameter order:
 * 'i' int*, 'u' unsigned*, 'b' BOOL1*, 's' a SetStringValue called with the whole value,
 * 'c' a capability BOOL1*, true when the key is there. A missing key gives 0, false or no
 * string, and E_FAIL. */
static int get(const char *key, const char *fmt, ...)
{
    struct entry *e = find(table, count, key);
    const char *v = e ? e->value : "";
    va_list ap;
    va_start(ap, fmt);
    for (; *fmt; fmt++) {
        void *out = va_arg(ap, void *);
        char *end;
        if (*fmt == 'c') {
            *(BOOL1 *)out = e != NULL;
            continue;
        }
        if (*fmt == 's') {
            char16_t value[sizeof e->value];
            if (e) {
                to_utf16(v, value, sizeof value / sizeof *value);
                ((SetStringValue)out)(value);
            }
            continue;
        }
        if (*fmt == 'u')
            *(unsigned *)out = (unsigned)strtoul(v, &end, 10);
        else if (*fmt == 'b')
            *(BOOL1 *)out = strtol(v, &end, 10) != 0;
        else
            *(int *)out = (int)strtol(v, &end, 10);
        v = *end == ',' ? end + 1 : end;
    }
    va_end(ap);
    return e ? S_OK : E_FAIL;
}

/* A setter: writes into its getter's key, field by field, the inputs that fmt lists:
 * 'i' an int, 'b' a bool, 's' a UTF-16 string (the whole value), '-' a field left as it is;
 * the fields after them stay too. A missing key is not written, and gives E_FAIL. */
static int set(const char *key, const char *fmt, ...)
{
    struct entry *e = find(table, count, key);
    char value[sizeof e->value] = "";
    const char *old;
    size_t n = 0;
    va_list ap;
    if (!e)
        return E_FAIL;
    old = e->value;
    va_start(ap, fmt);
    for (; *fmt && n < sizeof value; fmt++) {
        size_t len = strcspn(old, ",");
        if (*fmt == 's') {
            to_utf8(va_arg(ap, const char16_t *), value, sizeof value);
            n = strlen(value);
            len = strlen(old);
        } else if (*fmt == '-')
            n += snprintf(value + n, sizeof value - n, "%.*s", (int)len, old);
        else
            n += snprintf(value + n, sizeof value - n, "%d", *fmt == 'b' ? va_arg(ap, int) != 0 : va_arg(ap, int));
        old += old[len] ? len + 1 : len;
        if (fmt[1] && n < sizeof value)
            n += snprintf(value + n, sizeof value - n, ",");
    }
    va_end(ap);
    if (*old && n < sizeof value)
        snprintf(value + n, sizeof value - n, ",%s", old);
    memcpy(e->value, value, sizeof value);
    return S_OK;
}
