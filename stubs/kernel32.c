/* Stand-in for the two kernel32 INI functions that OperINI calls through DllImport("kernel32"),
   built as libkernel32.so beside the program: GetPrivateProfileString and
   WritePrivateProfileString. Section and key names match without regard to case; backslashes in
   the path count as separators. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct { const char *s; size_t n; } span;

static void unix_path(const char *path, char *out, size_t size) {
    snprintf(out, size, "%s", path ? path : "");
    for (char *p = out; *p; p++) {
        if (*p == '\\') {
            *p = '/';
        }
    }
}

/* The whole file, NUL-terminated; an empty text when it cannot be read. */
static char *load(const char *name) {
    long n = 0;
    FILE *f = fopen(name, "rb");
    if (f && fseek(f, 0, SEEK_END) == 0) {
        n = ftell(f);
        rewind(f);
    }
    char *text = malloc(n > 0 ? n + 1 : 1);
    n = (f && n > 0) ? (long)fread(text, 1, n, f) : 0;
    text[n] = 0;
    if (f) {
        fclose(f);
    }
    return text;
}

static span trim(const char *s, const char *e) {
    while (s < e && isspace((unsigned char)*s)) s++;
    while (e > s && isspace((unsigned char)e[-1])) e--;
    return (span){ s, (size_t)(e - s) };
}

static int same(span a, const char *b) {
    return b && strlen(b) == a.n && strncasecmp(a.s, b, a.n) == 0;
}

/* 1 for a [section] line, with its name; 2 for a key=value line; 0 for anything else. */
static int parse(const char *s, const char *e, span *name, span *value) {
    span t = trim(s, e);
    if (t.n >= 2 && t.s[0] == '[' && t.s[t.n - 1] == ']') {
        *name = trim(t.s + 1, t.s + t.n - 1);
        return 1;
    }
    const char *eq = t.n ? memchr(t.s, '=', t.n) : NULL;
    if (eq == NULL || t.s[0] == ';') {
        return 0;
    }
    *name = trim(t.s, eq);
    *value = trim(eq + 1, t.s + t.n);
    return 2;
}

/* A key's value, or the default, cut to the buffer; with a null key, every key name of the
   section, each ending in NUL, with one more NUL after the last. The length is returned without
   the last terminator. */
int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buf, int size, const char *path) {
    if (buf == NULL || size <= 0) {
        return 0;
    }
    char name[4096];
    unix_path(path, name, sizeof name);
    char *text = load(name);
    span found = { def ? def : "", def ? strlen(def) : 0 }, field, value;
    int in = 0, len = 0;
    for (char *s = text; *s; ) {
        char *e = s + strcspn(s, "\n");
        int kind = parse(s, e, &field, &value);
        if (kind == 1) {
            in = same(field, section);
        } else if (kind == 2 && in && key == NULL) {
            if (len + (int)field.n + 2 <= size) {
                memcpy(buf + len, field.s, field.n);
                len += field.n;
                buf[len++] = 0;
            }
        } else if (kind == 2 && in && same(field, key)) {
            found = value;
            break;
        }
        s = *e ? e + 1 : e;
    }
    if (key != NULL) {
        len = found.n < (size_t)size ? (int)found.n : size - 1;
        memcpy(buf, found.s, len);
    }
    buf[len] = 0;
    free(text);
    return len;
}

/* Adds or replaces the key, adding the section when missing; a null value deletes the key, a
   null key deletes the section. Nonzero when the file was written. */
long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *path) {
    if (section == NULL) {
        return 0;
    }
    char name[4096];
    unix_path(path, name, sizeof name);
    char *text = load(name);
    size_t cap = strlen(text) + strlen(section) + (key ? strlen(key) : 0) + (val ? strlen(val) : 0) + 16;
    char *out = malloc(cap);
    size_t n = 0;
    long insert_at = -1;
    int in = 0, done = 0;
    span field, value;
    for (char *s = text; *s; ) {
        char *e = s + strcspn(s, "\n");
        e += *e ? 1 : 0;
        int kind = parse(s, e, &field, &value);
        if (kind == 1) {
            in = same(field, section);
        }
        if (in && key != NULL && kind == 2 && !done && same(field, key)) {
            done = 1;
            if (val != NULL) {
                n += sprintf(out + n, "%s=%s\r\n", key, val);
            }
        } else if (!(in && key == NULL)) {
            memcpy(out + n, s, e - s);
            n += e - s;
            if (in && trim(s, e).n > 0) {
                insert_at = n;
            }
        }
        s = e;
    }
    if (key != NULL && val != NULL && !done) {
        char *add = malloc(cap);
        if (insert_at < 0) {
            insert_at = n;
            sprintf(add, "%s[%s]\r\n%s=%s\r\n", (n && out[n - 1] != '\n') ? "\r\n" : "", section, key, val);
        } else {
            sprintf(add, "%s%s=%s\r\n", out[insert_at - 1] != '\n' ? "\r\n" : "", key, val);
        }
        size_t added = strlen(add);
        memmove(out + insert_at + added, out + insert_at, n - insert_at);
        memcpy(out + insert_at, add, added);
        n += added;
        free(add);
    }
    FILE *f = fopen(name, "wb");
    long ok = f != NULL && fwrite(out, 1, n, f) == n;
    if (f != NULL && fclose(f) != 0) {
        ok = 0;
    }
    free(out);
    free(text);
    return ok;
}
