/*
 * Holds the page-number settings for the test observation report: whether and how numbers print,
 * their position, the starting number, the total count, and a CurrentType of type
 * PrintContentType. Each property setter stores a new value only when it differs from the old one,
 * then raises PropertyChanged with the property name. The copy constructor and Copy transfer the
 * five page-number values. Neither copies CurrentType, so that value stays whatever the target
 * already held.
 */
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 试验观测报告单页码
    /// </summary>
    public class PaperNumModel : INotifyPropertyChanged
    {
        /// <summary>
        /// No constructor sets this field, so it starts at the default value of PrintContentType.
        /// </summary>
        PrintContentType currentType;
        /// <summary>
        /// 打印页码
        /// </summary>
        int _pagenumPrintIndex = 1;
        /// <summary>
        /// 页码类型
        /// </summary>
        int _pagenumTypeIndex;

        /// <summary>
        /// 页码位置
        /// </summary>
        int _pagenumPositionIndex = 2;

        /// <summary>
        /// 页码开始数
        /// </summary>
        int _pagenumBegin = 1;

        /// <summary>
        /// 页码总数
        /// </summary>
        int _pagenumCount = 0;
        /// <summary>
        /// Keeps the defaults: print index 1, type index 0, position index 2, starting number 1 and
        /// a count of 0.
        /// </summary>
        public PaperNumModel()
        {
        }
        /// <summary>
        /// CurrentType is left at its default here rather than taken from the source.
        /// </summary>
        public PaperNumModel(PaperNumModel others)
        {
            _pagenumPrintIndex = others.PagenumPrintIndex;
            _pagenumTypeIndex = others.PagenumTypeIndex;
            _pagenumPositionIndex = others.PagenumPositionIndex;
            _pagenumBegin = others.PagenumBegin;
            _pagenumCount = others.PagenumCount;
        }

        /// <summary>
        /// Overwrites the five page-number fields without calling the setters, so no
        /// PropertyChanged event fires, and CurrentType keeps its old value.
        /// </summary>
        public void Copy(PaperNumModel others)
        {
            _pagenumPrintIndex = others.PagenumPrintIndex;
            _pagenumTypeIndex = others.PagenumTypeIndex;
            _pagenumPositionIndex = others.PagenumPositionIndex;
            _pagenumBegin = others.PagenumBegin;
            _pagenumCount = others.PagenumCount;
        }
        #region 事件参数定义
        /// <summary>
        /// 当前类型
        /// </summary>
        public PrintContentType CurrentType
        {
            get { return currentType; }
            set
            {
                if (currentType != value)
                {
                    currentType = value;
                    this.OnPropertyChanged("CurrentType");
                }
            }
        }

        /// <summary>
        /// 打印页码
        ///
        /// </summary>
        public int PagenumPrintIndex
        {
            get { return _pagenumPrintIndex; }
            set
            {
                if (_pagenumPrintIndex != value)
                {
                    _pagenumPrintIndex = value;
                    this.OnPropertyChanged("PagenumPrintIndex");
                }
            }
        }

        /// <summary>
        /// 页码类型
        ///
        /// </summary>
        public int PagenumTypeIndex
        {
            get { return _pagenumTypeIndex; }
            set
            {
                if (_pagenumTypeIndex != value)
                {
                    _pagenumTypeIndex = value;
                    this.OnPropertyChanged("PagenumTypeIndex");
                }
            }
        }
        /// <summary>
        /// 页码位置
        ///
        /// </summary>
        public int PagenumPositionIndex
        {
            get { return _pagenumPositionIndex; }
            set
            {
                if (_pagenumPositionIndex != value)
                {
                    _pagenumPositionIndex = value;
                    this.OnPropertyChanged("PagenumPositionIndex");
                }
            }
        }

        /// <summary>
        /// 页码开始数
        ///
        /// </summary>
        public int PagenumBegin
        {
            get { return _pagenumBegin; }
            set
            {
                if (_pagenumBegin != value)
                {
                    // No check ties the starting number to the count; a start of 0 or a negative
                    // number is stored as given.
                    _pagenumBegin = value;
                    this.OnPropertyChanged("PagenumBegin");
                }
            }
        }

        /// <summary>
        /// 页码总页数
        /// </summary>
        public int PagenumCount
        {
            get { return _pagenumCount; }
            set
            {
                if (_pagenumCount != value)
                {
                    // The count defaults to 0 and changes only through this setter or by copying;
                    // nothing in this class derives it from the pages.
                    _pagenumCount = value;
                    this.OnPropertyChanged("PagenumCount");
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
