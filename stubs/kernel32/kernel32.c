/*
 * Stand-in for the two Windows profile functions of kernel32 that Configuation imports
 * (DllImport("kernel32")): GetPrivateProfileString and WritePrivateProfileString. There is no
 * kernel32 under Mono; the build compiles this file into libkernel32.so beside the program,
 * where Mono finds it for that import. The INI file is "[section]" lines and "key=value" lines;
 * section and key names are compared without regard to case.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct
{
    char **lines;
    int count;
} IniLines;

static void free_lines(IniLines *ini)
{
    for (int i = 0; i < ini->count; i++)
        free(ini->lines[i]);
    free(ini->lines);
}

static IniLines read_lines(const char *file)
{
    IniLines ini = { NULL, 0 };
    FILE *f = fopen(file, "r");
    char *line = NULL;
    size_t capacity = 0;
    ssize_t length;
    if (f == NULL)
        return ini;
    while ((length = getline(&line, &capacity, f)) >= 0)
    {
        while (length > 0 && (line[length - 1] == '\n' || line[length - 1] == '\r'))
            line[--length] = '\0';
        ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + 1));
        ini.lines[ini.count++] = strdup(line);
    }
    free(line);
    fclose(f);
    return ini;
}

/* Copies s without leading and trailing blanks into out (at most size - 1 characters). */
static void trimmed(const char *s, size_t length, char *out, size_t size)
{
    while (length > 0 && isspace((unsigned char)*s))
    {
        s++;
        length--;
    }
    while (length > 0 && isspace((unsigned char)s[length - 1]))
        length--;
    if (length >= size)
        length = size - 1;
    memcpy(out, s, length);
    out[length] = '\0';
}

/* 1 if line is a section header; its name goes to name. */
static int section_name(const char *line, char *name, size_t size)
{
    char text[1024];
    trimmed(line, strlen(line), text, sizeof(text));
    size_t length = strlen(text);
    if (length < 2 || text[0] != '[' || text[length - 1] != ']')
        return 0;
    trimmed(text + 1, length - 2, name, size);
    return 1;
}

/* The value of line if it holds key, else NULL. */
static const char *key_value(const char *line, const char *key)
{
    char name[1024];
    const char *equal = strchr(line, '=');
    if (equal == NULL)
        return NULL;
    trimmed(line, equal - line, name, sizeof(name));
    return strcasecmp(name, key) == 0 ? equal + 1 : NULL;
}

/*
 * Finds key in [section]. Returns the index of its line, or -1; *section_end is the index after
 * the section's last non-blank line, or -1 where the section is missing.
 */
static int find_key(IniLines *ini, const char *section, const char *key, int *section_end)
{
    char name[1024];
    int inside = 0;
    *section_end = -1;
    for (int i = 0; i < ini->count; i++)
    {
        if (section_name(ini->lines[i], name, sizeof(name)))
        {
            inside = strcasecmp(name, section) == 0;
            if (inside)
                *section_end = i + 1;
        }
        else if (inside)
        {
            if (key_value(ini->lines[i], key) != NULL)
                return i;
            trimmed(ini->lines[i], strlen(ini->lines[i]), name, sizeof(name));
            if (name[0] != '\0')
                *section_end = i + 1;
        }
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *file)
{
    IniLines ini = read_lines(file);
    int section_end;
    int line = find_key(&ini, section, key, &section_end);
    const char *value = def != NULL ? def : "";
    char found[4096];
    if (line >= 0)
    {
        const char *raw = key_value(ini.lines[line], key);
        trimmed(raw, strlen(raw), found, sizeof(found));
        value = found;
    }
    int copied = 0;
    if (size > 0)
    {
        copied = (int)strlen(value);
        if (copied > size - 1)
            copied = size - 1;
        memcpy(buffer, value, copied);
        buffer[copied] = '\0';
    }
    free_lines(&ini);
    return copied;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    IniLines ini = read_lines(file);
    int section_end;
    int line = find_key(&ini, section, key, &section_end);
    size_t length = strlen(key) + strlen(value) + 2;
    char *entry = malloc(length);
    snprintf(entry, length, "%s=%s", key, value);
    if (line >= 0)
    {
        free(ini.lines[line]);
        ini.lines[line] = entry;
    }
    else
    {
        /* A missing section is added at the end; a missing key after the section's last line. */
        int added = section_end < 0 ? 2 : 1;
        int at = section_end < 0 ? ini.count : section_end;
        ini.lines = realloc(ini.lines, sizeof(char *) * (ini.count + added));
        memmove(ini.lines + at + added, ini.lines + at, sizeof(char *) * (ini.count - at));
        if (section_end < 0)
        {
            length = strlen(section) + 3;
            ini.lines[at] = malloc(length);
            snprintf(ini.lines[at], length, "[%s]", section);
        }
        ini.lines[at + added - 1] = entry;
        ini.count += added;
    }
    FILE *f = fopen(file, "w");
    if (f != NULL)
    {
        for (int i = 0; i < ini.count; i++)
            fprintf(f, "%s\n", ini.lines[i]);
        fclose(f);
    }
    free_lines(&ini);
    return f != NULL;
}
