/* Stand-in for ISMASUSB.dll, the driver of the Apollo USB devices. The devices are the
   "apollo" lines of the device file: apollo <serial> <state> <NIOS version> <USB voltage> <last calibration>.
   The state is the device's config word: PWDN (powered down), APP1 or APP2 (running, in use).
   A powered-down device answers no read but that of its config word. */
#include <stdbool.h>
#include "devicefile.h"

#define BLOCK_SIZE 512u
#define CONFIG_WORD 0x800Cu
#define NIOS_VERSION 0x8008u
#define USB_VOLTAGE 0x8024u
#define SERIAL 0x9000u
#define COMMAND_BLOCK (0x41u * BLOCK_SIZE)
#define LAST_CALIB (12u * 32u * BLOCK_SIZE * BLOCK_SIZE)
#define LAST_CALIB_LENGTH (8u * BLOCK_SIZE * BLOCK_SIZE)
#define TASK_SHUTDOWN 5
#define TASK_BOOTUP 6

static struct device *opened;

int GetNumberOfDevices(int *n)
{
    *n = count_devices("apollo");
    return *n;
}

int GetDevicePath(int index, char *path)
{
    struct device *d = nth_device("apollo", index);

    if (d == NULL)
        return 0;
    sprintf(path, "\\\\?\\usb#vid_apollo#%s", d->word[1]);
    return 1;
}

/* Sets the access list of the first n devices; returns how many were set. */
int SetDeviceDacl(int *n)
{
    int count = count_devices("apollo");

    return *n < count ? *n : count;
}

int QueryDevices(const char *device)
{
    return strcmp(device, "disk") == 0 ? count_devices("apollo") : 0;
}

int OpenDevice(int device)
{
    opened = nth_device("apollo", device);
    return opened != NULL;
}

bool IsAssigned(void)
{
    return opened != NULL;
}

bool Close(void)
{
    bool was_open = opened != NULL;

    opened = NULL;
    return was_open;
}

int ReadMemory(unsigned int range, unsigned int offset, unsigned int length, unsigned char *buffer)
{
    int year = 2000, month = 0, day = 0, build = 0;
    float voltage;
    char descriptor[256];
    unsigned int i, descriptor_length;

    if (opened == NULL)
        return 0;
    memset(buffer, 0, length);
    if (offset == CONFIG_WORD)
    {
        memcpy(buffer, opened->word[2], length < 4 ? length : 4);
        return length;
    }
    if (strcmp(opened->word[2], "PWDN") == 0)
        return 0;

    if (offset == NIOS_VERSION && length >= 4)
    {
        sscanf(opened->word[3], "%d.%d.%d.%d", &year, &month, &day, &build);
        buffer[0] = year - 2000;
        buffer[1] = month;
        buffer[2] = day;
        buffer[3] = build;
    }
    else if (offset == USB_VOLTAGE && length >= 4)
    {
        voltage = strtof(opened->word[4], NULL);
        memcpy(buffer, &voltage, 4);
    }
    else if (offset == SERIAL)
    {
        memset(buffer, ' ', length);
        memcpy(buffer, opened->word[1], strlen(opened->word[1]) < length ? strlen(opened->word[1]) : length);
    }
    else if (offset >= LAST_CALIB && offset - LAST_CALIB < LAST_CALIB_LENGTH)
    {
        /* the file descriptor of the last calibration; erased flash (0xFF) where there was none */
        descriptor[0] = 0;
        if (strcmp(opened->word[5], "none") != 0 && opened->word[5][0] != 0)
            snprintf(descriptor, sizeof descriptor, "\r\n<FD>\r\n\t<AnalogInput.001 LastCalib=\"%s\"/>\r\n</FD>\r\n", opened->word[5]);
        descriptor_length = strlen(descriptor);
        for (i = 0; i < length; i++)
            buffer[i] = offset - LAST_CALIB + i < descriptor_length ? descriptor[offset - LAST_CALIB + i] : 0xFF;
    }
    return length;
}

/* A task written to the command block boots the device (into APP1) or shuts it down. */
int WriteMemory(unsigned int range, unsigned int offset, unsigned int length, unsigned int user_bytes, unsigned char *buffer)
{
    if (opened == NULL)
        return 0;
    if (offset == COMMAND_BLOCK && buffer[0] == TASK_BOOTUP)
        strcpy(opened->word[2], "APP1");
    else if (offset == COMMAND_BLOCK && buffer[0] == TASK_SHUTDOWN)
        strcpy(opened->word[2], "PWDN");
    return length;
}
