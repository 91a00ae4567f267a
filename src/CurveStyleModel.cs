/*
 * Keeps the drawing style for the loading curve, the unloading curve and the observation points:
 * colour, line type and width for each curve, plus colour, fill mode and diameter for the points,
 * and a flag named IsBmp. Every public setter first compares the new value with the stored one. It
 * raises PropertyChanged with the property's own name only on a real change, which keeps two-way
 * bindings from looping. The copy constructor and Copy read all ten values from another instance
 * through its getters; Copy writes the fields directly and so notifies no listeners.
 */
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 曲线样式
    /// </summary>
    public class CurveStyleModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 加载曲线颜色
        /// </summary>
        System.Windows.Media.Color _colorJiaCurve = System.Windows.Media.Colors.Black;

        /// <summary>
        /// 加载曲线线型
        /// </summary>
        int _lineTypeJiaCurve = 0;

        /// <summary>
        /// 加载曲线粗细
        /// </summary>
        float _lineWidthJiaCurve = 0.5f;

        /// <summary>
        /// 卸载曲线颜色
        /// </summary>
        System.Windows.Media.Color _colorXieCurve = System.Windows.Media.Colors.DarkRed;

        /// <summary>
        /// 卸载曲线线型
        /// </summary>
        int _lineTypeXieCurve = 0;

        /// <summary>
        /// 卸载曲线粗细
        /// </summary>
        float _lineWidthXieCurve = 0.5f;

        /// <summary>
        /// 观测点颜色
        /// </summary>
        System.Windows.Media.Color _colorPoint = System.Windows.Media.Colors.DarkBlue;

        /// <summary>
        /// 观测点填充方式
        /// </summary>
        int _fillPoint = 1;

        /// <summary>
        /// 观测点直径
        /// </summary>
        float _diamPoint = 2.5f;

        /// <summary>
        /// 使用矢量坐标纸
        /// </summary>
        bool _isBmp = true;

        /// <summary>
        /// Leaves every field at its declared default: black and dark red curves of width 0.5, dark
        /// blue points of diameter 2.5, fill mode 1 and IsBmp true.
        /// </summary>
        public CurveStyleModel()
        {
        }
        /// <summary>
        /// Copies all ten style values from the source through its getters; every field is a value
        /// type, so the new object shares no state with the source.
        /// </summary>
        public CurveStyleModel(CurveStyleModel others)
        {
            _colorJiaCurve = others.ColorJiaCurve;
            _lineTypeJiaCurve = others.LineTypeJiaCurve;
            _lineWidthJiaCurve = others.LineWidthJiaCurve;
            _colorXieCurve = others.ColorXieCurve;
            _lineTypeXieCurve = others.LineTypeXieCurve;
            _lineWidthXieCurve = others.LineWidthXieCurve;
            _colorPoint = others.ColorPoint;
            _fillPoint = others.FillPoint;
            _diamPoint = others.DiamPoint;
            _isBmp = others.IsBmp;
        }
        /// <summary>
        /// Makes the same ten assignments as the copy constructor, but into an existing object; the
        /// fields are written directly, so bound controls are not told about the change.
        /// </summary>
        public void Copy(CurveStyleModel others)
        {
            _colorJiaCurve = others.ColorJiaCurve;
            _lineTypeJiaCurve = others.LineTypeJiaCurve;
            _lineWidthJiaCurve = others.LineWidthJiaCurve;
            _colorXieCurve = others.ColorXieCurve;
            _lineTypeXieCurve = others.LineTypeXieCurve;
            _lineWidthXieCurve = others.LineWidthXieCurve;
            _colorPoint = others.ColorPoint;
            _fillPoint = others.FillPoint;
            _diamPoint = others.DiamPoint;
            _isBmp = others.IsBmp;
        }

        #region 大小参数定义
        /// <summary>
        /// 线宽最大值
        /// </summary>
        public float WireWidthMax
        {
            // Upper bound offered for the line widths; a constant 4 that no setter in this class
            // checks against.
            get { return 4f; }
        }

        /// <summary>
        /// 线宽最小值
        /// </summary>
        public float WireWidthMin
        {
            // Lower bound, a constant 0.1; with the defaults of 0.5, both curve widths sit inside
            // the 0.1 to 4 range.
            get { return 0.1f; }
        }
        #endregion
        #region 事件参数定义
        /// <summary>
        /// 底图加载曲线各种设定的存储
        /// </summary>
        public System.Windows.Media.Color ColorJiaCurve
        {
            get { return _colorJiaCurve; }
            set
            {
                // Color is a struct, so this compares colour values rather than references;
                // setting the same colour again raises nothing.
                if (_colorJiaCurve != value)
                {
                    _colorJiaCurve = value;
                    this.OnPropertyChanged("ColorJiaCurve");
                }
            }
        }
        /// <summary>
        ///加载曲线线型
        /// </summary>
        public int LineTypeJiaCurve
        {
            get { return _lineTypeJiaCurve; }
            set
            {
                if (_lineTypeJiaCurve != value)
                {
                    _lineTypeJiaCurve = value;
                    this.OnPropertyChanged("LineTypeJiaCurve");
                }
            }
        }
        /// <summary>
        ///加载曲线线宽
        ///
        /// </summary>
        public float LineWidthJiaCurve
        {
            get { return _lineWidthJiaCurve; }
            set
            {
                // Exact float comparison: setting 0.5f again is skipped, but any small difference
                // such as 0.50001f counts as a change and raises the event.
                if (_lineWidthJiaCurve != value)
                {
                    _lineWidthJiaCurve = value;
                    this.OnPropertyChanged("LineWidthJiaCurve");
                }
            }
        }

        /// <summary>
        ///卸载曲线颜色
        ///
        /// </summary>
        public System.Windows.Media.Color ColorXieCurve
        {
            get { return _colorXieCurve; }
            set
            {
                // Same value comparison as the loading-curve colour; the two curve colours are
                // independent and may be set equal.
                if (_colorXieCurve != value)
                {
                    _colorXieCurve = value;
                    this.OnPropertyChanged("ColorXieCurve");
                }
            }
        }
        /// <summary>
        ///卸载曲线线型
        /// </summary>
        public int LineTypeXieCurve
        {
            get { return _lineTypeXieCurve; }
            set
            {
                if (_lineTypeXieCurve != value)
                {
                    _lineTypeXieCurve = value;
                    this.OnPropertyChanged("LineTypeXieCurve");
                }
            }
        }
        /// <summary>
        ///卸载曲线线宽
        /// </summary>
        public float LineWidthXieCurve
        {
            get { return _lineWidthXieCurve; }
            set
            {
                if (_lineWidthXieCurve != value)
                {
                    _lineWidthXieCurve = value;
                    this.OnPropertyChanged("LineWidthXieCurve");
                }
            }
        }

        /// <summary>
        ///观测点颜色
        ///
        /// </summary>
        public System.Windows.Media.Color ColorPoint
        {
            get { return _colorPoint; }
            set
            {
                if (_colorPoint != value)
                {
                    _colorPoint = value;
                    this.OnPropertyChanged("ColorPoint");
                }
            }
        }
        /// <summary>
        ///观测点填充类型
        /// </summary>
        public int FillPoint
        {
            get { return _fillPoint; }
            set
            {
                // Any int is stored; the class does not limit the fill mode to a fixed set of
                // values.
                if (_fillPoint != value)
                {
                    _fillPoint = value;
                    this.OnPropertyChanged("FillPoint");
                }
            }
        }
        /// <summary>
        ///观测点大小
        /// </summary>
        public float DiamPoint
        {
            get { return _diamPoint; }
            set
            {
                // The diameter is stored as given; zero or negative values are not rejected here.
                if (_diamPoint != value)
                {
                    _diamPoint = value;
                    this.OnPropertyChanged("DiamPoint");
                }
            }
        }
        /// <summary>
        /// 打印格式   BMP/JPG
        /// </summary>
        public bool IsBmp
        {
            get { return _isBmp; }
            set
            {
                // Any change between true and false raises IsBmp; setting the current value again
                // raises nothing.
                if (_isBmp != value)
                {
                    _isBmp = value;
                    this.OnPropertyChanged("IsBmp");
                }
            }
        }
        #endregion
        //属性改变事件
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // Raises nothing when no handler is attached, because the event field is null until
            // something subscribes.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
