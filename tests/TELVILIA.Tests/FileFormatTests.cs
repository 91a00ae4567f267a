using System;
using System.IO;
using TELVILIA;
using Xunit;

public class FileFormatTests
{
    /// <summary>
    /// The section writers use MyBitConvert and the readers BitConverter: both must agree.
    /// </summary>
    [Fact]
    public void ValuesWrittenBySectionWritersReadBackWithBitConverter()
    {
        byte[] buffer = new byte[16];
        Assert.Equal(4, MyBitConvert.Int32InBytes(-123456, buffer, 0));
        Assert.Equal(4, MyBitConvert.SingleInBytes(12.5f, buffer, 4));
        Assert.Equal(1, MyBitConvert.BooleanInBytes(true, buffer, 8));
        Assert.Equal(-123456, BitConverter.ToInt32(buffer, 0));
        Assert.Equal(12.5f, BitConverter.ToSingle(buffer, 4));
        Assert.True(BitConverter.ToBoolean(buffer, 8));
        Assert.Equal(0, MyBitConvert.Int32InBytes(1, buffer, 14));
    }

    /// <summary>
    /// Export log: each line is appended with its time stamp in front.
    /// </summary>
    [Fact]
    public void AppendFileAddsTimeStampedLines()
    {
        string path = Path.GetTempFileName();
        try
        {
            CAppFile appFile = new CAppFile();
            appFile.AppendFile(path, " 修改荷载");
            appFile.AppendFile(path, " 修改位移");
            string[] lines = File.ReadAllLines(path);
            Assert.Equal(2, lines.Length);
            Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2} 修改荷载$", lines[0]);
            Assert.EndsWith(" 修改位移", lines[1]);
        }
        finally
        {
            File.Delete(path);
        }
    }
}
