/*
 * Provides three one-way visibility converters driven by App.AppFile.curProInfo, along with the
 * sensor page that edits enable flags and sensor types for 16 channels. SetInit must run first: it
 * loads ParaSetSensor from the project, builds the list of tables that can serve as a data source,
 * and fills the check boxes and combo boxes. CkClick lets a newly enabled channel take its data
 * from another table or from their average. SavePara writes the controls back, copies the settings
 * into the project when they differ, and rewrites the file data as chosen. JudgeValue checks the
 * settings before the wizard accepts them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
namespace TELVILIA
{
    /// <summary>
    /// Shows its element only when the bound bool is true and the project's test type is
    /// HorizontalStaticLoad.
    /// </summary>
    public class DistanceVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool)value && App.AppFile.curProInfo.m_TestType == TestType.HorizontalStaticLoad)
            {
                return Visibility.Visible;
            }
            return Visibility.Collapsed;
        }
        /// <summary>
        /// Only conversion toward the target is supported; a two-way binding through these
        /// converters would throw.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ShowZeroVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Ignores the bound value: the element is visible whenever the project already holds
            // data rows. Returning Hidden rather than Collapsed keeps the element's space in the
            // layout.
            if (App.AppFile.curProInfo.m_data.M_struct != null
                && App.AppFile.curProInfo.m_data.M_struct.Count > 0)
            {
                return Visibility.Visible;
            }
            return Visibility.Hidden;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    public class ShowDotVisible : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The test type is taken from the init parameters' ExpType, not from m_TestType as in
            // DistanceVisible.
            TestType type = App.AppFile.curProInfo.m_ParaSetInit.GetTestType(App.AppFile.curProInfo.m_ParaSetInit.ExpType);
            if (type == TestType.RockLoad
                ||type == TestType.stockUplift)
            {
                return Visibility.Visible;
            }
            return Visibility.Hidden;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    //单表/传感器设置视图
    public partial class CSetSensor : UserControl, INotifyPropertyChanged
    {
        #region 基本字段
        /// <summary>
        /// 当前传感器参数
        /// </summary>
        ParaSetSensor _paraSetSensor;

        /// <summary>
        /// 传感器类型
        /// </summary>
        ObservableCollection<SensorModel> _sensorTypeList;

        bool _ckDisplay;
        bool _ckDot;
        #endregion

        #region 基本属性
        /// <summary>
        /// 当前加载的工程信息
        /// </summary>
        private CProjectInfo M_proInfo { get; set; }

        /// <summary>
        /// 是否已加载初始值
        /// </summary>
        private bool _hasInit { get; set; }
        public bool HasInit
        {
            get
            {
                return this._hasInit;
            }
            set
            {
                if (this._hasInit != value)
                {
                    this._hasInit = value;
                    //触发属性更改事件
                    this.OnPropertyChanged("HasInit");
                }
            }
        }
        /// <summary>
        /// 当前传感器参数
        /// </summary>
        public ParaSetSensor ParaSetSensor
        {
            get
            {
                return this._paraSetSensor;
            }
            set
            {
                if (this._paraSetSensor != value)
                {
                    this._paraSetSensor = value;
                    //触发属性更改事件
                    this.OnPropertyChanged("ParaSetSensor");
                }
            }
        }

        /// <summary>
        /// 传感器类型
        /// </summary>
        public ObservableCollection<SensorModel> SensorTypeList
        {
            get
            {
                return this._sensorTypeList;
            }
            set
            {
                if (this._sensorTypeList != value)
                {
                    this._sensorTypeList = value;
                    //触发属性更改事件
                    this.OnPropertyChanged("SensorTypeList");
                }
            }
        }

        /// <summary>
        /// 是否显示负数
        /// </summary>
        public bool CkDisplay
        {
            get
            {
                return this._ckDisplay;
            }
            set
            {
                if (this._ckDisplay != value)
                {
                    this._ckDisplay = value;
                    //触发属性更改事件
                    this.OnPropertyChanged("CkDisplay");
                }
            }
        }

        /// <summary>
        /// 是否显示三位小数 
        /// </summary>
        public bool CkDot
        {
            get
            {
                return this._ckDot;
            }
            set
            {
                if (this._ckDot != value)
                {
                    this._ckDot = value;
                    //触发属性更改事件
                    this.OnPropertyChanged("CkDot");
                }
            }
        }

        private List<TableDisplay> CmbTableList { get; set; }
        /// <summary>
        /// Per-channel source mapping used by SavePara. -1 marks a channel that was enabled when
        /// SetInit ran and keeps its own data. 0 marks a channel that was not enabled. A value set
        /// by CkClick is the chosen entry's Index from CmbTableList, where -2 means the average.
        /// The array belongs to the control, so its values remain when SetInit runs again with
        /// hasGenerate true.
        /// </summary>
        private int[] GetDataIndex = new int[16]
        {
            -1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1
        };
        #endregion

        #region 构造函数
        public CSetSensor()
        {
            InitializeComponent();
            // Makes the control its own binding source, so XAML bindings resolve to the properties
            // below and follow their PropertyChanged notifications.
            this.DataContext = this;
        }
        #endregion

        #region 传感器初始方法
        public void SetInit()
        {
            // Setting HasInit lets SavePara act for this page; before SetInit, SavePara does
            // nothing.
            this.HasInit = true;
            M_proInfo = App.AppFile.curProInfo;
            this.ParaSetSensor = new ParaSetSensor(M_proInfo.m_ParaSetSensor);
            // A WeiShu of 2 leaves CkDot off and any other value turns it on; SavePara later
            // writes back 3 or 2.
            this.CkDot = M_proInfo.m_ParaSetData.WeiShu == 2 ? false : true;
            this.CkDisplay = M_proInfo.bShowZero;
            //传感器选项值
            List<SensorModel> sensorTypeList = this.ParaSetSensor.GetSensorTypeList(M_proInfo.m_TestType);
            this.SensorTypeList = new ObservableCollection<SensorModel>(sensorTypeList);
            // The table list and the mapping are rebuilt only while hasGenerate is false. Example:
            // with channels 1 and 3 enabled, the list holds 表1 (Index 0), 表3 (Index 2) and 平均
            // (Index -2), and GetDataIndex holds -1 at 0 and 2 and 0 everywhere else.
            if (!App.AppFile.curProInfo.hasGenerate)
            {
                CmbTableList = new List<TableDisplay>();
                for (int i = 0; i < 16; i++)
                {
                    if (this.ParaSetSensor.SensorState[i])
                    {
                        CmbTableList.Add(new TableDisplay { Index = i, Name = string.Format("表{0}", (i + 1).ToString()) });
                        GetDataIndex[i] = -1;
                    }
                    else
                        GetDataIndex[i] = 0;
                }
                // The average entry always comes last, so CmbTableList.Count - 1 is the number of
                // real tables, which SavePara uses as its divisor.
                CmbTableList.Add(new TableDisplay { Index = -2, Name = "平均" });
            }

            SetParaData();
        }
        private void SetParaData()
        {
            //传感器使能
            int chk = 0;
            int cmbIndex = 0;
            // Controls are matched to channels by their order among GroupAll's children. The nth
            // CheckBox is channel n and the nth ComboBox sets SensorType[n], so the XAML order
            // must follow channel order.
            foreach (var item in GroupAll.Children)
            {
                if (item is CheckBox)
                {
                    ((CheckBox)item).IsChecked = this.ParaSetSensor.SensorUsed[chk];
                    chk++;
                }
                if (item is ComboBox && item != null)
                {
                    ComboBox cmb = (ComboBox)item;
                    SensorModel senser = new SensorModel();
                    try
                    {
                        // First throws when no entry has the stored sensor type, and the catch
                        // then falls back to the first entry in the list.
                        senser = SensorTypeList.Where(v => v.SenserIndex == this.ParaSetSensor.SensorType[cmbIndex]).First();
                    }
                    catch (Exception ex)
                    {
                        senser = SensorTypeList[0];
                    }
                    cmb.SelectedIndex = SensorTypeList.IndexOf(senser);
                    cmbIndex++;
                }

            }
        }

        private void CkClick(object sender, RoutedEventArgs e)
        {
            // The source-table prompt is offered only when the project already holds data;
            // otherwise checking the box simply enables the channel.
            if (App.AppFile.curProInfo.m_data.M_struct != null
                && App.AppFile.curProInfo.m_data.M_struct.Count > 0)
            {
                CheckBox ck = sender as CheckBox;
                // The check box's Tag carries its channel index (0 to 15) into GetDataIndex and
                // SensorState.
                int index = Convert.ToInt32(ck.Tag);
                // Only entries equal to 0 trigger the prompt; an entry already set to another
                // value keeps its choice when the box is checked again.
                if (ck.IsChecked == true && GetDataIndex[index] == 0)
                {
                    DisSelectionWin win = new DisSelectionWin(this.CmbTableList);
                    win.Owner = Application.Current.MainWindow;
                    // If the dialog does not return true, the entry stays 0 and the box is
                    // unchecked again, so the prompt comes back on the next check.
                    if (win.ShowDialog() == true)
                    {
                        GetDataIndex[index] = win.tableIndex;
                        this.ParaSetSensor.SensorState[index] = true;
                    }
                    else
                    {
                        ck.IsChecked = false;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SavePara()
        {
            // The wizard clears bParaSave when the user abandons it, and HasInit stays false until
            // SetInit runs, so a cancelled or never-shown page writes nothing.
            if (App.AppFile.bParaSave && this.HasInit)
            {
                //传感器使能
                int chk = 0;
                int cmbIndex = 0;
                // Reads the controls back in the same child order that SetParaData used;
                // SelectedIndex indexes SensorTypeList directly.
                foreach (var item in GroupAll.Children)
                {
                    if (item is CheckBox)
                    {
                        CheckBox ck = (CheckBox)item;
                        this.ParaSetSensor.SensorUsed[chk] = ck.IsChecked.Value;
                        chk++;
                    }
                    if (item is ComboBox)
                    {
                        ComboBox cmb = (ComboBox)item;
                        SensorModel senser = this.SensorTypeList[cmb.SelectedIndex];
                        this.ParaSetSensor.SensorType[cmbIndex] = senser.SenserIndex;
                        cmbIndex++;
                    }
                }
                //是否显示正数
                App.AppFile.curProInfo.bShowZero = this.CkDisplay;
                // Compares the stored precision with CkDot as 0 or 1. SaveOperation(Set) is called
                // only when WeiShu is about to change, and it runs while the old value is still in
                // place. Example: WeiShu 2 with CkDot checked compares 0 with 1, so the operation
                // is recorded and WeiShu becomes 3.
                int iWeiShu = M_proInfo.m_ParaSetData.WeiShu == 2 ? 0 : 1;
                if (iWeiShu != (this.CkDot ? 1 : 0))
                {
                    M_proInfo.m_data.SaveOperation(OperationType.Set);
                }
                M_proInfo.m_ParaSetData.WeiShu = this.CkDot ? 3 : 2;
                // Nothing below runs unless the edited sensor settings differ from the project's.
                // SaveOperation(Sensor) is likewise called before Copy overwrites them.
                if (!M_proInfo.m_ParaSetSensor.compareEqual(this.ParaSetSensor))
                {
                    M_proInfo.m_data.SaveOperation(OperationType.Sensor);
                    M_proInfo.m_ParaSetSensor.Copy(this.ParaSetSensor);
                    M_proInfo.m_ParaSetSensor.SetDirection();
                    //数据替换
                    for (int i = 0; i < 16; i++)
                    {
                        // Rewrites the file-data column of each channel that is in use and not
                        // marked -1. Any value other than -2 copies that source column into every
                        // row. Columns marked -1 are never overwritten here.
                        if (M_proInfo.m_ParaSetSensor.SensorUsed[i] && GetDataIndex[i] != -1)
                        {
                            if (GetDataIndex[i] != -2)
                            {
                                for (int j = 0; j < M_proInfo.m_FileData.M_FileDataStruct.Count; j++)
                                {
                                    M_proInfo.m_FileData.M_FileDataStruct[j].Pile[i] = M_proInfo.m_FileData.M_FileDataStruct[j].Pile[GetDataIndex[i]];
                                }
                            }
                            else
                            {
                                for (int j = 0; j < M_proInfo.m_FileData.M_FileDataStruct.Count; j++)
                                {
                                    float value = 0;
                                    for (int c = 0; c < 16; c++)
                                    {
                                        // Sums only the channels marked -1 and divides by the
                                        // number of real tables in CmbTableList. Example: if
                                        // tables 1 and 3 read 2.0 and 4.0 in a row, the divisor is
                                        // 3 - 1 = 2 and the channel gets 3.0.
                                        value += GetDataIndex[c] == -1 ? M_proInfo.m_FileData.M_FileDataStruct[j].Pile[c] : 0.0F;
                                    }
                                    M_proInfo.m_FileData.M_FileDataStruct[j].Pile[i] = value / (CmbTableList.Count - 1);
                                }
                            }
                        }
                    }
                }
                //是否显示正数
                M_proInfo.bShowZero = this.CkDisplay;
            }
        }

        /// <summary>
        /// 判断参数是否合理
        /// </summary>
        /// <returns></returns>
        public bool JudgeValue()
        {
            //判断是否有选中
            bool hasSel = false;
            // The loop stops at the first checked box. The checks below run in order, and each
            // failure shows its message and returns false at once.
            foreach (var item in GroupAll.Children)
            {
                if (item is CheckBox)
                {
                    if (((CheckBox)item).IsChecked == true)
                    {
                        hasSel = true;
                        break;
                    }
                }
            }
            if (!hasSel)
            {
                EvMessageBox win = new EvMessageBox("请至少选择一个传感器表！", 0);
                win.ShowDialog();
                return false;
            }
            //加载位移范围判断
            if (this.ParaSetSensor.LoadMaxPile < 0 || this.ParaSetSensor.LoadMaxPile > 1000)
            {
                EvMessageBox win = new EvMessageBox("输入加载最大位移范围为0~1000！", 0);
                win.ShowDialog();
                return false;
            }

            if (this.ParaSetSensor.UnLoadEndPile < 0 ||
                this.ParaSetSensor.UnLoadEndPile > this.ParaSetSensor.LoadMaxPile)
            {
                EvMessageBox win = new EvMessageBox(string.Format("输入卸载最终位移范围为0~{0}！", this.ParaSetSensor.LoadMaxPile), 0);
                win.ShowDialog();
                return false;
            }
            //自平衡测试 
            if (M_proInfo.m_TestType == TestType.SelfBalance)
            {
                // Builds parallel lists of enable flags and sensor types from the controls rather
                // than from ParaSetSensor, so unsaved edits are the ones checked. The lists line
                // up only when check boxes and combo boxes come in equal number and in the same
                // order.
                List<bool> usedLst = new List<bool>();
                List<int> typeLst = new List<int>();
                foreach (object item in GroupAll.Children)
                {
                    if (item is CheckBox)
                    {
                        CheckBox lb = (CheckBox)item;
                        usedLst.Add((bool)lb.IsChecked);
                    }
                    if (item is ComboBox)
                    {
                        ComboBox lb = (ComboBox)item;
                        SensorModel senser = this.SensorTypeList[lb.SelectedIndex];
                        typeLst.Add(senser.SenserIndex);
                    }
                }
                int _toplst = 0;
                int _upLst = 0;
                int _downlst = 0;
                // Counts enabled channels by sensor type index: type 2 goes to _toplst, type 0 to
                // _upLst and type 1 to _downlst. Other types are not counted.
                for (int i = 0; i < usedLst.Count; i++)
                {
                    if (usedLst[i] && typeLst[i] == 2)
                    {
                        _toplst++;
                        continue;
                    }
                    if (usedLst[i] && typeLst[i] == 0)
                    {
                        _upLst++;
                        continue;
                    }
                    if (usedLst[i] && typeLst[i] == 1)
                    {
                        _downlst++;
                        continue;
                    }
                }
                // One to four type-2 channels need at least one type-0 or type-1 channel, more
                // than four are rejected, and zero passes. Example: two type-2 channels plus one
                // type-0 channel passes.
                if ((_toplst >= 1) && (_toplst <= 4))
                {
                    if (_upLst == 0 && _downlst == 0)
                    {
                        EvMessageBox win = new EvMessageBox("必须有一个向上位移或向下位移通道！", 0);
                        win.ShowDialog();
                        return false;
                    }
                }
                else if (_toplst > 4)
                {
                    EvMessageBox win = new EvMessageBox("桩顶通道数量不能超过4个！", 0);
                    win.ShowDialog();
                    return false;
                }
            }
            return true;
        }

        #region 界面属性更改事件
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 当属性值更改时发生
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            // Raised only when a value actually changes, because each setter compares with the old
            // value first.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
