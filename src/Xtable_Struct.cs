/*
 * Value holders for the report models: Xtable_Struct is a serializable time, total and level
 * triple with copy support, and Dis_Struct and LoadUnload_Struct are pairs of floats that both
 * start at -6666.
 */
using System;

namespace TELVILIA
{
    [Serializable]
    public class Xtable_Struct
    {
        /// <summary>
        /// 时间
        /// </summary>
        public float fTime
        {
            get;
            set;
        }

        /// <summary>
        /// 变形总值
        /// </summary>
        public float fTotal
        {
            get;
            set;
        }

        /// <summary>
        /// 等级值
        /// </summary>
        public float fLevel
        {
            get;
            set;
        }

        public Xtable_Struct()
        {
            fTime = 0;
            fTotal = 0;
            fLevel = 0;
        }

        /// <summary>
        /// Builds an independent triple from another; a null argument throws
        /// NullReferenceException.
        /// </summary>
        public Xtable_Struct(Xtable_Struct _other)
        {
            fTime = _other.fTime;
            fTotal = _other.fTotal;
            fLevel = _other.fLevel;
        }

        /// <summary>
        /// Overwrites this object's three values in place, so every holder of this reference sees
        /// them.
        /// </summary>
        public void Copy(Xtable_Struct _other)
        {
            fTime = _other.fTime;
            fTotal = _other.fTotal;
            fLevel = _other.fLevel;
        }
    }

    public class Dis_Struct
    {
        /// <summary>
        /// 上
        /// </summary>
        public float UpDis
        {
            get;
            set;
        }
        /// <summary>
        /// 下
        /// </summary>
        public float DownDis
        {
            get;
            set;
        }

        public Dis_Struct()
        {
            // Both values start at -6666 rather than 0, so a zero displacement is distinct from an
            // unset one.
            UpDis = -6666;
            DownDis = -6666;
        }
    }

    public class LoadUnload_Struct
    {
        /// <summary>
        /// 加载位移
        /// </summary>
        public float LoadDis
        {
            get;
            set;
        }
        /// <summary>
        /// 卸荷位移
        /// </summary>
        public float UnloadDis
        {
            get;
            set;
        }

        public LoadUnload_Struct()
        {
            // Same -6666 start as Dis_Struct for both loading and unloading displacement.
            LoadDis = -6666;
            UnloadDis = -6666;
        }
    }
}
