/* Stand-in for HarmonieCalib.dll, the Harmonie calibration driver: the devices are the
   "harmonie" lines of the device file: harmonie <serial>. Calibrating all answers how many were
   calibrated; calibrating one succeeds (1) for a device that is there, else fails (-1). */
#include "devicefile.h"

int GetNumberOfDevices(void)
{
    return count_devices("harmonie");
}

int PerformCalibration(void)
{
    return count_devices("harmonie");
}

int PerformCalibrationForDevice(int *device)
{
    return nth_device("harmonie", *device) != NULL ? 1 : -1;
}
