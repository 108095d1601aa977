/*
 * Makes the same three HarmonieCalib.dll calls as the by-name import, bound instead to the
 * absolute path C:\Windows\SysWOW64\HarmonieCalib.dll, where 64-bit Windows keeps its 32-bit
 * system DLLs. The library loads from that file, and the DLL search path is not used.
 */
using System.Runtime.InteropServices;

class HarmIF64 : HarmIF
{
    //int _stdcall PerformCalibration()
    [DllImport("C:\\Windows\\SysWOW64\\HarmonieCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int PerformCalibration();

    //int _stdcall GetNumberOfDevices()
    [DllImport("C:\\Windows\\SysWOW64\\HarmonieCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int GetNumberOfDevices();

    //int _stdcall PerformCalibrationForDevice(int* device)
    [DllImport("C:\\Windows\\SysWOW64\\HarmonieCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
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
    /// device is passed by reference as the native int*, so a value the library writes back into it
    /// reaches the caller once the call returns.
    /// </summary>
    public int IPerformCalibrationForDevice(ref int device)
    {
        return PerformCalibrationForDevice(ref device);
    }
}
