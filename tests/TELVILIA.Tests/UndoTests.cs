/*
 * Tests the undo history that Data keeps in CProjectInfo.m_dataUndo. Each test builds a project
 * through WithReadings, with one reading per load. Most of them then record a snapshot with
 * SaveOperation, change the project and check what UndoOperation brings back or what the history
 * holds. The last test checks JudgeAddXieZai on two load sequences.
 */
using TELVILIA;
using Xunit;

/// <summary>
/// Data.SaveOperation / UndoOperation (Revoke, SetCoordinate, marks).
/// </summary>
public class UndoTests
{
    private static CProjectInfo WithReadings(params float[] loads)
    {
        CProjectInfo proInfo = new CProjectInfo();
        foreach (float load in loads)
        {
            proInfo.m_data.M_struct.Add(new Data_Struct { Kongzai = load });
        }
        return proInfo;
    }

    [Fact]
    public void UndoRestoresTheCoordinateOfTheCurveItWasTakenFrom()
    {
        CProjectInfo proInfo = WithReadings(100);
        proInfo.CurveIndex = 2;
        proInfo.m_data.SaveOperation(OperationType.Graph);
        proInfo.setCordinateList[2].IsSetCoordinateAuto = false;
        proInfo.setCordinateList[2].setMaxMinValue.yMax = 50;
        // Switching to curve 0 before the undo shows that the undo goes back to curve 2, the one
        // recorded at save time, and not to the current CurveIndex.
        proInfo.CurveIndex = 0;

        proInfo.m_data.UndoOperation();

        Assert.True(proInfo.setCordinateList[2].IsSetCoordinateAuto);
        Assert.Equal(0, proInfo.setCordinateList[2].setMaxMinValue.yMax);
        Assert.Empty(proInfo.m_dataUndo.Operation);
    }

    [Fact]
    public void UndoRestoresTheMarks()
    {
        CProjectInfo proInfo = WithReadings(100);
        proInfo.MarkList.Add(new Mark_Struct());
        proInfo.m_data.SaveOperation(OperationType.Mark);
        proInfo.MarkList.Add(new Mark_Struct());

        proInfo.m_data.UndoOperation();

        Assert.Single(proInfo.MarkList);
    }

    [Fact]
    public void NothingIsRecordedWithoutReadingsAndIdenticalSnapshotsAreKeptOnce()
    {
        CProjectInfo empty = new CProjectInfo();
        // A project with no readings records no operation at all.
        empty.m_data.SaveOperation(OperationType.Data);
        Assert.Empty(empty.m_dataUndo.Operation);

        CProjectInfo proInfo = WithReadings(100, 200);
        // Saving the same readings twice adds two operations but only one data snapshot. Raising
        // reading 1 from 200 to 300 then makes the third save store a second snapshot.
        proInfo.m_data.SaveOperation(OperationType.Data);
        proInfo.m_data.SaveOperation(OperationType.Data);
        Assert.Equal(2, proInfo.m_dataUndo.Operation.Count);
        Assert.Single(proInfo.m_dataUndo.Data);

        proInfo.m_data.M_struct[1].Kongzai = 300;
        proInfo.m_data.SaveOperation(OperationType.Data);
        Assert.Equal(2, proInfo.m_dataUndo.Data.Count);
    }

    /// <summary>
    /// AddUninstallData is offered only while the last load change is a load step.
    /// </summary>
    [Fact]
    public void UnloadDataCanBeAddedOnlyAfterLoading()
    {
        // Loads 100, 200, 200 last change upward, so unload data may be added. Loads 100, 200,
        // 100, 100 last change downward, from 200 to 100, so it may not.
        Assert.True(WithReadings(100, 200, 200).m_data.JudgeAddXieZai());
        Assert.False(WithReadings(100, 200, 100, 100).m_data.JudgeAddXieZai());
    }
}
