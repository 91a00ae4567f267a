/*
 * Holds the styling for a chart title and its coordinate scale: colours, font family names, font
 * heights, axis line colour and width, a grid on/off flag and a grid count. Each property setter
 * stores a new value only when it differs from the current one, then raises PropertyChanged so
 * bound views can refresh. Settings can be duplicated in two ways. The copy constructor fills a
 * new instance. Copy overwrites an existing one. Both write the backing fields directly and so
 * raise no change events.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;

namespace TELVILIA
{
    public class TitleAndCoordinateModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults used by the parameterless constructor: grid off with 3 divisions, black text
        /// and lines, title height 24, scale font height 14 and axis line width 0.5.
        /// </summary>
        private bool _isGridView = false;
        private Color _titleColor = Colors.Black;
        private String _titleFontType = "微软雅黑";
        private int _titleHeight = 24;
        private Color _scaleColor = Colors.Black;
        private String _scaleFontType = "微软雅黑";
        private int _scaleFontHeight = 14;
        private Color _scaleLineColor = Colors.Black;
        private float _scaleLineWidth = 0.5f;
        private int _gridNums = 3;

        /// <summary>
        /// Leaves every field at its initializer default.
        /// </summary>
        public TitleAndCoordinateModel() { }

        /// <summary>
        /// Copies all ten settings from others; a null argument throws NullReferenceException on
        /// the first property read.
        /// </summary>
        public TitleAndCoordinateModel(TitleAndCoordinateModel others)
        {
            this._titleColor = others.TitleColor;
            this._titleFontType = others.TitleFontType;
            this._titleHeight = others.TitleHeight;
            this._scaleColor = others.ScaleColor;
            this._scaleFontType = others.ScaleFontType;
            this._scaleFontHeight = others.ScaleFontHeight;
            this._scaleLineColor = others.ScaleLineColor;
            this._scaleLineWidth = others.ScaleLineWidth;
            this._isGridView = others.IsGridView;
            this._gridNums = others.GridNums;
        }

        /// <summary>
        /// Performs the same ten assignments as the copy constructor, but into this existing
        /// instance. Because it skips the setters, no PropertyChanged is raised for any field, so
        /// bindings to this instance are not told of the new values.
        /// </summary>
        public void Copy(TitleAndCoordinateModel others)
        {
            this._titleColor = others.TitleColor;
            this._titleFontType = others.TitleFontType;
            this._titleHeight = others.TitleHeight;
            this._scaleColor = others.ScaleColor;
            this._scaleFontType = others.ScaleFontType;
            this._scaleFontHeight = others.ScaleFontHeight;
            this._scaleLineColor = others.ScaleLineColor;
            this._scaleLineWidth = others.ScaleLineWidth;
            this._isGridView = others.IsGridView;
            this._gridNums = others.GridNums;
        }


        /// <summary>
        /// 标题颜色
        /// </summary>
        public Color TitleColor
        {
            get { return _titleColor; }
            set
            {
                // Equality guard: assigning the value already held raises no event, so repeating
                // an assignment stays silent.
                if(_titleColor != value)
                {
                    _titleColor = value;
                    OnPropertyChanged("TitleColor");
                }
            }
        }

        /// <summary>
        /// 标题字体
        /// </summary>
        public String TitleFontType
        {
            get { return _titleFontType; }
            set
            {
                // C# string == compares by value, so an equal string held in a different instance
                // does not count as a change.
                if (_titleFontType != value)
                {
                    _titleFontType = value;
                    OnPropertyChanged("TitleFontType");
                }
            }
        }

        /// <summary>
        /// 标题字体高度
        /// </summary>
        public int TitleHeight
        {
            get { return _titleHeight; }
            set
            {
                if (_titleHeight != value)
                {
                    _titleHeight = value;
                    OnPropertyChanged("TitleHeight");
                }
            }
        }

        /// <summary>
        /// 坐标系颜色
        /// </summary>
        public Color ScaleColor
        {
            get { return _scaleColor; }
            set
            {
                if (_scaleColor != value)
                {
                    _scaleColor = value;
                    OnPropertyChanged("ScaleColor");
                }
            }
        }

        /// <summary>
        /// 坐标系字体
        /// </summary>
        public String ScaleFontType
        {
            get { return _scaleFontType; }
            set
            {
                if (_scaleFontType != value)
                {
                    _scaleFontType = value;
                    OnPropertyChanged("ScaleFontType");
                }
            }
        }

        /// <summary>
        /// 坐标系字体高度
        /// </summary>
        public int ScaleFontHeight
        {
            get { return _scaleFontHeight; }
            set
            {
                if (_scaleFontHeight != value)
                {
                    _scaleFontHeight = value;
                    OnPropertyChanged("ScaleFontHeight");
                }
            }
        }

        /// <summary>
        /// 坐标系线颜色
        /// </summary>
        public Color ScaleLineColor
        {
            get { return _scaleLineColor; }
            set
            {
                if (_scaleLineColor != value)
                {
                    _scaleLineColor = value;
                    OnPropertyChanged("ScaleLineColor");
                }
            }
        }

        /// <summary>
        /// 坐标系线粗细
        /// </summary>
        public float ScaleLineWidth
        {
            get { return _scaleLineWidth; }
            set
            {
                // Exact float comparison: any nonzero difference, however small, counts as a
                // change and raises the event.
                if (_scaleLineWidth != value)
                {
                    _scaleLineWidth = value;
                    OnPropertyChanged("ScaleLineWidth");
                }
            }
        }

        public bool IsGridView
        {
            get { return _isGridView; }
            set
            {
                if (_isGridView != value)
                {
                    _isGridView = value;
                    OnPropertyChanged("IsGridView");
                }
            }
        }

        /// <summary>
        /// No range check: zero or negative counts are stored as given.
        /// </summary>
        public int GridNums
        {
            get { return _gridNums; }
            set
            {
                if (_gridNums != value)
                {
                    _gridNums = value;
                    OnPropertyChanged("GridNums");
                }
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot lead to invoking null.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
