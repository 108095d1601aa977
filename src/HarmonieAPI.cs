using System;
using System.IO;
using System.Windows.Forms;

class HarmonieAPI
{
    private HarmIF HIF;

    /// <summary>
    /// Based on the system architecture
    /// (32 or 64 bit OS) it will create
    /// the correct interface.
    /// </summary>

    public HarmonieAPI()
    {
        // The drive is fixed to C: here, so Windows installed on another drive selects the 32-bit
        // interface.
        if (Directory.Exists(@"C:\Windows\SysWOW64\"))
        {
            HIF = new HarmIF64();
        }
        else
        {
            HIF = new HarmIF32();
        }

    }
    /// <summary>
    /// Calibrates a specific harmonie device
    /// </summary>
    /// <param name="device">Harmonie device number</param>
    public int HarmoniePerformCalibrationForDevice(int device)
    {
        int result = 0;
        try
        {
            // Passed by ref, the call may change the local copy of device, but never the caller's
            // argument.
            result = HIF.IPerformCalibrationForDevice(ref device);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Calibration of HARMONIE device " + device.ToString() + " crashed!\nMessage: " + ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Any exception is shown in a modal box and returned as -1. Callers cannot tell this
            // from a -1 returned by the interface.
            result = -1;
        }
        return result;
    }
    /// <summary>
    /// Calibrates all connected 
    /// harmonie devices
    /// </summary>
    public int HarmoniePerformCalibration()
    {
        int result = 0;
        try
        {
            result = HIF.IPerformCalibration();
        }
        catch (Exception ex)
        {
            MessageBox.Show("Calibration of HARMONIE devices crashed!\nMessage: " + ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            result = -1;
        }
        return result;
    }
    /// <summary>
    /// Gets the Harmonie devices
    /// in the system
    /// </summary>
    /// <returns>Number of devices</returns>
    public int HarmonieGetNumberOfDevices()
    {
        int result = 0;
        try
        {
            result = HIF.IGetNumberOfDevices();
        }
        catch (Exception ex)
        {
            MessageBox.Show("GetNumberOfDevices for HARMONIE devices crashed!\nMessage: " + ex.Message, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Here -1 means the call threw, not that no devices were found.
            result = -1;
        }
        return result;
    }
}
