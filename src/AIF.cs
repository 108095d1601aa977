/// <summary>
/// Both methods report their outcome only through the int return value.
/// </summary>
interface AIF
{
    // Check for any devices
    int IQueryDevices();

    // Perform  the calibration
    int IPerformCalib(int device, string what);
}
