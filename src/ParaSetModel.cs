/*
 * Two plain models: XScaleInfo describes one axis tick by its label, start and width, and
 * Load_Struct holds load settings plus two fixed float tables.
 */
using System;

namespace TELVILIA
{
    /// <summary>
    /// X轴刻度信息
    /// </summary>
    public class XScaleInfo
    {
        /// <summary>
        /// 刻度值
        /// </summary>
        public string ScaleValue
        {
            get;
            set;
        }

        /// <summary>
        /// 刻度所在的开始数值
        /// </summary>
        public float StartX
        {
            get;
            set;
        }

        /// <summary>
        /// 刻度宽度
        /// </summary>
        public float ScaleWidth
        {
            get;
            set;
        }
    }

    [Serializable]
    public class Load_Struct
    {
        public float MaxLoad
        {
            get;
            set;
        }

        public float FirstLoad
        {
            get;
            set;
        }

        public float AllowDrop
        {
            get;
            set;
        }

        public float LoadEmend
        {
            get;
            set;
        }

        public int LoadGrade
        {
            get;
            set;
        }

        public int UnloadGrade
        {
            get;
            set;
        }

        public float SingleLoad
        {
            get;
            set;
        }

        /// <summary>
        /// Overwrites this instance's values from others; LoadEmend is not copied and keeps its
        /// current value.
        /// </summary>
        public void Copy(Load_Struct others)
        {
            MaxLoad = others.MaxLoad;
            FirstLoad = others.FirstLoad;
            AllowDrop = others.AllowDrop;
            LoadGrade = others.LoadGrade;
            UnloadGrade = others.UnloadGrade;
            SingleLoad = others.SingleLoad;

            // The bounds are fixed at 50 and 25, so both instances' Jia and Xie must have at least
            // that many elements, or an IndexOutOfRangeException stops the copy.
            for (int i = 0; i < 50; i++)
            {
                // Elements are written into this instance's existing arrays, so code holding a
                // reference to this Jia sees the new values.
                Jia[i] = others.Jia[i];
            }

            for (int i = 0; i < 25; i++)
            {
                Xie[i] = others.Xie[i];
            }
        }

        /// <summary>
        /// Arrays are public fields and start as 50 and 25 zeros.
        /// </summary>
        public float[] Jia = new float[50];
        public float[] Xie = new float[25];
    }
}
