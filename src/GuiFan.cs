/*
 * Plain field containers for one specification read from a standard file. Convergent groups the
 * convergence values; GuiFan holds arrays of load times, unload times and Convergent entries
 * together with its other settings. Neither type has behaviour of its own.
 */
namespace TELVILIA
{
    /// <summary>
    /// 规范文件中的收敛条件（CAppFile.LoadStandard 逐字段读入）。
    /// </summary>
    public struct Convergent
    {
        public int iSteadyType;
        public int iConvergentType;
        public int iPWCS;
        public int iPWSJ;
        public int iStartPWSJ;
        public int iFastTime;
        public float fPWBZ;
    }

    /// <summary>
    /// 规范文件中的一条规范。
    /// </summary>
    public class GuiFan
    {
        public int[] LoadTime;
        public int[] UnloadTime;
        public Convergent[] LoadCon;
        public int m_nSelectType;
        public string m_strGuiFan;
        public int m_iLevelCycles;
        public int m_iExpCycles;
        public int m_bFast;
    }
}
