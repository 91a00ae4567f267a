/*
 * Keeps the four page margins and the row height for the test observation report. Each setter
 * stores a new value only when it differs from the old one, then raises PropertyChanged with the
 * property name. The copy constructor and Copy read all five values from another instance; Copy
 * writes the fields directly and so notifies no listener.
 */
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 试验观测报告单页边距与行高
    /// </summary>
    public class PaperMarginsModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 左页边距
        /// </summary>
        float _leftMargin = 19.1f;

        /// <summary>
        /// 上页边距
        /// </summary>
        float _topMargin = 25.4f;

        /// <summary>
        /// 右页边距
        /// </summary>
        float _rightMargin = 19.1f;

        /// <summary>
        /// 下页边距
        /// </summary>
        float _bottomMargin = 25.4f;

        /// <summary>
        /// 行高
        /// </summary>
        int _rowHeight = 10;

        /// <summary>
        /// Leaves the declared defaults: 19.1 on the left and right, 25.4 on the top and bottom,
        /// and a row height of 10.
        /// </summary>
        public PaperMarginsModel()
        {
        }
        /// <summary>
        /// All five values are value types, so the copy shares no state with the source; the order
        /// of the assignments has no effect.
        /// </summary>
        public PaperMarginsModel(PaperMarginsModel others)
        {
            _topMargin = others.TopMargin;
            _leftMargin = others.LeftMargin;
            _bottomMargin = others.BottomMargin;
            _rightMargin = others.RightMargin;
            _rowHeight = others.RowHeight;
        }
        /// <summary>
        /// Replaces all five fields without calling the setters, so no PropertyChanged event is
        /// raised.
        /// </summary>
        public void Copy(PaperMarginsModel others)
        {
            _topMargin = others.TopMargin;
            _leftMargin = others.LeftMargin;
            _bottomMargin = others.BottomMargin;
            _rightMargin = others.RightMargin;
            _rowHeight = others.RowHeight;
        }

        #region 事件参数定义
        /// <summary>
        /// 左页边距
        /// </summary>
        public float LeftMargin
        {
            get { return _leftMargin; }
            set
            {
                // Exact float comparison; the margins are not checked against the paper size or
                // against each other, so negative or oversized values are kept.
                if (_leftMargin != value)
                {
                    _leftMargin = value;
                    this.OnPropertyChanged("LeftMargin");
                }
            }
        }
        /// <summary>
        /// 上页边距
        ///
        /// </summary>
        public float TopMargin
        {
            get { return _topMargin; }
            set
            {
                if (_topMargin != value)
                {
                    _topMargin = value;
                    this.OnPropertyChanged("TopMargin");
                }
            }
        }
        /// <summary>
        /// 右页边距
        /// </summary>
        public float RightMargin
        {
            get { return _rightMargin; }
            set
            {
                if (_rightMargin != value)
                {
                    _rightMargin = value;
                    this.OnPropertyChanged("RightMargin");
                }
            }
        }
        /// <summary>
        /// 下页边距
        /// </summary>
        public float BottomMargin
        {
            get { return _bottomMargin; }
            set
            {
                if (_bottomMargin != value)
                {
                    _bottomMargin = value;
                    this.OnPropertyChanged("BottomMargin");
                }
            }
        }
        /// <summary>
        /// 页面行高
        ///
        /// </summary>
        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                // Row height is an int, so fractional heights cannot be stored; any int, including
                // zero, is accepted.
                if (_rowHeight != value)
                {
                    _rowHeight = value;
                    this.OnPropertyChanged("RowHeight");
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
