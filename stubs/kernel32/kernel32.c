/* Stands for the Windows kernel32 INI-file calls GetPrivateProfileString(W) and
   WritePrivateProfileString(W) as Class/IniFile.cs declares them (CharSet.Unicode: UTF-16 strings).
   Built as libkernel32.so beside POS.exe; Mono finds it there for [DllImport("kernel32")].
   The file is kept as UTF-8 text; the path is used as given (a literal name relative to the
   working folder, as Mono's own file calls do). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <stdint.h>

typedef uint16_t wchar16;

static char *to_utf8(const wchar16 *s)
{
    size_t n = 0, i, o = 0;
    char *r;
    if (!s) return NULL;
    while (s[n]) n++;
    r = malloc(n * 4 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[i + 1] - 0xDC00);
            i++;
        }
        if (c < 0x80) r[o++] = (char)c;
        else if (c < 0x800) { r[o++] = 0xC0 | (c >> 6); r[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { r[o++] = 0xE0 | (c >> 12); r[o++] = 0x80 | ((c >> 6) & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
        else { r[o++] = 0xF0 | (c >> 18); r[o++] = 0x80 | ((c >> 12) & 0x3F); r[o++] = 0x80 | ((c >> 6) & 0x3F); r[o++] = 0x80 | (c & 0x3F); }
    }
    r[o] = 0;
    return r;
}

/* copies UTF-8 text into a UTF-16 buffer of size units (room for the ending 0); returns units copied */
static int copy_out(const char *s, size_t len, wchar16 *buf, int size)
{
    const unsigned char *p = (const unsigned char *)s, *e = p + len;
    int o = 0;
    if (size <= 0) return 0;
    while (p < e) {
        uint32_t c = *p++;
        if (c >= 0xF0 && p + 2 < e) { c = ((c & 7) << 18) | ((p[0] & 0x3F) << 12) | ((p[1] & 0x3F) << 6) | (p[2] & 0x3F); p += 3; }
        else if (c >= 0xE0 && p + 1 < e) { c = ((c & 15) << 12) | ((p[0] & 0x3F) << 6) | (p[1] & 0x3F); p += 2; }
        else if (c >= 0xC0 && p < e) { c = ((c & 31) << 6) | (p[0] & 0x3F); p += 1; }
        if (c >= 0x10000) {
            if (o + 2 > size - 1) break;
            c -= 0x10000;
            buf[o++] = 0xD800 + (c >> 10);
            buf[o++] = 0xDC00 + (c & 0x3FF);
        } else {
            if (o + 1 > size - 1) break;
            buf[o++] = (wchar16)c;
        }
    }
    buf[o] = 0;
    return o;
}

static char *read_file(const char *path, size_t *len)
{
    FILE *f = fopen(path, "rb");
    char *d;
    long n;
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    fseek(f, 0, SEEK_SET);
    d = malloc(n + 1);
    *len = fread(d, 1, n, f);
    d[*len] = 0;
    fclose(f);
    if (*len >= 3 && (unsigned char)d[0] == 0xEF && (unsigned char)d[1] == 0xBB && (unsigned char)d[2] == 0xBF) {
        memmove(d, d + 3, *len - 2);
        *len -= 3;
    }
    return d;
}

static void trim(const char **b, const char **e)
{
    while (*b < *e && (**b == ' ' || **b == '\t' || **b == '\r')) (*b)++;
    while (*e > *b && ((*e)[-1] == ' ' || (*e)[-1] == '\t' || (*e)[-1] == '\r')) (*e)--;
}

static int eq(const char *b, const char *e, const char *s)
{
    size_t n = (size_t)(e - b);
    return strlen(s) == n && strncasecmp(b, s, n) == 0;
}

/* line kinds while walking the file */
enum { L_OTHER, L_SECTION, L_KEY };

static int parse_line(const char *ls, const char *le, const char **nb, const char **ne, const char **vb, const char **ve)
{
    const char *b = ls, *e = le, *q;
    trim(&b, &e);
    if (b < e && *b == '[') {
        q = memchr(b, ']', e - b);
        if (!q) return L_OTHER;
        *nb = b + 1; *ne = q;
        trim(nb, ne);
        return L_SECTION;
    }
    if (b == e || *b == ';') return L_OTHER;
    q = memchr(b, '=', e - b);
    if (!q) return L_OTHER;
    *nb = b; *ne = q; trim(nb, ne);
    *vb = q + 1; *ve = e; trim(vb, ve);
    return L_KEY;
}

