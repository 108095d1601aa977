/*
 * Calls the two exports of ApolloCalib.dll, which is found by name through the normal DLL search
 * path, and exposes them as AIF instance methods that return the native int unchanged.
 */
using System.Runtime.InteropServices;

class AIF32 : AIF
{
    //int _stdcall QueryDevices()
    [DllImport("ApolloCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int QueryDevices();

    //int _stdcall PerformCalib(int device, const char* what)
    [DllImport("ApolloCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int PerformCalib(int device, string what);

    public int IQueryDevices()
    {
        return QueryDevices();
    }
    /// <summary>
    /// what goes out as an ANSI null-terminated string, as the CharSet on the import sets.
    /// </summary>
    public int IPerformCalib(int device, string what)
    {
        return PerformCalib(device, what);
    }
}
