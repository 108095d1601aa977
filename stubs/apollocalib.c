/* Stand-in for ApolloCalib.dll, the Apollo calibration driver: the devices are the "apollo"
   lines of the device file. A calibration succeeds (1) for a device that is there, else fails (-1). */
#include "devicefile.h"

int QueryDevices(void)
{
    return count_devices("apollo");
}

int PerformCalib(int device, const char *what)
{
    return nth_device("apollo", device) != NULL ? 1 : -1;
}
