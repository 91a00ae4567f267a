/*
 * Describes the paper for printing: a size type, a width, a height and a direction. Each is
 * exposed as a property that raises PropertyChanged only when the value really changes. Width and
 * height are separate fields, so changing PaperType or PaperDirection does not alter them. The
 * copy constructor and Copy take all four values from another instance; Copy writes the fields
 * directly and raises no events.
 */
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// The paper type starts at 0, the int default, while width and height start at 210 and 297 and
    /// the direction at 0.
    /// </summary>
    public class PaperModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 纸张大小类型
        /// </summary>
        int _paperType;

        /// <summary>
        /// 纸张宽度
        /// </summary>
        float _paperWidth = 210.0f;

        /// <summary>
        /// 纸张高度
        /// </summary>
        float _paperHeight = 297.0f;

        /// <summary>
        /// 纸张方向
        /// </summary>
        int _paperDirection = 0;

        public PaperModel()
        {
        }
        public PaperModel(PaperModel others)
        {
            _paperType = others.PaperType;
            _paperWidth = others.PaperWidth;
            _paperHeight = others.PaperHeight;
            _paperDirection = others.PaperDirection;
        }

        /// <summary>
        /// Writes all four fields without the setters, so bound views get no PropertyChanged event
        /// for the copied values.
        /// </summary>
        public void Copy(PaperModel others)
        {
            _paperType = others.PaperType;
            _paperWidth = others.PaperWidth;
            _paperHeight = others.PaperHeight;
            _paperDirection = others.PaperDirection;
        }

        #region 事件参数定义

        /// <summary>
        /// 纸张大小类型
        /// </summary>
        public int PaperType
        {
            get { return _paperType; }
            set
            {
                if (_paperType != value)
                {
                    _paperType = value;
                    this.OnPropertyChanged("PaperType");
                }
            }
        }
        /// <summary>
        /// 纸张宽度
        /// </summary>
        public float PaperWidth
        {
            get { return _paperWidth; }
            set
            {
                // Exact float comparison; the width is not tied to the height or the type, and any
                // value is stored.
                if (_paperWidth != value)
                {
                    _paperWidth = value;
                    this.OnPropertyChanged("PaperWidth");
                }
            }
        }
        /// <summary>
        /// 纸张高度
        /// </summary>
        public float PaperHeight
        {
            get { return _paperHeight; }
            set
            {
                if (_paperHeight != value)
                {
                    _paperHeight = value;
                    this.OnPropertyChanged("PaperHeight");
                }
            }
        }

        /// <summary>
        /// 纸张方向
        /// </summary>
        public int PaperDirection
        {
            get { return _paperDirection; }
            set
            {
                // Only the number is stored; width and height are not swapped here when the
                // direction changes.
                if (_paperDirection != value)
                {
                    _paperDirection = value;
                    this.OnPropertyChanged("PaperDirection");
                }
            }
        }
        #endregion

        //属性改变事件
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
