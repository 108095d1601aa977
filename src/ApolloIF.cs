/*
 * Picks a 64-bit or 32-bit device interface once at construction, then forwards device queries and
 * calibration requests to it.
 */
using System.IO;

class ApolloIF
{
    private AIF AppIF;

    public ApolloIF()
    {
        if (Directory.Exists(@"C:\Windows\SysWOW64\"))
        {
            AppIF = new AIF64();
        }
        else
        {
            AppIF = new AIF32();
        }
    }
    public int QueryApolloDevices()
    {
        int result = -1;
        // Any exception from the native layer is swallowed, so the caller gets -1.
        try
        {
            result = AppIF.IQueryDevices();
        }
        catch
        {
        }
        return result;
    }
    public int Calib(int device, string what)
    {
        return (AppIF.IPerformCalib(device, what));
    }

}
