/*
 * Makes the same two ApolloCalib.dll calls as the by-name import, but binds them to the absolute
 * path under C:\Windows\SysWOW64, the folder 64-bit Windows uses for its 32-bit system DLLs. The
 * library loads from that exact file and does not use the search path.
 */
using System.Runtime.InteropServices;

class AIF64 : AIF
{
    //int _stdcall QueryDevices()
    [DllImport("C:\\Windows\\SysWOW64\\ApolloCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int QueryDevices();

    //int _stdcall PerformCalib(int device, const char* what)
    [DllImport("C:\\Windows\\SysWOW64\\ApolloCalib.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int PerformCalib(int device, string what);

    public int IQueryDevices()
    {
        return QueryDevices();
    }
    public int IPerformCalib(int device, string what)
    {
        return PerformCalib(device, what);
    }
}
