/* Stand-in for the weather sensor drivers SinusIF<kind>.dll, built once for each kind
   (SENSOR = GPS, Vaisala, Reinhardt, Thies or AGD; PORT_ONLY for Reinhardt, which takes no baud rate).
   A sensor is found (1) when the device file lists it as: sensor <kind> <port> <baud>; else 0. */
#include "devicefile.h"

#define CHECK_NAME(kind) CHECK_NAME2(kind)
#define CHECK_NAME2(kind) Check##kind
#define KIND_NAME(kind) KIND_NAME2(kind)
#define KIND_NAME2(kind) #kind

static int sensor_listed(const char *port, const char *baud)
{
    int i;
    struct device *d;

    for (i = 0; (d = nth_device("sensor", i)) != NULL; i++)
    {
        if (strcasecmp(d->word[1], KIND_NAME(SENSOR)) == 0 && strcasecmp(d->word[2], port) == 0
            && (baud == NULL || strcmp(d->word[3], baud) == 0))
            return 1;
    }
    return 0;
}

#ifdef PORT_ONLY
int CHECK_NAME(SENSOR)(const char *port)
{
    return sensor_listed(port, NULL);
}
#else
int CHECK_NAME(SENSOR)(const char *port, const char *baud)
{
    return sensor_listed(port, baud);
}
#endif