static int get_impl(const wchar16 *wsec, const wchar16 *wkey, const wchar16 *wdef, wchar16 *buf, int size, const wchar16 *wpath)
{
    char *sec = to_utf8(wsec), *key = to_utf8(wkey), *def = wdef ? to_utf8(wdef) : strdup(""), *path = to_utf8(wpath);
    size_t len = 0;
    char *d = path ? read_file(path, &len) : NULL;
    int r = -1, in = 0, o = 0;
    const char *p = d, *end = d ? d + len : NULL;
    while (d && p < end) {
        const char *le = memchr(p, '\n', end - p), *nb, *ne, *vb, *ve;
        int k;
        if (!le) le = end;
        k = parse_line(p, le, &nb, &ne, &vb, &ve);
        if (k == L_SECTION) in = sec && eq(nb, ne, sec);
        else if (k == L_KEY && in) {
            if (!key) {               /* list of keys, each ending in 0, then a last 0 */
                if (o + (int)(ne - nb) + 2 <= size) o += copy_out(nb, ne - nb, buf + o, size - o) + 1;
            } else if (eq(nb, ne, key)) {
                if (ve - vb >= 2 && (*vb == '"' || *vb == '\'') && ve[-1] == *vb) { vb++; ve--; }
                r = copy_out(vb, ve - vb, buf, size);
                break;
            }
        }
        p = le + 1;
    }
    if (!key && sec) {
        if (size > 0) { buf[o < size ? o : size - 1] = 0; }
        r = o;
    } else if (r < 0) {
        const char *b = def, *e = def + strlen(def);
        while (e > b && e[-1] == ' ') e--;
        r = copy_out(b, e - b, buf, size);
    }
    free(sec); free(key); free(def); free(path); free(d);
    return r;
}

static int64_t write_impl(const wchar16 *wsec, const wchar16 *wkey, const wchar16 *wval, const wchar16 *wpath)
{
    char *sec = to_utf8(wsec), *key = to_utf8(wkey), *val = to_utf8(wval), *path = to_utf8(wpath);
    size_t len = 0;
    char *d = path ? read_file(path, &len) : NULL;
    const char *p = d, *end = d ? d + len : NULL, *ins = NULL, *rep_b = NULL, *rep_e = NULL, *sec_b = NULL, *sec_e = NULL;
    int in = 0, found_sec = 0;
    FILE *f;
    if (!sec || !path) { free(sec); free(key); free(val); free(path); free(d); return 0; }
    while (d && p < end) {
        const char *le = memchr(p, '\n', end - p), *nb, *ne, *vb, *ve, *next;
        int k;
        if (!le) le = end;
        next = le < end ? le + 1 : end;
        k = parse_line(p, le, &nb, &ne, &vb, &ve);
        if (k == L_SECTION) {
            if (in) { sec_e = p; in = 0; }
            if (!found_sec && eq(nb, ne, sec)) { in = 1; found_sec = 1; sec_b = p; ins = next; }
        } else if (in && k == L_KEY) {
            ins = next;
            if (key && !rep_b && eq(nb, ne, key)) { rep_b = p; rep_e = next; }
        }
        p = next;
    }
    if (in) sec_e = end;
    f = fopen(path, "wb");
    if (!f) { free(sec); free(key); free(val); free(path); free(d); return 0; }
    if (!key) {                                      /* delete the section */
        if (found_sec) { fwrite(d, 1, sec_b - d, f); fwrite(sec_e, 1, end - sec_e, f); }
        else if (d) fwrite(d, 1, len, f);
    } else if (rep_b) {                              /* replace or delete the key's line */
        fwrite(d, 1, rep_b - d, f);
        if (val) fprintf(f, "%s=%s\r\n", key, val);
        fwrite(rep_e, 1, end - rep_e, f);
    } else if (!val) {
        if (d) fwrite(d, 1, len, f);
    } else if (found_sec) {                          /* add the key at the end of its section */
        fwrite(d, 1, ins - d, f);
        if (ins > d && ins[-1] != '\n') fputs("\r\n", f);
        fprintf(f, "%s=%s\r\n", key, val);
        fwrite(ins, 1, end - ins, f);
    } else {                                         /* add the section at the end of the file */
        if (d) { fwrite(d, 1, len, f); if (len && d[len - 1] != '\n') fputs("\r\n", f); }
        fprintf(f, "[%s]\r\n%s=%s\r\n", sec, key, val);
    }
    fclose(f);
    free(sec); free(key); free(val); free(path); free(d);
    return 1;
}

int GetPrivateProfileStringW(const wchar16 *s, const wchar16 *k, const wchar16 *def, wchar16 *buf, int size, const wchar16 *path)
{ return get_impl(s, k, def, buf, size, path); }
int GetPrivateProfileString(const wchar16 *s, const wchar16 *k, const wchar16 *def, wchar16 *buf, int size, const wchar16 *path)
{ return get_impl(s, k, def, buf, size, path); }
int64_t WritePrivateProfileStringW(const wchar16 *s, const wchar16 *k, const wchar16 *v, const wchar16 *path)
{ return write_impl(s, k, v, path); }
int64_t WritePrivateProfileString(const wchar16 *s, const wchar16 *k, const wchar16 *v, const wchar16 *path)
{ return write_impl(s, k, v, path); }
