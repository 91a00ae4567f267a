/*
 * Observable store for three series of dots, named down, up and top, plus the current selection:
 * an index, the selected dot and which series it belongs to. Each setter notifies only when the
 * new value differs, by reference for lists and dots and by value for the index and the enum.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace TELVILIA
{
    public class WaveData_Struct : INotifyPropertyChanged
    {
        #region datasource
        /// <summary>
        /// Each series starts as an empty list. Adding dots to m_Down raises nothing; a bound view
        /// is told only when a different list is assigned.
        /// </summary>
        private List<Dot_Struct> m_down = new List<Dot_Struct>();
        public List<Dot_Struct> m_Down
        {
            get { return m_down; }
            set
            {
                if (m_down != value)
                {
                    // The event name matches the property name, including its prefix, so listeners
                    // filtering by name must use it exactly.
                    m_down = value;
                    this.OnPropertyChanged("m_Down");
                }
            }
        }

        private List<Dot_Struct> m_up = new List<Dot_Struct>();
        public List<Dot_Struct> m_Up
        {
            get { return m_up; }
            set
            {
                if (m_up != value)
                {
                    m_up = value;
                    this.OnPropertyChanged("m_Up");
                }
            }
        }

        private List<Dot_Struct> m_top = new List<Dot_Struct>();
        public List<Dot_Struct> m_Top
        {
            get { return m_top; }
            set
            {
                if (m_top != value)
                {
                    m_top = value;
                    this.OnPropertyChanged("m_Top");
                }
            }
        }
        #endregion


        #region colume chart point
        /// <summary>
        /// Starts at -1 rather than 0, so the first dot is distinct from no pick.
        /// </summary>
        private int getPointIndex = -1;
        public int GetPointIndex
        {
            get { return getPointIndex; }
            set
            {
                if (getPointIndex != value)
                {
                    getPointIndex = value;
                    this.OnPropertyChanged("GetPointIndex");
                }
            }
        }
        #endregion

        /// <summary>
        /// Starts null; a different Dot_Struct object notifies even if its values equal the current
        /// one's, and changing the held dot's fields does not.
        /// </summary>
        private Dot_Struct selectedPoint;
        public Dot_Struct SelectedPoint
        {
            get { return selectedPoint; }
            set
            {
                if (selectedPoint != value)
                {
                    selectedPoint = value;
                    this.OnPropertyChanged("SelectedPoint");
                }
            }
        }

        /// <summary>
        /// Starts at DataDirection.Down, so a selection without a series assigned is treated as one
        /// in the down series.
        /// </summary>
        private DataDirection pointPosition = DataDirection.Down;
        public DataDirection PointPosition
        {
            get { return pointPosition; }
            set
            {
                if (pointPosition != value)
                {
                    pointPosition = value;
                    this.OnPropertyChanged("PointPosition");
                }
            }
        }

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
                // Sends the store itself as sender, so a handler can read the new value back from
                // it.
                this.PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));//传入参数
            }
        }
        #endregion
    }
}
