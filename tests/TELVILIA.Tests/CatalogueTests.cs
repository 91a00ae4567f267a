using System.Collections.Generic;
using System.Linq;
using TELVILIA;
using Xunit;

/// <summary>
/// The test type of an opened file: JC6 files index CFileProject.Exps, legacy
/// files index OldExps, and ParaSetInit.GetTestType must give the same TestType for the same test.
/// </summary>
public class CatalogueTests
{
    private static TestType TypeOf(OpenFileType fileType, int expType)
    {
        CProjectInfo proInfo = new CProjectInfo();
        proInfo.m_OpenFileType = fileType;
        return proInfo.m_ParaSetInit.GetTestType(expType);
    }

    [Fact]
    public void Jc6FileIndexNamesTheSameTestAsTheLegacyCatalogue()
    {
        CFileProject project = new CFileProject();
        Assert.Equal(9, project.Exps.Count);
        for (int j = 0; j < project.Exps.Count; j++)
        {
            Assert.Equal(project.Exps[j].StrName, project.OldExps[(int)TypeOf(OpenFileType.JC6, j)].StrName);
            Assert.Equal(TypeOf(OpenFileType.JC6, j), TypeOf(OpenFileType.NewJC6BasicOld, j));
        }
    }

    [Fact]
    public void LegacyFileIndexIsItsTestType()
    {
        CFileProject project = new CFileProject();
        Assert.Equal(11, project.OldExps.Count);
        Assert.Equal("岩基载荷试验", project.OldExps[(int)TestType.RockLoad].StrName);
        Assert.Equal("单桩水平静载试验", project.OldExps[(int)TestType.HorizontalStaticLoad].StrName);
        Assert.Equal("原位试验-土层", project.OldExps[(int)TestType.SituTestSoilLayer].StrName);
        Assert.Equal(TestType.RockLoad, TypeOf(OpenFileType.OldIXREMEX, 9));
        Assert.Equal(TestType.HorizontalStaticLoad, TypeOf(OpenFileType.OldORG, 10));
    }

    /// <summary>
    /// CAppFile.LoadStandard inserts an imported standard before the last entry of its test type,
    /// which must be the editable custom one.
    /// </summary>
    [Fact]
    public void EveryTestTypeEndsWithTheCustomStandard()
    {
        CFileProject project = new CFileProject();
        foreach (CExp exp in project.Exps)
        {
            Assert.Equal("自定义", exp.m_GuiFan.Last().StrName);
            Assert.InRange(exp.iCurGuiFan, 0, exp.m_GuiFan.Count - 1);
        }
    }

    /// <summary>
    /// Test parameters: the computed schedule reaches the maximum load and unloads to zero,
    /// also with more levels than its 50 load and 25 unload slots.
    /// </summary>
    [Fact]
    public void TheScheduleReachesTheMaximumLoadAndUnloadsToZero()
    {
        ParaSetData data = new ParaSetData { MaxLoad = 1000, LoadGrade = 100, UnloadGrade = 30 };
        List<float> load = new List<float>();
        List<float> unload = new List<float>();

        data.ChangeDataValue(load, unload);

        Assert.Equal(1000, load.Max());
        Assert.Equal(0, unload[24]);
    }
}
