/*
 * Shared by the C stand-ins for drvutil.dll, ntutil.dll and PerformanceMonitor.dll: where the
 * simulated UPS keeps its files. The state file is named by UPS_STATE_FILE (default
 * /tmp/ups-sim/ups.state); events.log, driver.installed and hibernation.state lie beside it.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Writes the path of the file `name` beside the state file into buf; NULL names the state file. */
static inline void ups_file(char *buf, size_t size, const char *name)
{
    const char *state = getenv("UPS_STATE_FILE");
    const char *slash;

    if (state == NULL || *state == '\0')
    {
        state = "/tmp/ups-sim/ups.state";
    }
    slash = strrchr(state, '/');
    if (name == NULL)
    {
        snprintf(buf, size, "%s", state);
    }
    else if (slash == NULL)
    {
        snprintf(buf, size, "%s", name);
    }
    else
    {
        snprintf(buf, size, "%.*s/%s", (int)(slash - state), state, name);
    }
}

/* The number a one-line flag file beside the state file holds, or fallback when it is missing. */
static inline int ups_read_flag(const char *name, int fallback)
{
    char path[4096];
    FILE *f;
    int value = fallback;

    ups_file(path, sizeof(path), name);
    f = fopen(path, "r");
    if (f != NULL)
    {
        if (fscanf(f, "%d", &value) != 1)
        {
            value = fallback;
        }
        fclose(f);
    }
    return value;
}

/* The state file's key=number as 1 (nonzero) or 0; fallback when the file or the key is missing. */
static inline int ups_state_flag(const char *key, int fallback)
{
    char path[4096];
    char line[256];
    size_t length = strlen(key);
    FILE *f;
    int value = fallback;

    ups_file(path, sizeof(path), NULL);
    f = fopen(path, "r");
    if (f != NULL)
    {
        while (fgets(line, sizeof(line), f) != NULL)
        {
            if (strncmp(line, key, length) == 0 && line[length] == '=')
            {
                value = atoi(line + length + 1) != 0;
            }
        }
        fclose(f);
    }
    return value;
}
