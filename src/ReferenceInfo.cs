namespace TELVILIA
{
    /// <summary>
    /// Progress for one load level, used to track how many no-load readings have been seen against
    /// how many are expected.
    /// </summary>
    public class ReferenceInfo
    {
        /// <summary>
        /// 循环次数(从前往后依次为：1，2，3)
        /// </summary>
        public int levelCycle
        {
            get;
            set;
        }

        /// <summary>
        /// 本级载荷对应过的空载值
        /// </summary>
        public float levelKongzaiValue
        {
            get;
            set;
        }

        /// <summary>
        /// 本级载荷对应过的空载值出现的次数
        /// </summary>
        public int levelKongzaiCount
        {
            get;
            set;
        }

        /// <summary>
        /// 本级载荷对应载荷出现的次数(应该次数)
        /// </summary>
        public int levelKongzaiAllCount
        {
            get;
            set;
        }

        /// <summary>
        /// 本级载荷阶段状态,false 表示卸载阶段 true 表示加载阶段
        /// </summary>
        public bool levelIsLoad
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 水平位移载荷对应时间
    /// </summary>
    public class HorizontalHty
    {
        /// <summary>
        /// 时间
        /// </summary>
        public float time
        {
            get;
            set;
        }

        /// <summary>
        /// 载荷
        /// </summary>
        public float load
        {
            get;
            set;
        }

        /// <summary>
        /// 实际已读取的数量
        /// </summary>
        public int levelActualCount
        {
            get;
            set;
        }

        /// <summary>
        /// 该级载荷本该有的数量
        /// </summary>
        public int levelTotalCount
        {
            get;
            set;
        }
    }
}
