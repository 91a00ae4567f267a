/*
 * Plain pair of a sensor name and its index, with no change notification.
 */
namespace TELVILIA
{
    public class SensorModel
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string SenserName
        {
            get;
            set;
        }

        /// <summary>
        /// 索引下标
        /// </summary>
        public int SenserIndex
        {
            get;
            set;
        }
    }

    
}
