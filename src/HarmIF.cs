/// <summary>
/// Calibration driver interface; the device for calibration is passed by reference.
/// </summary>
interface HarmIF
{
    // Check for any devices
    int IPerformCalibration();

    int IGetNumberOfDevices();
    // Set the device for the calibration process
    int IPerformCalibrationForDevice(ref int device);
}
