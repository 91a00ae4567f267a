/*
 * Holds the header and footer options for the test observation report page: whether each is shown,
 * its text, a shared font name and a shared distance value. The two check flags and the two text
 * properties notify listeners through PropertyChanged when their value changes. The font and
 * distance properties only store the new value and raise nothing. Both the copy constructor and
 * Copy transfer all six values from another instance through its getters.
 */
using System.ComponentModel;

namespace TELVILIA
{

    /// <summary>
    /// 试验观测报告单页眉页脚
    /// </summary>
    public class PaperHeaderFooterModel : INotifyPropertyChanged
    {

        /// <summary>
        /// 选中页眉
        ///
        /// </summary>
        bool _isCheckHead = false;

        /// <summary>
        /// 选中页脚
        /// </summary>
        bool _isCheckFoot = false;

        /// <summary>
        /// 页眉页脚字体
        /// </summary>
        string _fHeaderFooterFont = "宋体";

        /// <summary>
        /// 页眉页脚距离
        /// </summary>
        float _fHeaderFooterDistance = 5.0f;

        /// <summary>
        /// 页眉
        /// </summary>
        string _headContent = "";

        /// <summary>
        /// 页脚
        /// </summary>
        string _footContent = "";

        public PaperHeaderFooterModel()
        {
        }
        /// <summary>
        /// Reads the source through its public getters; the strings are shared by reference but
        /// cannot change, so the two objects stay independent.
        /// </summary>
        public PaperHeaderFooterModel(PaperHeaderFooterModel others)
        {
            _fHeaderFooterFont = others.HeaderFooterFont;
            _fHeaderFooterDistance = others.HeaderFooterDistance;
            _isCheckHead = others.IsCheckHead;
            _headContent = others.HeadContent;
            _isCheckFoot = others.IsCheckFoot;
            _footContent = others.FootContent;
        }

        /// <summary>
        /// Assigns the backing fields directly, so even the four notifying properties raise no
        /// event when their values are replaced.
        /// </summary>
        public void Copy(PaperHeaderFooterModel others)
        {
            _fHeaderFooterFont = others.HeaderFooterFont;
            _fHeaderFooterDistance = others.HeaderFooterDistance;
            _isCheckHead = others.IsCheckHead;
            _headContent = others.HeadContent;
            _isCheckFoot = others.IsCheckFoot;
            _footContent = others.FootContent;
        }

        #region 事件参数定义
        /// <summary>
        /// 页眉页脚字体
        /// </summary>
        public string HeaderFooterFont
        {
            get { return _fHeaderFooterFont; }
            // Plain store with no PropertyChanged, so a control bound to this property is not
            // refreshed when code sets it.
            set { _fHeaderFooterFont = value; }
        }
        /// <summary>
        /// 页眉页脚距离
        /// </summary>
        public float HeaderFooterDistance
        {
            get { return _fHeaderFooterDistance; }
            // Like the font, the distance is stored without notification and without any range
            // check.
            set { _fHeaderFooterDistance = value; }
        }

        /// <summary>
        /// 页眉
        /// </summary>
        public bool IsCheckHead
        {
            get { return _isCheckHead; }
            set
            {
                if (_isCheckHead != value)
                {
                    _isCheckHead = value;
                    this.OnPropertyChanged("IsCheckHead");
                }
            }
        }

        /// <summary>
        /// 页眉
        /// </summary>
        public string HeadContent
        {
            get { return _headContent; }
            set
            {
                // Compares the text by value; null and any other string are stored as given.
                if (_headContent != value)
                {
                    _headContent = value;
                    this.OnPropertyChanged("HeadContent");
                }
            }
        }

        /// <summary>
        /// 页脚
        /// </summary>
        public bool IsCheckFoot
        {
            get { return _isCheckFoot; }
            set
            {
                if (_isCheckFoot != value)
                {
                    _isCheckFoot = value;
                    this.OnPropertyChanged("IsCheckFoot");
                }
            }
        }

        /// <summary>
        /// 页脚
        /// </summary>
        public string FootContent
        {
            get { return _footContent; }
            set
            {
                // Same value comparison as the header text; the text is kept even while
                // IsCheckFoot is false.
                if (_footContent != value)
                {
                    _footContent = value;
                    this.OnPropertyChanged("FootContent");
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
