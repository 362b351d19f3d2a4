/*
 * Tests that PI reads identifiers from test instances in a WMI_DATA file, and that a PI record
 * survives a BinaryFormatter round trip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GarviNo;
using Xunit;

public class PITests
{
    [Fact]
    public void GetInfoReturnsProcessorBoardAndDriveC()
    {
        string data = Path.GetTempFileName();
        // D: comes before C:, yet only DISK-C is expected, so the disk is picked by DeviceID, not
        // by position; the board is listed last but expected second.
        File.WriteAllLines(data, new string[]
        {
            "Win32_Processor\tProcessorId=CPU-1",
            "Win32_LogicalDisk\tDeviceID=D:\tVolumeSerialNumber=DISK-D",
            "Win32_LogicalDisk\tDeviceID=C:\tVolumeSerialNumber=DISK-C",
            "Win32_BaseBoard\tSerialNumber=BOARD 7"
        });
        // Must be set before GetInfo runs, because the stub reads this file on each query.
        Environment.SetEnvironmentVariable("WMI_DATA", data);

        Assert.Equal(new List<string> { "CPU-1", "BOARD 7", "DISK-C" }, new PI().GetInfo());
        File.Delete(data);
    }

    [Fact]
    public void RecordSurvivesSerialization()
    {
        PI record = new PI();
        record.FirstName = "Asha";
        record.PANNo = "ABCDE1234F";
        record.Sta = 2.5;
        MemoryStream stream = new MemoryStream();
        BinaryFormatter formatter = new BinaryFormatter();
        formatter.Serialize(stream, record);
        stream.Position = 0;

        PI copy = (PI)formatter.Deserialize(stream);

        Assert.Equal("Asha", copy.FirstName);
        Assert.Equal("ABCDE1234F", copy.PANNo);
        Assert.Equal(2.5, copy.Sta);
        // AppName is never set in this test, so the expected value must come from PI itself.
        Assert.Equal("BusinessLite", copy.AppName);
    }
}
