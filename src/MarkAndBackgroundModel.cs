/*
 * Stores the chart label and frame settings together with the background colour: font colour,
 * family and size, frame line colour, type and width, a separator setting named MarkSign, and the
 * background colour. Each setter writes a value only when it differs from the current one, then
 * raises PropertyChanged with the matching property name. The copy constructor and Copy both take
 * all eight values from another instance through its getters. Copy assigns the fields directly, so
 * it raises no change events.
 */
using System.ComponentModel;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// 图标字体和背景颜色
    /// </summary>
    public class MarkAndBackgroundModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 图标字体颜色
        /// </summary>
        System.Windows.Media.Color _markFontColor = System.Windows.Media.Colors.Black;

        /// <summary>
        /// 图表字体
        /// </summary>
        string _markFontType = "Times New Roman";

        /// <summary>
        /// 图表大小
        /// </summary>
        int _markFontHeight = 12;

        /// <summary>
        /// 图表线框颜色
        /// </summary>
        System.Windows.Media.Color _markLineColor = System.Windows.Media.Colors.Black;

        /// <summary>
        /// 图表线形
        /// </summary>
        int _markLineType = 1;

        /// <summary>
        /// 图表线宽
        /// </summary>
        float _markLineWidth = 0.1f;

        /// <summary>
        /// 图标分隔线
        /// </summary>
        int _markSign = 0;

        /// <summary>
        /// 顶图背景
        /// </summary>
        System.Windows.Media.Color _bKColor = System.Windows.Media.Colors.White;

        /// <summary>
        /// Keeps the declared defaults: black font and frame, Times New Roman at size 12, line type
        /// 1, width 0.1, MarkSign 0 and a white background.
        /// </summary>
        public MarkAndBackgroundModel()
        {
        }
        /// <summary>
        /// All copied values are value types except the font name, which is an immutable string, so
        /// later changes on either object cannot alter the other's font name.
        /// </summary>
        public MarkAndBackgroundModel(MarkAndBackgroundModel others)
        {
            _markFontColor = others.MarkFontColor;
            _markFontType = others.MarkFontType;
            _markFontHeight = others.MarkFontHeight;
            _markLineColor = others.MarkLineColor;
            _markLineType = others.MarkLineType;
            _markLineWidth = others.MarkLineWidth;
            _markSign = others.MarkSign;
            _bKColor = others.BKColor;
        }

        /// <summary>
        /// Writes every field of an existing instance without going through the setters, so no
        /// PropertyChanged event reaches bound views.
        /// </summary>
        public void Copy(MarkAndBackgroundModel others)
        {
            _markFontColor = others.MarkFontColor;
            _markFontType = others.MarkFontType;
            _markFontHeight = others.MarkFontHeight;
            _markLineColor = others.MarkLineColor;
            _markLineType = others.MarkLineType;
            _markLineWidth = others.MarkLineWidth;
            _markSign = others.MarkSign;
            _bKColor = others.BKColor;
        }

        #region 事件参数定义

        /// <summary>
        /// 底图图标字体颜色
        ///
        /// </summary>
        public System.Windows.Media.Color MarkFontColor
        {
            get { return _markFontColor; }
            set
            {
                if (_markFontColor != value)
                {
                    _markFontColor = value;
                    this.OnPropertyChanged("MarkFontColor");
                }
            }
        }
        /// <summary>
        /// 图标字体
        /// </summary>
        public string MarkFontType
        {
            get { return _markFontType; }
            set
            {
                // String inequality here compares text, not references, so assigning an equal name
                // built elsewhere raises nothing; null is accepted and stored.
                if (_markFontType != value)
                {
                    _markFontType = value;
                    this.OnPropertyChanged("MarkFontType");
                }
            }
        }
        /// <summary>
        /// 图标字体大小
        /// </summary>
        public int MarkFontHeight
        {
            get { return _markFontHeight; }
            set
            {
                // Any int is kept, including zero or negative sizes, because the setter performs
                // no range check.
                if (_markFontHeight != value)
                {
                    _markFontHeight = value;
                    this.OnPropertyChanged("MarkFontHeight");
                }
            }
        }

        /// <summary>
        /// 图表线框颜色
        ///
        /// </summary>
        public System.Windows.Media.Color MarkLineColor
        {
            get { return _markLineColor; }
            set
            {
                if (_markLineColor != value)
                {
                    _markLineColor = value;
                    this.OnPropertyChanged("MarkLineColor");
                }
            }
        }
        /// <summary>
        /// 图表线形
        /// </summary>
        public int MarkLineType
        {
            get { return _markLineType; }
            set
            {
                if (_markLineType != value)
                {
                    _markLineType = value;
                    this.OnPropertyChanged("MarkLineType");
                }
            }
        }
        /// <summary>
        /// 图表线宽
        /// </summary>
        public float MarkLineWidth
        {
            get { return _markLineWidth; }
            set
            {
                // Exact float comparison decides whether the width changed; setting 0.1f again
                // raises nothing.
                if (_markLineWidth != value)
                {
                    _markLineWidth = value;
                    this.OnPropertyChanged("MarkLineWidth");
                }
            }
        }

        /// <summary>
        /// 图标分隔线
        /// </summary>
        public int MarkSign
        {
            get { return _markSign; }
            set
            {
                // MarkSign is stored as a plain int with no limit on its values.
                if (_markSign != value)
                {
                    _markSign = value;
                    this.OnPropertyChanged("MarkSign");
                }
            }
        }
        /// <summary>
        /// 顶图背景颜色
        /// </summary>
        public System.Windows.Media.Color BKColor
        {
            get { return _bKColor; }
            set
            {
                if (_bKColor != value)
                {
                    _bKColor = value;
                    this.OnPropertyChanged("BKColor");
                }
            }
        }
        #endregion

        //属性改变事件
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // Skips raising the event when no handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
