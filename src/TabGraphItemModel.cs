/*
 * Observable tab item with a name, an integer display state and a list of further items of the
 * same type, so items can nest to any depth. Each setter raises PropertyChanged only when the new
 * value differs from the stored one.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary> 返回波数据控制对象 </summary>
    public class TabGraphItemModel : INotifyPropertyChanged
    {
        #region OnPropertyChanged

        /// <summary>
        /// 创建与属性相关联的ProtertyChangedEventHandler事件委托
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 调用ProtertyChanged
        /// </summary>
        /// <param name="PropertyName">参数为属性名</param>
        private void OnPropertyChanged(string PropertyName)
        {
            //检查PropertyChanged是否为空, 不为空就引发事件
            if (this.PropertyChanged != null)
            {
                // Sends the item itself as sender, so one handler can serve many items.
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));//传入参数
            }
        }
        #endregion

        private string _graphName = "";
        public string GraphName
        {
            get { return _graphName; }
            set
            {
                // GraphName starts as an empty string, and string != compares contents, so
                // reassigning the same text is silent.
                if (_graphName != value)
                {
                    _graphName = value;
                    this.OnPropertyChanged("GraphName");
                }
            }
        }

        private int _diplayState;
        public int DiplayState
        {
            get { return _diplayState; }
            set
            {
                // The state starts at 0; only a different integer notifies.
                if (_diplayState != value)
                {
                    _diplayState = value;
                    this.OnPropertyChanged("DiplayState");
                }
            }
        }

        /// <summary>
        /// Starts as an empty list, not null. Adding or removing items changes the list without an
        /// event; only assigning a different list object notifies.
        /// </summary>
        private List<TabGraphItemModel> _hideItems = new List<TabGraphItemModel>();
        public List<TabGraphItemModel> HideItems
        {
            get { return _hideItems; }
            set
            {
                if (_hideItems != value)
                {
                    _hideItems = value;
                    this.OnPropertyChanged("HideItems");
                }
            }
        }
    }
}
