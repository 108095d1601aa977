/*
 * Declares the driver calls that the GUI wrapper relies on. The serial-port checks for several
 * weather sensors take the port name first and, for most of them, a baud string. The USB calls
 * count and locate devices, set access lists, open devices, read and write memory ranges, and
 * close.
 */
using System;
using System.Text;

interface DIF
{
    //-------------------  Weather Sensors 
    int ICheckGPS(string buffer, string baud);

    int ICheckVaisala(string buffer, string baud);

    int ICheckReinhardt(string buffer);

    int ICheckThies(string buffer, string baud);

    int ICheckAGD(string buffer, string baud);

    //-------------------  USB Devices
    int IGetNumberOfDevices(ref int n);

    int IGetDevicePath(int Index, System.Text.StringBuilder path);

    int ISetDeviceDacl(ref int n);

    int IReadMemory(uint MemoryRange, uint Offset, uint NbrOfBytes, byte[] pDataBuffer);

    int IWriteMemory(uint MemoryRange, uint Offset, uint NbrOfBytes, uint UserBytes, byte [] pDataBuffer);

    int IQueryDevices(string Device);

    int IOpenDevice(int Device);

    bool IIsAssigned();

    bool IClose();
}
