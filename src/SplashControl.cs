/*
 * Plain data holders: the device details that the info reader fills as strings, calibration
 * details, and a label paired with a screen position. Every field is public, with no logic.
 */
using System;

using System.Windows.Forms;

using System.Drawing;

public struct ApolloDeviceInfo
{
    public string Type;
    public string Serial;
    public string NIOSVersion;
    public string Application;
    public string V_USB;
    public string LOG;
    public string CurrentlyInUse;
    public string LastCalibDate;
    public string LastCalib;
}


public struct HarmonieCalibInfo
{
    public string Serial;
    public string Type;
    public string LastCalibDate;
}

public struct SplashControl
{
    /// <summary>
    /// text display control
    /// </summary>
    public Label lab;
    /// <summary>
    /// position
    /// </summary>
    public Point Pos;
}
