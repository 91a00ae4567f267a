using TELVILIA;
using Xunit;

public class ReportTests
{
    /// <summary>
    /// Per-minute data (job 18): CMyWord drops a gauge column when (int)SensorCustom is 0, and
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
}
