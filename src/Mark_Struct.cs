/*
 * A serializable marker holding two floats and two strings, with Copy to overwrite one marker from
 * another.
 */
using System;

namespace TELVILIA
{
    [Serializable]
    public class Mark_Struct
    {
        /// <summary>
        /// Copies all four values; the strings are shared, but they are immutable, so the two
        /// markers stay independent.
        /// </summary>
        public void Copy(Mark_Struct others)
        {
            Hezai = others.Hezai;
            Weiyi = others.Weiyi;
            Content = others.Content;
            SelfTag = others.SelfTag;
        }

        public float Hezai
        {
            get;
            set;
        }

        public float Weiyi
        {
            get;
            set;
        }

        public string Content
        {
            get;
            set;
        }

        public string SelfTag
        {
            get;
            set;
        }
    }
}
