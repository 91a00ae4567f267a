/*
 * A plain point record with a source index, two image coordinates, an extra image value, a time
 * and a flag.
 */
namespace TELVILIA
{
    public class Dot_Struct
    {
        public int sourceIndex
        {
            get;
            set;
        }

        public float fImageX
        {
            get;
            set;
        }

        public float fImageY
        {
            get;
            set;
        }

        public float fImageAssist
        {
            get;
            set;
        }

        public float fTime
        {
            get;
            set;
        }

        public bool bIsHcr = true;
        /// <summary>
        /// A new dot has sourceIndex and the three image values at -1 and fTime at 0, while the
        /// bIsHcr field starts true.
        /// </summary>
        public Dot_Struct()
        {
            sourceIndex = -1;
            fImageX = -1.0f;
            fImageY = -1.0f;
            fImageAssist = -1.0f;
            fTime = 0.0f;
        }
    }
}
