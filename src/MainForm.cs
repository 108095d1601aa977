/*
 * Runs each job from a button: the click handler reads the input boxes, calls one of four helpers
 * built once in the constructor, and appends the results as lines in the read-only log box. Only
 * the driver helper is handed the log box, so its own messages, such as a driver that cannot be
 * found, appear among the handlers' lines.
 */
using System;
using System.Windows.Forms;

partial class MainForm : Form
{
    private DriverIF driverIF;
    private ApolloIF apolloIF;
    private HarmonieAPI harmonieAPI;
    private LicenceAPI licenceAPI;

    public MainForm()
    {
        InitializeComponent();
        // Selecting the first item, GPS, gives comboBoxSensor a non-empty Text from the start.
        // With no selection the DropDownList Text would be empty, and a sensor check would fall to
        // the default AGD branch.
        comboBoxSensor.SelectedIndex = 0;

        driverIF = new DriverIF(textBoxLog);
        apolloIF = new ApolloIF();
        harmonieAPI = new HarmonieAPI();
        licenceAPI = new LicenceAPI();
    }

    private void Log(string text)
    {
        textBoxLog.AppendText(text + Environment.NewLine);
    }

    private void buttonReadApollo_Click(object sender, EventArgs e)
    {
        int n;
        // A count of -1, which the driver gives when ISMASUSB.dll is missing, makes the loop below
        // run zero times, so only the count line is logged.
        driverIF.ApolloGetTheNumberOfDevices(out n);
        Log("Apollo devices: " + n);

        for (int i = 0; i < n; i++)
        {
            string path;
            ApolloDeviceInfo info;
            driverIF.ApolloGetTheDevicePath(i, out path);
            driverIF.ApolloReadAdditionalInfo(i, 0, out info);

            Log("Device " + i + ": " + path);
            Log("  Type: " + info.Type);
            Log("  Serial: " + info.Serial);
            Log("  Application: " + info.Application);
            Log("  NIOS version: " + info.NIOSVersion);
            Log("  USB voltage: " + info.V_USB);
            Log("  Currently in use: " + info.CurrentlyInUse);
            Log("  Last calibration: " + info.LastCalibDate);
            Log("  " + info.LastCalib);
            Log(info.LOG);
        }
    }

    private void buttonSetDacl_Click(object sender, EventArgs e)
    {
        int n;
        driverIF.ApolloGetTheNumberOfDevices(out n);
        // The DACL call is skipped when the count is -1. With zero devices it still runs and logs
        // "0 of 0".
        if (n >= 0)
        {
            Log("DACL set for " + driverIF.ApolloSetDACL(n) + " of " + n + " Apollo devices");
        }
    }

    private void buttonCheckSensor_Click(object sender, EventArgs e)
    {
        string port = textBoxPort.Text;
        string baud = textBoxBaud.Text;
        int res;

        // The switch keys on the shown text, not the index. AGD and any other text take the
        // default branch, and Reinhardt is checked by port alone, though the baud still appears in
        // the log line.
        switch (comboBoxSensor.Text)
        {
            case "GPS":
                res = driverIF.CheckForGPS(port, baud);
                break;
            case "Vaisala":
                res = driverIF.CheckForVaisala(port, baud);
                break;
            case "Reinhardt":
                res = driverIF.CheckForReinhardt(port);
                break;
            case "Thies":
                res = driverIF.CheckForThies(port, baud);
                break;
            default:
                res = driverIF.CheckForAGD(port, baud);
                break;
        }
        Log(comboBoxSensor.Text + " on " + port + " (" + baud + "): " + res);
    }

    private void buttonCalibApollo_Click(object sender, EventArgs e)
    {
        int device;
        Log("Apollo devices: " + apolloIF.QueryApolloDevices());
        // TryParse fails on an empty or non-numeric box, so calibration runs only for a parsed
        // number. The device count is logged in every case.
        if (int.TryParse(textBoxDevice.Text, out device))
        {
            Log("Calibration of Apollo device " + device + " (" + textBoxWhat.Text + "): " + apolloIF.Calib(device, textBoxWhat.Text));
        }
        else
        {
            Log("No device number given");
        }
    }

    private void buttonCalibHarmonie_Click(object sender, EventArgs e)
    {
        int device;
        Log("Harmonie devices: " + harmonieAPI.HarmonieGetNumberOfDevices());
        // An empty box calibrates every device. A number, even " 1" with a space, calibrates that
        // one device. Anything else, including only spaces, is rejected.
        if (textBoxDevice.Text.Length == 0)
        {
            Log("Calibration of all Harmonie devices: " + harmonieAPI.HarmoniePerformCalibration());
        }
        else if (int.TryParse(textBoxDevice.Text, out device))
        {
            Log("Calibration of Harmonie device " + device + ": " + harmonieAPI.HarmoniePerformCalibrationForDevice(device));
        }
        else
        {
            Log("No device number given");
        }
    }

    private void buttonCheckLicence_Click(object sender, EventArgs e)
    {
        bool licensed = licenceAPI.CheckApolloLicence(textBoxApplication.Text, textBoxOption.Text, textBoxSerial.Text, textBoxHash.Text);
        Log("Licence " + textBoxApplication.Text + "/" + textBoxOption.Text + " for serial " + textBoxSerial.Text + ": " + (licensed ? "valid" : "not valid"));
        // A true result from IsValidByExpiryDate is reported as "not passed". The expiry check
        // runs whatever the licence result was.
        Log("Expiry date " + textBoxExpiry.Text + ": " + (licenceAPI.IsValidByExpiryDate(textBoxExpiry.Text) ? "not passed" : "passed"));
    }
}
