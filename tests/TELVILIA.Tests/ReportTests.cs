using System.Collections.Generic;
using System.Linq;
using TELVILIA;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// Per-minute data: CMyWord drops a gauge column when (int)SensorCustom is 0, and
    /// wavepanel takes 3 for the pile-top gauge; SetDirection must give those numbers.
    /// </summary>
    [Fact]
    public void OnlyUnusedGaugesAreZeroAndThePileTopGaugeIsThree()
    {
        CProjectInfo proInfo = new CProjectInfo();
        proInfo.m_TestType = TestType.SelfBalance;
        ParaSetSensor sensor = proInfo.m_ParaSetSensor;
        for (int i = 0; i < 16; i++)
        {
            sensor.SensorUsed[i] = i < 3;
            sensor.SensorType[i] = i < 3 ? i : 0;
        }
        sensor.SetDirection();
        Assert.Equal(DataDirection.Up, sensor.SensorCustom[0]);
        Assert.Equal(DataDirection.Down, sensor.SensorCustom[1]);
        Assert.Equal(3, (int)sensor.SensorCustom[2]);
        for (int i = 0; i < 16; i++)
        {
            Assert.Equal(i >= 3, (int)sensor.SensorCustom[i] == 0);
        }
    }

    /// <summary>
    /// Summary table: each level's row takes the displacement of the level's last reading, from
    /// the first level on.
    /// </summary>
    [Fact]
    public void EachSummaryRowTakesTheLastReadingOfItsLevel()
    {
        CProjectInfo proInfo = new CProjectInfo();
        proInfo.m_TestType = TestType.HorizontalStaticLoad;
        Data data = proInfo.m_data;
        foreach (float load in new float[] { 0, 100, 100, 200, 200 })
        {
            data.M_struct.Add(new Data_Struct { Kongzai = load, StrTime = "2024-01-01 08:00:00" });
        }
        data.TotalDown = new List<float> { 0, 1, 2, 3, 4 };
        data.TotalUp = data.TotalTop = data.TimeDown = data.TimeUp = data.TimeTop
            = data.LevelDown = data.LevelUp = data.LevelTop = new List<float> { 0, 0, 0, 0, 0 };
        data.ReferenceInfoList = new List<ReferenceInfo>();

        data.FillData();

        Assert.Equal(new float[] { 0, 2, 4 }, data.SummaryList.Select(row => row.DownStruct.fTotal));
    }
}
