/*
 * Binds one probe library per sensor kind and the USB library ISMASUSB.dll, all by name through
 * the DLL search path, and forwards each DIF instance method straight to its import. Results come
 * back as the native int or bool codes with no checks, so callers read success or failure from
 * those values alone. The memory calls, IsAssigned and Close take no device argument, unlike
 * OpenDevice and GetDevicePath, which take a device number or index.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

class DIF32 : DIF
{
    //int _stdcall CheckGPS(const char* buffer,const char* baud)
    [DllImport("SinusIFGPS.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int CheckGPS(string buffer, string baud);
    //int _stdcall CheckVaisala(const char* buffer,const char* baud)
    [DllImport("SinusIFVaisala.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int CheckVaisala(string buffer, string baud);
    //int _stdcall CheckReinhardt(const char* buffer)
    [DllImport("SinusIFReinhardt.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int CheckReinhardt(string buffer);

    //int _stdcall CheckThies(const char* buffer,const char* baud)
    [DllImport("SinusIFThies.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int CheckThies(string buffer, string baud);

    //int _stdcall CheckAGD(const char* buffer,const char* baud)
    [DllImport("SinusIFAGD.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int CheckAGD(string buffer, string baud);

    //int __stdcall GetNumberOfDevices(int &n); 
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int GetNumberOfDevices(ref int n);

    //int   __stdcall GetDevicePath(int Index,char *path); 
    [DllImport("ISMASUSB.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int GetDevicePath(int Index, System.Text.StringBuilder path);

    //int   __stdcall SetDeviceDacl(int *n); 
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int SetDeviceDacl(ref int n);

    //int   __stdcall ReadMemory(unsigned int MemoryRange, unsigned int Offset, unsigned int NbrOfBytes, unsigned char *pDataBuffer);
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int ReadMemory(uint MemoryRange, uint Offset, uint NbrOfBytes, byte[] pDataBuffer);

    //int   __stdcall WriteMemory(unsigned int MemoryRange, unsigned int Offset, unsigned int NbrOfBytes, unsigned int UserBytes, unsigned char *pDataBuffer);
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int WriteMemory(uint MemoryRange, uint Offset, uint NbrOfBytes, uint UserBytes, byte[] pDataBuffer);

    //int   __stdcall QueryDevices(char *Device);
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int QueryDevices(string Device);

    //int   __stdcall OpenDevice(int Device);
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    public static extern int OpenDevice(int Device);

    //Bool  __stdcall IsAssigned(void);
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool IsAssigned();

    //Bool  __stdcall Close(void);
    [DllImport("ISMASUSB.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
    [return: MarshalAs(UnmanagedType.I1)]
    public static extern bool Close();

    /// <summary>
    /// buffer and baud both go out as ANSI strings, so a baud such as "9600" stays text and is not
    /// parsed here.
    /// </summary>
    public int ICheckGPS(string buffer, string baud)
    {
        return CheckGPS(buffer, baud);
    }
    public int ICheckVaisala(string buffer, string baud)
    {
        return CheckVaisala(buffer, baud);
    }
    /// <summary>
    /// This is the only probe call with no baud argument.
    /// </summary>
    public int ICheckReinhardt(string buffer)
    {
        return CheckReinhardt(buffer);
    }
    public int ICheckThies(string buffer, string baud)
    {
        return CheckThies(buffer, baud);
    }
    public int ICheckAGD(string buffer, string baud)
    {
        return CheckAGD(buffer, baud);
    }
    /// <summary>
    /// n is passed by reference as the native int*, so the count the library writes into it is
    /// visible to the caller after the call. The return value is passed back as is.
    /// </summary>
    public int IGetNumberOfDevices(ref int n)
    {
        return GetNumberOfDevices(ref n); 
    }

    /// <summary>
    /// The import sets no CharSet, so path uses the Ansi default and goes out as a writable char
    /// buffer the size of the StringBuilder's Capacity. The native side is not told that size, so
    /// the caller must supply a StringBuilder large enough for the longest path.
    /// </summary>
    public int IGetDevicePath(int Index, System.Text.StringBuilder path)
    {
        return GetDevicePath(Index, path);
    }
    /// <summary>
    /// As with IGetNumberOfDevices, n is an in-out int*, and whatever the library writes back into
    /// it reaches the caller.
    /// </summary>
    public int ISetDeviceDacl(ref int n)
    {
        return SetDeviceDacl(ref n);
    }
    /// <summary>
    /// pDataBuffer is a blittable byte array, pinned for the call, so bytes the library writes land
    /// directly in it. Only a pointer is passed, so the array must hold at least NbrOfBytes bytes.
    /// </summary>
    public int IReadMemory(uint MemoryRange, uint Offset, uint NbrOfBytes, byte[] pDataBuffer)
    {
        return ReadMemory(MemoryRange, Offset, NbrOfBytes, pDataBuffer);
    }
    /// <summary>
    /// The buffer rule of IReadMemory holds here too: pDataBuffer must hold at least NbrOfBytes
    /// bytes. UserBytes goes through as a plain number.
    /// </summary>
    public int IWriteMemory(uint MemoryRange, uint Offset, uint NbrOfBytes, uint UserBytes, byte[] pDataBuffer)
    {
        return WriteMemory(MemoryRange, Offset, NbrOfBytes, UserBytes, pDataBuffer);
    }
    public int IQueryDevices(string Device)
    {
        return QueryDevices(Device);
    }
    public int IOpenDevice(int Device)
    {
        return OpenDevice(Device);
    }
    /// <summary>
    /// The import reads the native Bool as one byte (UnmanagedType.I1). Default bool marshalling
    /// would read four bytes and could turn stray upper bytes into true.
    /// </summary>
    public bool IIsAssigned()
    {
        return IsAssigned();
    }
    /// <summary>
    /// Close returns its one-byte Bool the same way as IsAssigned.
    /// </summary>
    public bool IClose()
    {
        return Close();
    }
}
