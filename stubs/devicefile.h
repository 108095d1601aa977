/* Part of the stand-ins for the outside DLLs (see README): reads the device file that the
   variable MIDATRA_DEVICES names. Each line is one device or sensor, its words split by blanks;
   blank lines and lines starting with '#' are passed over (devices.txt shows the format). */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_DEVICES 64
#define MAX_WORDS 6

struct device
{
    char word[MAX_WORDS][64];
};

static struct device devices[MAX_DEVICES];
static int device_count;
static char loaded_name[4096];

/* Reads the file when the variable names another one than last time; till then,
   what the program wrote to a device stays. */
static void load_devices(void)
{
    const char *name = getenv("MIDATRA_DEVICES");
    char line[512];
    FILE *f;

    if (name == NULL || strcmp(name, loaded_name) == 0)
        return;
    snprintf(loaded_name, sizeof loaded_name, "%s", name);
    device_count = 0;
    f = fopen(name, "r");
    if (f == NULL)
        return;
    while (device_count < MAX_DEVICES && fgets(line, sizeof line, f) != NULL)
    {
        struct device *d = &devices[device_count];
        memset(d, 0, sizeof *d);
        if (sscanf(line, "%63s %63s %63s %63s %63s %63s", d->word[0], d->word[1], d->word[2],
                   d->word[3], d->word[4], d->word[5]) >= 1 && d->word[0][0] != '#')
            device_count++;
    }
    fclose(f);
}

/* The device with this index (0, 1, ...) among the lines of this kind, or NULL. */
static struct device *nth_device(const char *kind, int index)
{
    int i;

    load_devices();
    for (i = 0; i < device_count; i++)
    {
        if (strcasecmp(devices[i].word[0], kind) == 0 && index-- == 0)
            return &devices[i];
    }
    return NULL;
}

static int count_devices(const char *kind)
{
    int n = 0;

    while (nth_device(kind, n) != NULL)
        n++;
    return n;
}
