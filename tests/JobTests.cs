/*
 * Each test points the process-wide MIDATRA_DEVICES variable at its own device file, and one test
 * also changes SystemRoot. Parallel runs are therefore turned off, since concurrent tests would
 * overwrite each other's settings. xUnit builds a new instance per test, so every test gets a
 * fresh temporary folder, which Dispose removes together with its contents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The jobs through the program's own classes, on the stand-ins in stubs/ and a device file that each test writes.
public class JobTests : IDisposable
{
    private readonly string folder = Path.Combine(Path.GetTempPath(), "MidaTra.Tests." + Guid.NewGuid());
    private readonly TextBox log = new TextBox();

    public JobTests()
    {
        Directory.CreateDirectory(folder);
    }

    public void Dispose()
    {
        log.Dispose();
        Directory.Delete(folder, true);
    }

    /// <summary>
    /// Each line lists one device as these tests write it: an apollo line has serial, application
    /// or PWDN, version with build, USB volts, and calibration date or none. A sensor line has
    /// kind, port and optional baud, and a harmonie line has a serial.
    /// </summary>
    private void Devices(params string[] lines)
    {
        string file = Path.Combine(folder, "devices.txt");
        File.WriteAllLines(file, lines);
        Environment.SetEnvironmentVariable("MIDATRA_DEVICES", file);
    }

    [Fact]
    public void J1ReadsAPoweredDownDeviceAndShutsItDownAgain()
    {
        // Traced: 2019.03.14.7 reads back as "2019.03.14 (build 7)", 5.02 as "5.02V" and
        // 2024-05-17 as "2024.05.17". A PWDN device reports application APP1 and is not in use.
        Devices("apollo AP-10023 PWDN 2019.03.14.7 5.02 2024-05-17");
        DriverIF driverIF = new DriverIF(log);
        int n;
        string path;
        ApolloDeviceInfo info;

        driverIF.ApolloGetTheNumberOfDevices(out n);
        driverIF.ApolloGetTheDevicePath(0, out path);
        driverIF.ApolloReadAdditionalInfo(0, 0, out info);

        Assert.Equal(1, n);
        Assert.Contains("AP-10023", path);
        Assert.Equal("AP-10023", info.Serial);
        Assert.Equal("APP1", info.Application);
        Assert.Equal("2019.03.14 (build 7)", info.NIOSVersion);
        Assert.Equal("5.02V", info.V_USB);
        Assert.Equal("2024.05.17", info.LastCalibDate);
        Assert.Equal("no", info.CurrentlyInUse);
        Assert.Equal("", info.LOG);

        // shut down again: the next read finds it powered down and boots it once more
        driverIF.ApolloReadAdditionalInfo(0, 0, out info);
        Assert.Equal("no", info.CurrentlyInUse);
        Assert.Equal("AP-10023", info.Serial);
    }

    [Fact]
    public void J1ReadsADeviceInUse()
    {
        Devices("apollo AP-10047 APP1 2021.11.02.3 4.98 none");
        DriverIF driverIF = new DriverIF(log);
        ApolloDeviceInfo info;

        driverIF.ApolloReadAdditionalInfo(0, 0, out info);

        Assert.Equal("yes", info.CurrentlyInUse);
        Assert.Equal("APP1", info.Application);
        Assert.Equal("AP-10047", info.Serial);
        // Here 2021.11.02.3 comes back as "2021.11.2 (build 3)", and a calibration date of none
        // stays "none".
        Assert.Equal("2021.11.2 (build 3)", info.NIOSVersion);
        Assert.Equal("4.98V", info.V_USB);
        Assert.Equal("none", info.LastCalibDate);
    }

    [Fact]
    public void MissingDriversAreReportedWithTheFoldersSearched()
    {
        string systemRoot = Environment.GetEnvironmentVariable("SystemRoot");
        // With SystemRoot pointing at the empty folder, no driver exists under its System32. The
        // count is -1, the log names the folder searched, and the probe returns -1000. The finally
        // block restores the old value even when an assert fails.
        Environment.SetEnvironmentVariable("SystemRoot", folder);
        try
        {
            DriverIF driverIF = new DriverIF(log);
            int n;

            driverIF.ApolloGetTheNumberOfDevices(out n);
            Assert.Equal(-1, n);
            Assert.Contains("'ISMASUSB.dll' not found", log.Text);
            Assert.Contains(folder + "\\System32", log.Text);

            Assert.Equal(-1000, driverIF.CheckForGPS("COM1", "9600"));
            Assert.Contains("'SinusIFGPS.dll' not found", log.Text);
        }
        finally
        {
            Environment.SetEnvironmentVariable("SystemRoot", systemRoot);
        }
    }

    [Fact]
    public void J2SetsTheDaclOfEachDevice()
    {
        Devices("apollo AP-1 PWDN 2019.03.14.7 5.0 none", "apollo AP-2 APP2 2019.03.14.7 5.0 none");
        DriverIF driverIF = new DriverIF(log);
        int n;

        driverIF.ApolloGetTheNumberOfDevices(out n);

        // Both devices, the powered-down one and the one running APP2, count toward the two DACLs
        // set.
        Assert.Equal(2, driverIF.ApolloSetDACL(n));
    }

    [Fact]
    public void J3FindsOnlyASensorListedOnThatPortAndBaud()
    {
        Devices("sensor GPS COM1 9600", "sensor Reinhardt COM3");
        DriverIF driverIF = new DriverIF(log);

        // A match needs kind, port and baud, so GPS at 4800 is not found, while Reinhardt matches
        // on port alone.
        Assert.Equal(1, driverIF.CheckForGPS("COM1", "9600"));
        Assert.Equal(0, driverIF.CheckForGPS("COM1", "4800"));
        Assert.Equal(0, driverIF.CheckForVaisala("COM1", "9600"));
        Assert.Equal(1, driverIF.CheckForReinhardt("COM3"));
    }

    [Fact]
    public void J4CalibratesAnApolloDeviceThatIsThere()
    {
        Devices("apollo AP-1 PWDN 2019.03.14.7 5.0 none");
        ApolloIF apolloIF = new ApolloIF();

        Assert.Equal(1, apolloIF.QueryApolloDevices());
        Assert.Equal(1, apolloIF.Calib(0, "AnalogInput"));
        // With one device listed only index 0 exists, so index 1 gives -1.
        Assert.Equal(-1, apolloIF.Calib(1, "AnalogInput"));
    }

    [Fact]
    public void J5CalibratesHarmonieDevices()
    {
        Devices("harmonie HA-1", "harmonie HA-2");
        HarmonieAPI harmonieAPI = new HarmonieAPI();

        Assert.Equal(2, harmonieAPI.HarmonieGetNumberOfDevices());
        Assert.Equal(2, harmonieAPI.HarmoniePerformCalibration());
        Assert.Equal(1, harmonieAPI.HarmoniePerformCalibrationForDevice(1));
        // Two devices give indexes 0 and 1. Calibrating all returns 2, and index 2 gives -1.
        Assert.Equal(-1, harmonieAPI.HarmoniePerformCalibrationForDevice(2));
    }

    [Fact]
    public void J6LicenceManagerRefuses()
    {
        Assert.False(new LicenceAPI().CheckApolloLicence("MidaTra", "Calib", "AP-1", "hash"));
    }

    [Fact]
    public void LastCalibDateIsParsedFromTheDescriptor()
    {
        DriverIF driverIF = new DriverIF(log);

        // The dashes of the LastCalib attribute become dots, so 2023-1-5 becomes 2023.1.5 with no
        // zero padding, and an empty descriptor gives none.
        Assert.Equal("2023.1.5", driverIF.ApolloParseLastCalibDate("<FD><AnalogInput.001 LastCalib=\"2023-1-5\"/></FD>"));
        Assert.Equal("none", driverIF.ApolloParseLastCalibDate(""));
    }
}
