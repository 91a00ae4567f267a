namespace TELVILIA
{
    /// <summary>
    /// 加载数与重复数
    /// </summary>
    public class LoadStrips
    {
        /// <summary>
        /// 载荷
        /// </summary>
        public float Load
        {
            // Load applied at this step.
            get;
            set;
        }

        /// <summary>
        /// 加载数
        /// </summary>
        public int Strips
        {
            // Number of load steps.
            get;
            set;
        }

        /// <summary>
        /// 重复次数
        /// </summary>
        public int Times
        {
            // Number of repetitions.
            get;
            set;
        }
    }
}
