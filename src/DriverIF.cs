/*
 * Wraps a DIF driver object for a Windows Forms tool; the constructor picks DIF64 or DIF32. The
 * sensor methods first look up a driver DLL on the search path, then call the matching DIF check.
 * The device methods instead work through raw memory reads and writes at fixed offsets and build
 * on one another. ApolloReadAdditionalInfo opens the device and reads a four-character
 * configuration word to tell powered-down from running. It boots the device if needed, gathers
 * version, voltage, calibration text and serial, then shuts it down again and closes the driver.
 * Failures come back as return codes, log text or message boxes rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

using MidaTra.Properties;

using System.Text.RegularExpressions;
using System.Xml.Linq;

// Wrapperfunctions for other types of Drivers used within the DriverConfigGUI
class DriverIF
{
    /// <summary>
    /// Driver implementation chosen once in the constructor; every device and sensor call goes
    /// through it.
    /// </summary>
    private DIF DiF;
    /// <summary>
    /// Passed to each DLL path search in the lookup methods.
    /// </summary>
    private TextBox logbox;

    public DriverIF(TextBox lg)
    {
        logbox = lg;

        // The presence of the SysWOW64 folder serves as the 64-bit test: DIF64 is used when it
        // exists, DIF32 otherwise.
        if (Directory.Exists(@"C:\Windows\SysWOW64\"))  // 64 Bit OS
        {
            DiF = new DIF64();
        }
        else                                // 32Bit OS
        {
            DiF = new DIF32();
        }
    }


    // Sets the Device Access Control Lists for the Apolloplus USB Device
    // The return value is the count of devices that have their DACL set properly
    public int ApolloSetDACL(int n)
    {
        // The driver gets n by reference, but anything it writes back stays in this local copy;
        // only the return value reaches the caller.
        return DiF.ISetDeviceDacl(ref n);
    }

    private byte[] StringToByteArray(string str)
    {
        System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
        return enc.GetBytes(str);
    }

    private string ByteArrayToString(byte[] arr)
    {
        System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
        // ASCII decoding maps each byte to one char, bytes above 0x7F become '?', and zero bytes
        // stay in the string as '\0' chars.
        return enc.GetString(arr);
    }

 
    
    /// <summary>
    /// Skips opening when the driver already has a device assigned; otherwise calls IOpenDevice up
    /// to ten times, 10 ms apart, stopping on a return of 1. The result comes from IIsAssigned
    /// afterwards, not from the last open code.
    /// </summary>
    private bool ApolloDeviceOpen(int n)
    {
        int ret = 0;

        if (!DiF.IIsAssigned())
        {
            for (int i = 0; i < 10; i++)
            {
                ret = DiF.IOpenDevice(n);
                if(ret == 1) // 1 ... SUCCESS
                {
                    break;
                }
                System.Threading.Thread.Sleep(10);
            }
            return DiF.IIsAssigned();
        }
        else
        {
            return true;
        }
    }


    /// <summary>
    /// Opens the device, then rereads the configuration word until it equals Config, giving up
    /// after ten mismatches. Each read can itself wait about 100 ms, so a miss costs roughly a
    /// second at worst.
    /// </summary>
    private bool ApolloCheckConfiguration(int n, String Config)
    {
        int TimeOutCnt = 10;

        if (ApolloDeviceOpen(n))
        {

            int i = 0;
            while (!ApolloReadConfig().Equals(Config) && i < TimeOutCnt)
            {
                i++;
            }

            if (i >= TimeOutCnt)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Reads four bytes at 0x800C, retrying up to ten more times 10 ms apart while the first byte
    /// is zero. The bytes decode as a four-letter word compared elsewhere against PWDN, APP1 or
    /// APP2. If the first byte stays zero the result is "none", which matches none of those.
    /// </summary>
    private string ApolloReadConfig()
    {
        byte[] arr = new byte[4];
        int j = 0;
        string s = "none";

        DiF.IReadMemory(0, 0x800C, 4, arr);

        while (arr[0] == 0 && j < 10)
        {
            DiF.IReadMemory(0, 0x800C, 4, arr);
            j++;
            System.Threading.Thread.Sleep(10);
        }
       
        if (arr[0] != 0)
        {
            s = ByteArrayToString(arr);
        }
        return s;
    }

    /// <summary>
    /// Requires a device that is already assigned and does not open one itself, so callers must
    /// open first.
    /// </summary>
    public bool ApolloBootup(int n, int bootuptime)
    {
        if (DiF.IIsAssigned())
        {
            int res = 0;
            int ln = 0;

            UInt32 BlockSize = 512;
            byte[] wrbuf = new byte[BlockSize];


            // The command is one 512-byte block; every byte after the first four stays zero.
            wrbuf[0] = 6;       //TASK = PWNU
            wrbuf[1] = (Byte)'f';
            wrbuf[2] = 2;       //APP = APFP1
            wrbuf[3] = 2;       //BootUpFlags = 0x02, will waitfor USB PowerGood


            // Offset 0x41 blocks of 512 bytes is byte 33280. Success means the driver reports all
            // 512 bytes written; otherwise the write is retried up to ten more times, 20 ms apart.
            res = DiF.IWriteMemory(0, 0x41 * BlockSize, BlockSize, BlockSize, wrbuf);
            if (res != BlockSize)
            {
                while ((res = DiF.IWriteMemory(0, 0x41 * BlockSize, BlockSize, BlockSize, wrbuf)) != BlockSize && ln < 10)
                {
                    ln++;
                    System.Threading.Thread.Sleep(20);
                }
            }

            // User request to wait for a specific time
            if(bootuptime > 0)
                System.Threading.Thread.Sleep(bootuptime);

            // The requested boot wait has already elapsed here even when the write failed, so a
            // failed boot still costs bootuptime ms.
            if(res != BlockSize)
                return false;
            else
                return true;
        }
        else
        {
            return false;
        }
    }

    public bool ApolloShutdown(int n)
    {
        int res = 0;

        UInt32 BlockSize = 512;
        byte[] wrbuf = new byte[BlockSize];

        wrbuf[0] = 0x5;      //TASK = PWNU
        wrbuf[1] = (Byte)'U';

        // Only switch off if in PowerUp Mode
        if (!ApolloCheckConfiguration(n, "PWDN"))
        {
            int ln = 0;
            // Same command location as boot-up. Each write is followed by a 200 ms wait, with up
            // to five retries, so a failing shutdown takes about 1.2 s.
            res = DiF.IWriteMemory(0, 0x41 * BlockSize, BlockSize, BlockSize, wrbuf);
            System.Threading.Thread.Sleep(200);

            while (res != BlockSize && ln < 5)
            {
                res = DiF.IWriteMemory(0, 0x41 * BlockSize, BlockSize, BlockSize, wrbuf);
                ln++;
                System.Threading.Thread.Sleep(200);
            }

            if (res != BlockSize)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
    }



    /// <summary>
    /// Takes ten samples of the float at 0x8024, each read retried up to 20 times without delay. A
    /// sample whose second byte is zero stays 0 but still counts in the average: eight readings of
    /// 5.0 and two skipped give 40 / 10 = 4.0.
    /// </summary>
    public float ApolloReadUSBVoltage()
    {
        int Samples = 10;
        float[] valArr = new float[Samples];

        byte[] arr = new byte[4];
        for (int i = 0; i < Samples; i++)
        {
            int j;
            for (j = 0; DiF.IReadMemory(0, 0x8024, 4, arr) != 4 && j < 20; j++) { }

            if (arr[1] != 0)
            {
                // Decoded in the host's byte order via BitConverter.
                valArr[i] = BitConverter.ToSingle(arr, 0);
            }
            System.Threading.Thread.Sleep(10);
        }

        float sum = 0;
        for (int i = 0; i < Samples; i++)
        {
            sum += valArr[i];
        }

        return sum / Samples;
    }



    /// <summary>
    /// Reads a fixed window of 8 × 512 × 512 = 2,097,152 bytes starting at 12 × 32 × 512 × 512 =
    /// 100,663,296, in 4096 reads of one 512-byte block each.
    /// </summary>
    public string ApolloReadLastCalib()
    {
        UInt32 BlockSize = 512;
        UInt32 length = 8 * BlockSize * BlockSize;
        UInt32 Offset = 12 * 32 * BlockSize * BlockSize;


        byte[] lastCalib = new byte[length];
        string FileDescriptor = "";

        UInt32 j = 0;
        while (j < length)
        {
            byte[] buf = new byte[BlockSize];
            DiF.IReadMemory(0, Offset + j, BlockSize, buf);
            Array.Copy(buf, 0, lastCalib, j, BlockSize);
            j += BlockSize;
        }

        // Overwrites the first two bytes, so whatever the region starts with is dropped from the
        // text; the third byte then decides whether anything was stored.
        lastCalib[0] = (byte)'\n';
        lastCalib[1] = (byte)'\r';

        // A 0xFF or 0x00 here means an empty region, and "" is returned. Otherwise the text is cut
        // just after the first "</FD>" (IndexOf + 5, the tag's length) and CR, LF and tab are
        // removed. If the tag is missing, IndexOf gives -1 and only the first four characters
        // remain.
        if (lastCalib[2] != 0XFF && lastCalib[2] != 0x00)
        {
            FileDescriptor = ByteArrayToString(lastCalib);
            FileDescriptor = FileDescriptor.Remove(FileDescriptor.IndexOf("</FD>") + 5);
            FileDescriptor = FileDescriptor.Replace("\r", "").Replace("\n", "").Replace("\t", "");
        }

        return FileDescriptor;
    }

    /// <summary>
    /// Returns "none" for empty input or no match. A null argument throws inside the try, is shown
    /// in a message box, and also returns "none".
    /// </summary>
    public string ApolloParseLastCalibDate(String LastCalib)
    {
        string LastCalibDate = "none";

        try
        {
            if (LastCalib.Length == 0)
            {
                return LastCalibDate;
            }

            //parse last calib date
            Regex DateGrep = new Regex(@"AnalogInput.\d{3}\s*LastCalib=.(\d{2,4})-(\d{1,2})-(\d{1,2}).", RegexOptions.IgnoreCase);
            MatchCollection results = DateGrep.Matches(LastCalib);

            if (results.Count > 0)
            {
                foreach (Match match in results)
                {
                    LastCalibDate = match.Groups[1].ToString() + "." + match.Groups[2].ToString() + "." + match.Groups[3].ToString();
                    break;
                }
            }
            return LastCalibDate;
        }
        catch (Exception e)
        {
            MessageBox.Show(e.Message);
            return LastCalibDate;
        }
    }


    /// <summary>
    /// Reads 20 bytes at 0x9000, retrying up to 20 times 10 ms apart until all 20 arrive, and
    /// returns them as ASCII with trailing whitespace trimmed. After repeated failures it still
    /// decodes whatever the buffer holds.
    /// </summary>
    public string ApolloParseSerial()
    {
        UInt32 offset = 0x9000;
        UInt32 len = 20;
        byte[] check = new byte[len];
        int cnt = 0;

        while (DiF.IReadMemory(0, offset, len, check) != len && cnt < 20)
        {
            cnt++;
            System.Threading.Thread.Sleep(10);
        }

        return ByteArrayToString(check).TrimEnd();
    }




    /// <summary>
    /// Sets every field of info first, so the out value is complete on every path, including early
    /// returns and caught exceptions. Returns -1 when no disk-type device is found and -2 when the
    /// device cannot be opened. In the branches that read the version word, ret is overwritten by
    /// that read, so a good read returns 4 rather than the device count.
    /// </summary>
    public int ApolloReadAdditionalInfo(int n, int bootwait, out ApolloDeviceInfo info)
    {
        byte[] arr = new byte[4];
        int ret = 0;

        string NIOSversion = "none";
        string Application = "none";

        info.Type = "none";
        info.Serial = "0000";
        info.Application = "none";
        info.NIOSVersion = "none";
        info.V_USB = "none";
        info.CurrentlyInUse = "no";
        info.LastCalibDate = "none";
        info.LastCalib = "";

        info.LOG = "";

        try
        {
            ret = DiF.IQueryDevices("disk");
            if (ret > 0)
            {
                if (!ApolloDeviceOpen(n))
                {
                    info.LOG += "Apollo Device " + n + " could not be opened!\n";
                    return -2;
                }

                // A powered-down device is booted, read and shut down again, ending in the state
                // it was found in. If it still shows no application after booting, nothing is read
                // and no shutdown is sent.
                if (ApolloCheckConfiguration(n, "PWDN"))
                {
                    if (!ApolloBootup(n, bootwait))
                        info.LOG += "  Boot up Device failed!\n";


                    if (ApolloCheckConfiguration(n, "APP1") || ApolloCheckConfiguration(n, "APP2"))
                    {
                        Application = ApolloReadConfig();

                        ret = DiF.IReadMemory(0, 0x8008, 4, arr);
                        if (ret != 4)
                            info.LOG += "  Open Device: ReadMemory() failed (NIOS version)!\n";

                        if (arr[1] != 0)
                            NIOSversion = (arr[0] + 2000).ToString("0000") + "." + arr[1].ToString("00") + "." + arr[2].ToString("00") + " (build " + arr[3] + ")";


                        info.V_USB = ApolloReadUSBVoltage() + "V";

                        info.LastCalib = ApolloReadLastCalib();
                        info.LastCalibDate = ApolloParseLastCalibDate(info.LastCalib);
                        info.Serial = ApolloParseSerial();

                        if (!ApolloShutdown(n))
                            info.LOG += "  Close Device failed!";
                    }

                }
                else if (ApolloCheckConfiguration(n, "APP1") || ApolloCheckConfiguration(n, "APP2"))
                {
                    Application = ApolloReadConfig();
                    info.CurrentlyInUse = "yes";

                    ret = DiF.IReadMemory(0, 0x8008, 4, arr);
                    if (ret != 4)
                        info.LOG += "ReadMemory() failed (NIOS version)!\n";

                    if (arr[1] != 0)
                        NIOSversion = (arr[0] + 2000).ToString() + "." + arr[1].ToString() + "." + arr[2].ToString() + " (build " + arr[3] + ")";


                    info.V_USB = ApolloReadUSBVoltage() + "V";

                    info.LastCalib = ApolloReadLastCalib();
                    info.LastCalibDate = ApolloParseLastCalibDate(info.LastCalib);
                    info.Serial = ApolloParseSerial();
                }

                info.Application = Application;
                info.NIOSVersion = NIOSversion;

            }
            else
            {
                ret = -1;
            }
        }
        catch (Exception e)
        {
            MessageBox.Show("ReadInfo failed!" + "\n\n Message: " + e.Message);
        }

        // Reached after normal completion, the -1 case and caught exceptions; the -2 early return
        // skips it.
        DiF.IClose();
        return ret;
    }








    /// <summary>
    /// Returns -1 and sets n to -1 when the DLL is not found on the search path. Otherwise n gets
    /// the driver's count, left at 0 if the call throws, and the return is the driver's code, or -1
    /// after an exception.
    /// </summary>
    public int ApolloGetTheNumberOfDevices(out int n)
    {
        int ret = -1;

        FindFileInPath findFileInPath = new FindFileInPath();
        string path;
        if (findFileInPath.SearchInPath("ISMASUSB.dll", logbox, out path))
        {
            int Nt = 0;
            try
            {
                ret = DiF.IGetNumberOfDevices(ref Nt);
            }
            catch (Exception e)
            {
                MessageBox.Show("GetNumberOfDevices failed!" + "\n\n" + e.Message);
            }
            n = Nt;
        }
        else
        {
            n = -1;
        }
        return (ret);
    }

    /// <summary>
    /// The path buffer holds 255 characters. When the DLL is missing or the driver throws, path
    /// stays empty and the return stays 0.
    /// </summary>
    public int ApolloGetTheDevicePath(int n,out string path)
    {
        int ret = 0;

        path = "";
        FindFileInPath findFileInPath = new FindFileInPath();
        string foundPath;
        if (findFileInPath.SearchInPath("ISMASUSB.dll", logbox, out foundPath))
        {
            StringBuilder buffer = new StringBuilder(255);
            try
            {
                ret = DiF.IGetDevicePath(n, buffer);
                path = buffer.ToString();
            }
            catch (Exception e)
            {
                MessageBox.Show("GetTheDevicePath failed!" + "\n\n" + e.Message);
            }
            n = -1;
        }
        else
        {
            n = -1;
        }
        return (ret);
    }


    /// <summary>
    /// Every sensor check follows one pattern: find the sensor's DLL on the search path and call
    /// the matching DIF check with the port and baud strings. It returns that check's result, or
    /// -1000 when the DLL is not found. Unlike the USB wrappers, these checks catch no exceptions.
    /// </summary>
    public int CheckForGPS(string port, string baud)
    {
        FindFileInPath findFileInPath = new FindFileInPath();
        string path;
        int res;
        if (findFileInPath.SearchInPath("SinusIFGPS.dll", logbox, out path))
        {
            res = DiF.ICheckGPS(port, baud);
        }
        else
        {
            res = -1000;
        }
        return (res);
    }

    public int CheckForAGD(string port, string baud)
    {

        FindFileInPath findFileInPath = new FindFileInPath();
        string path;
        int res;
        if (findFileInPath.SearchInPath("SinusIFAGD.dll", logbox, out path))
        {
            res = DiF.ICheckAGD(port, baud);
        }
        else
        {
            res = -1000;
        }
        return (res);
    }

    public int CheckForVaisala(string port, string baud)
    {
        FindFileInPath findFileInPath = new FindFileInPath();
        string path;
        int res;
        if (findFileInPath.SearchInPath("SinusIFVaisala.dll", logbox, out path))
        {
            res = DiF.ICheckVaisala(port, baud);
        }
        else
        {
            res = -1000;
        }
        return (res);
    }

    /// <summary>
    /// Takes no baud rate, matching the DIF method's signature.
    /// </summary>
    public int CheckForReinhardt(string port)
    {
        FindFileInPath findFileInPath = new FindFileInPath();
        string path;
        int res;
        if (findFileInPath.SearchInPath("SinusIFReinhardt.dll", logbox, out path))
        {
            res = DiF.ICheckReinhardt(port);
        }
        else
        {
            res = -1000;
        }
        return (res);
    }

    public int CheckForThies(string port, string baud)
    {
        FindFileInPath findFileInPath = new FindFileInPath();
        string path;
        int res;
        if (findFileInPath.SearchInPath("SinusIFThies.dll", logbox, out path))
        {
            res = DiF.ICheckThies(port, baud);
        }
        else
        {
            res = -1000;
        }
        return (res);
    }
}
