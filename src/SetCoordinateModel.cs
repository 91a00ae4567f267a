/*
 * Stores chart coordinate settings: automatic or manual scaling, X-axis direction, whether the
 * axis starts at zero, and manual extents held in an ExtremumValue. The copy constructor and Copy
 * both duplicate the extents object rather than its reference, and compareEqual checks every
 * setting, including all three extents, for exact equality.
 */
using System.Collections.Generic;
using System.Linq;

namespace TELVILIA
{
    public class SetCoordinateModel
    {
        public bool IsSetCoordinateAuto = true;
        public XAxisPosition SetDirection = XAxisPosition.None;
        public bool IsStartPointZero = true;
        public ExtremumValue setMaxMinValue = new ExtremumValue();

        public SetCoordinateModel()
        {}
        public SetCoordinateModel(SetCoordinateModel _other)
        {
            this.IsSetCoordinateAuto = _other.IsSetCoordinateAuto;
            this.SetDirection = _other.SetDirection;
            this.IsStartPointZero = _other.IsStartPointZero;
            // A fresh ExtremumValue is built so this copy and _other do not share extents, and
            // changing one leaves the other intact.
            this.setMaxMinValue = new ExtremumValue(_other.setMaxMinValue);
        }

        /// <summary>
        /// Overwrites this instance in place, unlike the constructor, so existing references to it
        /// see the new settings.
        /// </summary>
        public void Copy(SetCoordinateModel _other)
        {
            this.IsSetCoordinateAuto = _other.IsSetCoordinateAuto;
            this.SetDirection = _other.SetDirection;
            this.IsStartPointZero = _other.IsStartPointZero;
            this.setMaxMinValue = new ExtremumValue(_other.setMaxMinValue);
        }

        /// <summary>
        /// Floats are compared with exact equality, so 1.0f and 0.99999f count as different.
        /// </summary>
        public bool compareEqual(SetCoordinateModel other)
        {
            List<bool> li = new List<bool>();

            li.Add( this.IsSetCoordinateAuto == other.IsSetCoordinateAuto);
            li.Add( this.SetDirection == other.SetDirection);
            li.Add( this.IsStartPointZero == other.IsStartPointZero);
            li.Add( this.setMaxMinValue.xMax == other.setMaxMinValue.xMax);
            li.Add( this.setMaxMinValue.yMin == other.setMaxMinValue.yMin);
            li.Add( this.setMaxMinValue.yMax == other.setMaxMinValue.yMax);

            if(li.Count>0)
            {
                // A single mismatch among the six checks makes the models unequal.
                if(li.Where(v=>v==false).ToList().Count>0)
                {
                    return false;
                }
            }
            return true;
        }
    }

    public class ExtremumValue
    {
        public float xMax;
        public float yMin;
        public float yMax;

        public ExtremumValue()
        {}
        public ExtremumValue(ExtremumValue _other)
        {
            this.xMax = _other.xMax;
            this.yMin = _other.yMin;
            this.yMax = _other.yMax;
        }
    }
}
