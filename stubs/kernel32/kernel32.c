/* Stand-in for Windows' kernel32 on this machine: the two profile functions that clsIni calls,
 * GetPrivateProfileString and WritePrivateProfileString, over plain INI files. Section and key
 * names match without regard to case; white space around names and values is dropped. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *load(const char *file)
{
    FILE *f = fopen(file, "rb");
    char *text;
    long n;

    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    n = ftell(f);
    rewind(f);
    text = malloc(n + 1);
    n = (long)fread(text, 1, n, f);
    text[n] = 0;
    fclose(f);
    return text;
}

static void trim(const char **s, const char **e)
{
    while (*s < *e && isspace((unsigned char)**s))
        (*s)++;
    while (*e > *s && isspace((unsigned char)(*e)[-1]))
        (*e)--;
}

static int same(const char *s, const char *e, const char *name)
{
    trim(&s, &e);
    return (size_t)(e - s) == strlen(name) && strncasecmp(s, name, e - s) == 0;
}

/* Returns the start of key's line in [sec], or NULL. *end is set past that line, else past the
 * section's last line that is not blank, else NULL where the section is missing. */
static char *find(char *text, const char *sec, const char *key, char **end)
{
    char *p, *next;
    int in = 0;

    *end = NULL;
    for (p = text; *p; p = next) {
        char *e = strchr(p, '\n'), *s = p, *eq;

        next = e ? e + 1 : p + strlen(p);
        e = e ? e : next;
        while (s < e && isspace((unsigned char)*s))
            s++;
        eq = memchr(s, '=', e - s);
        if (*s == '[') {
            char *rb = memchr(s, ']', e - s);

            if (in)
                break;
            in = rb && same(s + 1, rb, sec);
            if (in)
                *end = next;
        } else if (in && eq && same(s, eq, key)) {
            *end = next;
            return p;
        } else if (in && s < e) {
            *end = next;
        }
    }
    return NULL;
}

int GetPrivateProfileString(const char *sec, const char *key, const char *def, char *buf, int size, const char *file)
{
    char *text = load(file), *end, *line = text ? find(text, sec, key, &end) : NULL;
    const char *s = def, *e = def + strlen(def);
    int n;

    if (line) {
        s = strchr(line, '=') + 1;
        e = end;
    }
    trim(&s, &e);
    n = (int)(e - s) < size - 1 ? (int)(e - s) : size - 1;
    if (n < 0)
        n = 0;
    if (size > 0) {
        memcpy(buf, s, n);
        buf[n] = 0;
    }
    free(text);
    return n;
}

int WritePrivateProfileString(const char *sec, const char *key, const char *val, const char *file)
{
    char *text = load(file), *end, *line, *head;
    FILE *f;

    if (!text)
        text = calloc(1, 1);
    line = find(text, sec, key, &end);
    head = line ? line : end ? end : text + strlen(text);
    f = fopen(file, "wb");
    if (!f) {
        free(text);
        return 0;
    }
    fwrite(text, 1, head - text, f);
    if (head > text && head[-1] != '\n')
        fputc('\n', f);
    if (!end)
        fprintf(f, "[%s]\n", sec);
    fprintf(f, "%s=%s\n", key, val);
    fputs(end ? end : head, f);
    fclose(f);
    free(text);
    return 1;
}
