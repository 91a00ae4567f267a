/*
 * Pairs one wave's data with a pile number and a Y maximum.
 */
namespace TELVILIA
{
    public class CompareInfo
    {
        public WaveData_Struct data = new WaveData_Struct();
        public string PileNo = "";
        public float yMax;
    }
}
