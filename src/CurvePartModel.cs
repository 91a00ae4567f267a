/*
 * Holds the print options for the curve section of a report: three table flags, a four-slot array
 * of curve items, a length-width ratio and a layout number. Each property setter stores a new
 * value only when it differs from the old one, then raises PropertyChanged with the property name,
 * so bound views refresh once per real change. The default constructor fills the curve-item array
 * through InitSet. The copy constructor and Copy take every value from another instance and clone
 * its array, so the two objects never share it.
 */
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 曲线部分设置
    /// </summary>
    public class CurvePartModel : INotifyPropertyChanged
    {
        /// <summary>
        /// 打印简易监理汇总表
        /// </summary>
        bool _printSimpleSummaryTable = true;

        /// <summary>
        /// 打印卸载表
        /// </summary>
        bool _printUnloadSummaryTable = false;

        /// <summary>
        /// 打印按荷等级分类汇总表
        /// </summary>
        bool _printPerClassSettlement = true;

        /// <summary>
        ///加载曲线和卸载曲线的边长比
        /// </summary>
        int _printLengthWidthRatio = 0;

        /// <summary>
        /// Four flags, one per curve item; InitSet writes indexes 0 to 3, so the array must keep at
        /// least four slots or that method throws IndexOutOfRangeException.
        /// </summary>
        bool[] _printCurveItems = new bool[4];

        int _printCurveLayout = 3;

        public CurvePartModel()
        {
            // Without this call all four curve-item flags would stay false; with it indexes 0, 1
            // and 2 become true and index 3 stays false.
            InitSet();
        }
        /// <summary>
        /// Copies through the source's public getters and does not call InitSet, so the curve items
        /// come only from the source; a null source array stays null here.
        /// </summary>
        public CurvePartModel(CurvePartModel others)
        {
            _printSimpleSummaryTable = others.PrintSimpleSummaryTable;
            _printUnloadSummaryTable = others.PrintUnloadSummaryTable;
            _printPerClassSettlement = others.PrintPerClassSettlement;
            // Cloning gives this instance its own array, so later element writes on either object
            // do not show up in the other.
            _printCurveItems = others.PrintCurveItems == null ? null : (bool[])others.PrintCurveItems.Clone();
            _printLengthWidthRatio = others.PrintLengthWidthRatio;
            _printCurveLayout = others.PrintCurveLayout;
        }

        /// <summary>
        /// Overwrites the backing fields directly, so no PropertyChanged event fires for the copied
        /// values even when they differ from the old ones.
        /// </summary>
        public void Copy(CurvePartModel others)
        {
            _printSimpleSummaryTable = others.PrintSimpleSummaryTable;
            _printUnloadSummaryTable = others.PrintUnloadSummaryTable;
            _printPerClassSettlement = others.PrintPerClassSettlement;
            _printCurveItems = others.PrintCurveItems == null ? null : (bool[])others.PrintCurveItems.Clone();
            _printLengthWidthRatio = others.PrintLengthWidthRatio;
            _printCurveLayout = others.PrintCurveLayout;
        }

        #region 事件参数定义

        /// <summary>
        /// 打印简易监理汇总表事件
        /// </summary>
        public bool PrintSimpleSummaryTable
        {
            get { return _printSimpleSummaryTable; }
            set
            {
                if (_printSimpleSummaryTable != value)
                {
                    _printSimpleSummaryTable = value;
                    this.OnPropertyChanged("PrintSimpleSummaryTable");
                }
            }
        }

        /// <summary>
        ///打印卸载表事件
        /// </summary>
        public bool PrintUnloadSummaryTable
        {
            get { return _printUnloadSummaryTable; }
            set
            {
                if (_printUnloadSummaryTable != value)
                {
                    _printUnloadSummaryTable = value;
                    this.OnPropertyChanged("PrintUnloadSummaryTable");
                }
            }
        }

        /// <summary>
        ///打印按荷载等级分类汇总表事件
        /// </summary>
        public bool PrintPerClassSettlement
        {
            get { return _printPerClassSettlement; }
            set
            {
                if (_printPerClassSettlement != value)
                {
                    _printPerClassSettlement = value;
                    this.OnPropertyChanged("PrintPerClassSettlement");
                }
            }
        }

        /// <summary>
        /// 选择打印项整型数组
        /// </summary>
        public bool[] PrintCurveItems
        {
            get { return _printCurveItems; }
            set
            {
                // Compares references, not contents: assigning a new array with equal flags still
                // raises the event, while changing an element of the current array in place raises
                // nothing.
                if (_printCurveItems != value)
                {
                    _printCurveItems = value;
                    this.OnPropertyChanged("PrintCurveItems");
                }
            }
        }

        /// <summary>
        /// 打印曲线的长宽比k
        /// </summary>
        public int PrintLengthWidthRatio
        {
            get { return _printLengthWidthRatio; }
            set
            {
                if (_printLengthWidthRatio != value)
                {
                    _printLengthWidthRatio = value;
                    this.OnPropertyChanged("PrintLengthWidthRatio");
                }
            }
        }

        public int PrintCurveLayout
        {
            get { return _printCurveLayout; }
            set
            {
                if (_printCurveLayout != value)
                {
                    _printCurveLayout = value;
                    this.OnPropertyChanged("PrintCurveLayout");
                }
            }
        }

        /// <summary>
        /// Resets only the four curve-item flags and leaves the table flags, ratio and layout
        /// untouched; because it writes elements in place, no PropertyChanged event is raised.
        /// </summary>
        public void InitSet()
        {
            //默认打印“每级沉降汇总表“，”加载曲线“和”卸载曲线“
            //不打印”请如实完成表“
            PrintCurveItems[0] = true;
            PrintCurveItems[1] = true;
            PrintCurveItems[2] = true;
            PrintCurveItems[3] = false;
        }
        #endregion
        //属性改变事件
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so the check skips raising it instead
            // of throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
