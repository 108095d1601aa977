/*
 * Exposes the three HarmonieCalib.dll exports, bound by name through the DLL search path, as
 * HarmIF instance methods that return the native int unchanged. The three calls are a device
 * count, a calibration with no device argument, and a calibration for one given device.
 */
using System.Runtime.InteropServices;

class HarmIF32 : HarmIF
{
    //int _stdcall PerformCalibration()
    [DllImport("HarmonieCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int PerformCalibration();

    //int _stdcall GetNumberOfDevices()
    [DllImport("HarmonieCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int GetNumberOfDevices();

    //int _stdcall PerformCalibrationForDevice(int* device)
    [DllImport("HarmonieCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int PerformCalibrationForDevice(ref int device);

    public int IPerformCalibration()
    {
        return PerformCalibration();
    }
    public int IGetNumberOfDevices()
    {
        return GetNumberOfDevices();
    }
    /// <summary>
    /// device goes out by reference as the native int*, so any value the library writes back into
    /// it is seen by the caller after the call.
    /// </summary>
    public int IPerformCalibrationForDevice(ref int device)
    {
        return PerformCalibrationForDevice(ref device);
    }
}
