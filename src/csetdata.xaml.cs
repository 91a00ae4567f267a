/*
 * Edits the loading scheme of a test in a WPF control that binds to its own properties. SetInit
 * copies the current project's standard, data and test parameter groups into working objects, and
 * it shows stored loads as per-area values by dividing them by the area. Choosing a test method, a
 * standard or the cycle mode passes through property setters into ChangeTestTypeValue,
 * ChangeStandardValue and ChangeFastCycleValue, and each of these ends in
 * ParaSetStandard.GetStandardInfo. Text-box handlers update the max load, the first load, the
 * grade counts or single steps and then call ChangeValue, which checks capacity and rebuilds or
 * validates JiaList and XieList. JudgeValue range-checks everything, and SavePara, which does
 * nothing until SetInit has set HasInit, multiplies the values back by the area and copies the
 * working groups into the project.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TELVILIA
{
    /// <summary>
    /// CSetData.xaml 的交互逻辑
    /// 试验参数设置：加载分级
    /// </summary>
    public partial class CSetData : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 工程信息
        /// </summary>
        CProjectInfo m_proInfo { set; get; }
        /// <summary>
        /// Area taken from the project's init parameters; every load shown in the UI is the stored
        /// load divided by it, and saving multiplies back, e.g. stored 1000 with area 2 shows as
        /// 500.0.
        /// </summary>
        private float fArea;
        /// <summary>
        /// Set true by SetInit; SavePara writes nothing while it is false.
        /// </summary>
        private bool _hasInit = false;
        /// <summary>
        /// 是否已初始化
        /// </summary>
        public bool HasInit
        {
            get { return _hasInit; }
            set
            {
                if (_hasInit != value)
                {
                    _hasInit = value;
                    OnPropertyChanged("HasInit");
                }
            }
        }
        private int _expUnit;
        /// <summary>
        /// 试验单位
        /// </summary>
        public int ExpUnit
        {
            get { return _expUnit; }
            set
            {
                if (_expUnit != value)
                {
                    _expUnit = value;
                    OnPropertyChanged("ExpUnit");
                }
            }
        }
        private TestType _expType;
        /// <summary>
        /// 试验类型
        /// </summary>
        public TestType ExpType
        {
            get { return _expType; }
            set
            {
                if (_expType != value)
                {
                    _expType = value;
                    OnPropertyChanged("ExpType");
                }
            }
        }

        /// <summary>
        /// Full standard list for the project's ExpType, assigned in SetInit; ChangeTestTypeValue
        /// returns early while it is null, and filtered views of it feed CExpGuiFanList.
        /// </summary>
        List<CExpGuiFan> curGuifanList { get; set; }

        private ParaSetStandard _paraSetStandard;
        /// <summary>
        /// 试验规范参数
        /// </summary>
        public ParaSetStandard ParaSetStandard
        {
            get { return _paraSetStandard; }
            set
            {
                if (_paraSetStandard != value)
                {
                    _paraSetStandard = value;
                    OnPropertyChanged("ParaSetStandard");
                }
            }
        }

        private ParaSetData _paraSetData;
        /// <summary>
        /// 试验加载数据
        /// </summary>
        public ParaSetData ParaSetData
        {
            get { return _paraSetData; }
            set
            {
                if (_paraSetData != value)
                {
                    _paraSetData = value;
                    OnPropertyChanged("ParaSetData");
                }
            }
        }

        private ParaSetExpPara _paraSetExpPara;
        /// <summary>
        /// 试验参数
        /// </summary>
        public ParaSetExpPara ParaSetExpPara
        {
            get { return _paraSetExpPara; }
            set
            {
                if (_paraSetExpPara != value)
                {
                    _paraSetExpPara = value;
                    OnPropertyChanged("ParaSetExpPara");
                }
            }
        }

        private int _selectedTestType;
        /// <summary>
        /// 横向试验类型：平衡 单调
        /// </summary>
        public int SelectedTestType
        {
            get { return _selectedTestType; }
            set
            {
                if (_selectedTestType != value)
                {
                    _selectedTestType = value;
                    // Runs before the notification, so the standard list and UnloadValue
                    // visibility are already rebuilt when bindings refresh; because of the
                    // equality check, assigning the same method again does nothing, which is why
                    // SetInit also calls ChangeTestTypeValue directly.
                    ChangeTestTypeValue();
                    OnPropertyChanged("SelectedTestType");
                }
            }
        }

        private ObservableCollection<CExpGuiFan> _cExpGuiFanList;
        /// <summary>
        /// 试验规范名称列表
        /// </summary>
        public ObservableCollection<CExpGuiFan> CExpGuiFanList
        {
            get { return _cExpGuiFanList; }
            set
            {
                if (_cExpGuiFanList != value)
                {
                    _cExpGuiFanList = value;
                    OnPropertyChanged("CExpGuiFanList");
                }
            }
        }

        private CExpGuiFan _curGuifan;
        /// <summary>
        /// 当前规范
        /// </summary>
        public CExpGuiFan CurGuifan
        {
            get { return _curGuifan; }
            set
            {
                // No equality check: assigning the same standard again still reruns
                // ChangeStandardValue, which may flip CkFastCycle and refresh the standard info.
                _curGuifan = value;
                if (CurGuifan != null)
                    ChangeStandardValue();
                OnPropertyChanged("CurGuifan");
            }
        }

        private bool _ckFastCycle;
        /// <summary>
        /// 普通循环 or 快速循环
        /// </summary>
        public bool CkFastCycle
        {
            get { return _ckFastCycle; }
            set
            {
                // Runs ChangeFastCycleValue on every assignment, even of an unchanged value, so
                // FastLoad and the standard info are rewritten each time, including when
                // ChangeStandardValue sets this property.
                _ckFastCycle = value;
                ChangeFastCycleValue();
                OnPropertyChanged("CkFastCycle");
            }
        }
        private float _tbMaxLoad;
        /// <summary>
        /// 最大试验荷重
        /// </summary>
        public float TbMaxLoad
        {
            get {
                return _tbMaxLoad;
            }
            set
            {
                _tbMaxLoad = value;
                OnPropertyChanged("TbMaxLoad");
            }
        }
        private int _selectedCycle;
        /// <summary>
        /// 当前循环次数
        /// </summary>
        public int SelectedCycle
        {
            get { return _selectedCycle; }
            set
            {
                // SetInit and SavePara both index ParaSetData.fLoad with this value, so loads are
                // read from and written back to the same cycle entry.
                _selectedCycle = value;
                OnPropertyChanged("SelectedCycle");
            }
        }
        
        private float _tbFirstLoad;
        /// <summary>
        /// 首级荷重
        /// </summary>
        public float TbFirstLoad
        {
            get {
                return _tbFirstLoad;
            }
            set
            {
                _tbFirstLoad = value;
                OnPropertyChanged("TbFirstLoad");
            }
        }
        /// <summary>
        /// 当前修改项
        /// </summary>
        int modifyIndex = -1;

        private ObservableCollection<float> _jiaList;
        /// <summary>
        /// 每级加载值
        /// </summary>
        public ObservableCollection<float> JiaList
        {
            get { return _jiaList; }
            set
            {
                // Replacing the whole collection raises JiaList; single items changed in place, as
                // ChangeValue does, rely on ObservableCollection's own change notifications.
                _jiaList = value;
                OnPropertyChanged("JiaList");
            }
        }

        private ObservableCollection<float> _xieList;
        /// <summary>
        /// 每级卸载值
        /// </summary>
        public ObservableCollection<float> XieList
        {
            get { return _xieList; }
            set
            {
                _xieList = value;
                OnPropertyChanged("XieList");
            }
        }
        
        int _loadGrade;
        /// <summary>
        /// 加载分级
        /// </summary>
        public int LoadGrade
        {
            get { return _loadGrade; }
            set
            {
                _loadGrade = value;
                OnPropertyChanged("LoadGrade");
            }
        }

        int _unloadGrade;
        /// <summary>
        /// 卸载分级
        /// </summary>
        public int UnloadGrade
        {
            get { return _unloadGrade; }
            set
            {
                _unloadGrade = value;
                OnPropertyChanged("UnloadGrade");
            }
        }
        public CSetData()
        {
            this.InitializeComponent();
            // The binding source is the control itself, so XAML paths refer directly to these
            // properties.
            this.DataContext = this;
        }

        /// <summary>
        /// 参数初始化
        /// </summary>
        public void SetInit()
        {
            // Working copies are built with copy constructors, so edits stay off the project until
            // SavePara copies them back.
            m_proInfo = App.AppFile.curProInfo;
            ParaSetStandard = new ParaSetStandard(m_proInfo.m_ParaSetStandard);
            ParaSetData = new ParaSetData(m_proInfo.m_ParaSetData);
            ParaSetExpPara = new ParaSetExpPara(m_proInfo.m_ParaSetExpPara);
            // Setting this triggers ChangeFastCycleValue, which writes FastLoad back and reloads
            // the standard info with whatever CurGuifan holds at this point.
            CkFastCycle = ParaSetStandard.FastLoad;
            HasInit = true;

            ExpUnit = m_proInfo.m_ParaSetInit.ExpUnit;
            ExpType = m_proInfo.m_TestType;
            fArea = m_proInfo.m_ParaSetInit.GetArea();
            // Any exception in this block is swallowed; ChangeFastCycleValue after the block still
            // runs, so fields set before the failure keep their new values.
            try
            {
                // Grade counts are copied as stored; only load values are scaled by fArea.
                LoadGrade = ParaSetData.fLoad[SelectedCycle].LoadGrade;
                UnloadGrade = ParaSetData.fLoad[SelectedCycle].UnloadGrade;
                // Rounded to one decimal after the division, e.g. a stored 1000 with area 3 shows
                // as 333.3.
                TbMaxLoad = (float)Math.Round(ParaSetData.fLoad[SelectedCycle].MaxLoad / fArea, 1);
                TbFirstLoad = (float)Math.Round(ParaSetData.fLoad[SelectedCycle].FirstLoad / fArea, 1);

                JiaList = new ObservableCollection<float>();
                for (int i = 0; i < 50; i++)
                {
                    // Fixed sizes of 50 load steps and 25 unload steps; -1 marks an unused step
                    // and is passed through without division so the marker survives.
                    float tem = ParaSetData.fLoad[SelectedCycle].Jia[i] != -1 ? ParaSetData.fLoad[SelectedCycle].Jia[i] / fArea : -1;
                    JiaList.Add(tem);
                }
                XieList = new ObservableCollection<float>();
                for (int i = 0; i < 25; i++)
                {
                    float tem = ParaSetData.fLoad[SelectedCycle].Xie[i] != -1 ? ParaSetData.fLoad[SelectedCycle].Xie[i] / fArea : -1;
                    XieList.Add(tem);
                }

                // On the first init curGuifanList is still null, so the ChangeTestTypeValue call
                // made by this setter returns early.
                SelectedTestType = ParaSetStandard.TestMethod;
                //初始化 获取规范名称列表
                List<CExp> Exps = m_proInfo.m_OpenFileType == OpenFileType.NewJC6 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld ? App.FileProject.Exps : App.FileProject.OldExps;
                // NewJC6 and NewJC6BasicOld projects take their standards from Exps and the others
                // from OldExps; the project's init ExpType indexes that list.
                curGuifanList = Exps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan;
                // An out-of-range saved index is reset to 0 so the list lookups below do not
                // throw.
                if (ParaSetStandard.Standard >= curGuifanList.Count)
                {
                    ParaSetStandard.Standard = 0;
                }
                // For horizontal tests the offered standards depend on the method, so
                // ChangeTestTypeValue builds the list instead of using the full one.
                if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
                {
                    //横向静载读取 平衡 or 单调
                    _selectedTestType = ParaSetStandard.TestMethod;
                    // Writing the backing field and calling the method directly forces the rebuild
                    // even when the setter saw no change or ran before curGuifanList existed.
                    ChangeTestTypeValue();
                }
                else
                {
                    // Other test types offer the full list, and assigning CurGuifan runs
                    // ChangeStandardValue to adjust fast cycling.
                    CExpGuiFanList = new ObservableCollection<CExpGuiFan>(curGuifanList);
                    CurGuifan = curGuifanList[ParaSetStandard.Standard];
                    CurGuifan = (ParaSetStandard.Standard > curGuifanList.Count - 1) ? curGuifanList[0] : curGuifanList[ParaSetStandard.Standard];
                }
            }
            catch { }
            // Runs after the try, so FastLoad and the standard info are refreshed with the final
            // CurGuifan even when loading stopped partway.
            ChangeFastCycleValue();
        }

        void ChangeTestTypeValue()
        {
            // Guards calls made before SetInit has loaded the standard list.
            if (curGuifanList == null)
            {
                return;
            }
            // Unload controls are shown by default and hidden only for horizontal method 0.
            UnloadValue.Visibility = Visibility.Visible;
            if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
            {
                if (_selectedTestType == 0)
                {
                    // Method 0 offers only standards flagged isHasCycles or isHasCycle; method 1
                    // below offers those flagged isHasBiao.
                    UnloadValue.Visibility = Visibility.Collapsed;
                    //平衡加载,正向或负向加载
                    CExpGuiFanList = new ObservableCollection<CExpGuiFan>((from v in curGuifanList where v.isHasCycles == true || v.isHasCycle == true select v).ToList());
                    // The standard is picked from the full list by the project's saved index, not
                    // from the filtered list, and falls back to entry 0 when the index is out of
                    // range.
                    CurGuifan = (m_proInfo.m_ParaSetStandard.Standard > curGuifanList.Count - 1) ? curGuifanList[0] : curGuifanList[m_proInfo.m_ParaSetStandard.Standard];
                }
                if (_selectedTestType == 1)
                {
                    //根据是否有标准选择可以选择的规范
                    CExpGuiFanList = new ObservableCollection<CExpGuiFan>((from v in curGuifanList where v.isHasBiao == true select v).ToList());
                    CurGuifan = (m_proInfo.m_ParaSetStandard.Standard > curGuifanList.Count - 1) ? curGuifanList[0] : curGuifanList[m_proInfo.m_ParaSetStandard.Standard];
                }
            }
            // Refreshes the standard parameters for every test type, after CurGuifan's setter has
            // already done so once in the horizontal branches.
            ParaSetStandard.GetStandardInfo(m_proInfo.m_TestType, CurGuifan, SelectedTestType);
        }

        void ChangeStandardValue()
        {
            // For horizontal method 0, fast cycling follows isHasCycles versus isHasCycle;
            // otherwise it follows isHasFast versus isHasBiao. When both flags or neither are set,
            // CkFastCycle keeps its current value.
            if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad && _selectedTestType == 0)
            {
                UnloadValue.Visibility = Visibility.Collapsed;
                if (CurGuifan.isHasCycles && !CurGuifan.isHasCycle)
                {
                    // Setting CkFastCycle runs ChangeFastCycleValue, so GetStandardInfo can run
                    // more than once on this path.
                    CkFastCycle = true;
                }
                if (!CurGuifan.isHasCycles && CurGuifan.isHasCycle)
                {
                    CkFastCycle = false;
                }
            }
            else
            {
                if (CurGuifan.isHasBiao && !CurGuifan.isHasFast)
                {
                    CkFastCycle = false;
                }
                else if (!CurGuifan.isHasBiao && CurGuifan.isHasFast)
                {
                    CkFastCycle = true;
                }
            }

            ParaSetStandard.GetStandardInfo(m_proInfo.m_TestType, CurGuifan, SelectedTestType);
        }

        void ChangeFastCycleValue()
        {
            // FastLoad is written first so it is already updated when GetStandardInfo runs on the
            // same object.
            ParaSetStandard.FastLoad = CkFastCycle;
            ParaSetStandard.GetStandardInfo(m_proInfo.m_TestType, CurGuifan, SelectedTestType);
        }

        /// <summary>
        /// 试验参数换算
        /// 锚下张拉控制力
        /// </summary>
        void BtnCoefficientConversion_Click(object sender, RoutedEventArgs e)
        {
            // The dialog opens on the current conversion type and test parameters; its results are
            // taken only when it returns true.
            CoefficientConversionWin win = new CoefficientConversionWin();
            win.SetInit(ParaSetData.ConversionType, ParaSetExpPara);
            win.Owner = App.Current.MainWindow;
            var boo = win.ShowDialog();
            if (boo == true)
            {
                // Elements are copied into the existing LoadUsed array rather than replacing it,
                // so ParaSetExpPara keeps the same array that ChangeValue later counts.
                Array.Copy(win.ParaSetExpPara.LoadUsed, ParaSetExpPara.LoadUsed, win.ParaSetExpPara.LoadUsed.Length);
            }
        }

        /// <summary>
        /// 判断试验设置的值是否合理
        /// 保存
        /// </summary>
        public bool JudgeValue()
        {
            // Checks run in a fixed order and stop at the first failure, showing one message box
            // and returning false.
            if (ParaSetStandard.MaintainTime < 1 || ParaSetStandard.MaintainTime > 100000)
            {
                EvMessageBox msgbox = new EvMessageBox("输入维荷时间范围为1-100000！", 0);
                msgbox.ShowDialog();
                return false;
            }
            if (ParaSetStandard.PerUnloadTime < 1 || ParaSetStandard.PerUnloadTime > 99999)
            {
                EvMessageBox msgbox = new EvMessageBox("输入非末级卸载时间范围为1-99999！", 0);
                msgbox.ShowDialog();
                return false;
            }
            if (ParaSetStandard.LastTime < 1 || ParaSetStandard.LastTime > 600)
            {
                EvMessageBox msgbox = new EvMessageBox("输入末级卸载范围为1-600！", 0);
                msgbox.ShowDialog();
                return false;
            }

            //横向静载 判稳
            if (!(m_proInfo.m_TestType == TestType.HorizontalStaticLoad && _selectedTestType == 0 && CkFastCycle))
            {
                if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad && _selectedTestType == 0 && CkFastCycle)
                {
                    if (ParaSetStandard.DecideNum < 1 || ParaSetStandard.DecideNum > 20)
                    {
                        EvMessageBox msgbox = new EvMessageBox("输入判稳次数范围为1-20！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                }

                // This settling-time check applies whenever the outer condition holds, that is,
                // unless the test is horizontal method 0 with fast cycling.
                if (ParaSetStandard.DecideTime < 1 || ParaSetStandard.DecideTime > 600)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入判稳时间范围为1-600！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad && _selectedTestType == 0 && CkFastCycle)
                {
                    if (ParaSetStandard.StopSubside < 0.01f || ParaSetStandard.StopSubside > 100)
                    {
                        EvMessageBox msgbox = new EvMessageBox("输入稳定沉降范围为0.01-100！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                }

                // The two fastest-settling times are checked only for projects opened as NewJC6 or
                // NewJC6BasicOld.
                if (m_proInfo.m_OpenFileType == OpenFileType.NewJC6 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
                {
                    if (ParaSetStandard.NonMaxFastTime < 1 || ParaSetStandard.NonMaxFastTime > 9999)
                    {
                        EvMessageBox msgbox = new EvMessageBox("输入非最大级最快稳定时间范围为1-9999！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                    if (ParaSetStandard.MaxFastTime < 1 || ParaSetStandard.MaxFastTime > 9999)
                    {
                        EvMessageBox msgbox = new EvMessageBox("输入最大级最快稳定时间范围为1-9999！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                }
            }

            // Only the first 10 load and unload recording intervals are range-checked, each from 1
            // to 200.
            for (int i = 0; i < 10; i++)
            {
                if (ParaSetStandard.LoadTimeList[i] < 1 || ParaSetStandard.LoadTimeList[i] > 200)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入加载记录时间间隔范围为1-200！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                if (ParaSetStandard.UnLoadTimeList[i] < 1 || ParaSetStandard.UnLoadTimeList[i] > 200)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入卸载记录时间间隔范围为1-200！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
            }
            // ChangeValue may also rewrite JiaList, XieList, TbMaxLoad and TbFirstLoad, so a
            // passing check leaves the lists regenerated.
            if (!ChangeValue())//加载值判定
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存试验参数
        /// </summary>
        public void SavePara()
        {
            // Nothing is saved unless the app-wide save flag is on and SetInit has run.
            if (App.AppFile.bParaSave && HasInit)
            {
                ParaSetStandard.TestMethod = SelectedTestType;
                // SetInit later uses this stored value as an index into curGuifanList, so it
                // relies on the ID matching the standard's position in that list.
                ParaSetStandard.Standard = CurGuifan.ID;
                ParaSetStandard.StandardName = CurGuifan.StrName;
                //特殊判定 只有首级采样有24和14 不一样
                if (m_proInfo.m_ParaSetInit.ExpType == 4 || m_proInfo.m_ParaSetInit.ExpType == 5 || m_proInfo.m_ParaSetInit.ExpType == 6)
                {
                    // For init ExpType 4, 5 or 6, a standard name containing StrGuiFan entry 63 or
                    // 64 gets fixed last-unload times: 10, 20 and 30, then 60 for entries 3 to 19.
                    if (ParaSetStandard.StandardName.IndexOf(App.FileProject.StrGuiFan[63]) >= 0 || ParaSetStandard.StandardName.IndexOf(App.FileProject.StrGuiFan[64]) >= 0)
                    {
                        ParaSetStandard.LastUnloadTime[0] = 10;
                        ParaSetStandard.LastUnloadTime[1] = 20;
                        ParaSetStandard.LastUnloadTime[2] = 30;
                        for (int i = 3; i < 20; i++)
                        {
                            ParaSetStandard.LastUnloadTime[i] = 60;
                        }
                    }
                }

                //加载间隔和卸载间隔
                ParaSetStandard.LoadTime = ParaSetStandard.LoadTimeList.ToArray();
                ParaSetStandard.UnloadTime = ParaSetStandard.UnLoadTimeList.ToArray();
                // LoadMaxTime copies the first 20 load intervals, so LoadTime must hold at least
                // 20 entries.
                for (int i = 0; i < 20; i++)
                {
                    //最大间隔时间保存
                    ParaSetStandard.LoadMaxTime[i] = ParaSetStandard.LoadTime[i];
                }

                //加载分级
                ParaSetData.fLoad[SelectedCycle].MaxLoad = TbMaxLoad * fArea;
                // Per-area values are multiplied back by fArea; the max and first loads are stored
                // unrounded, unlike the steps below.
                ParaSetData.fLoad[SelectedCycle].FirstLoad = TbFirstLoad * fArea;
                ParaSetData.fLoad[SelectedCycle].LoadGrade = LoadGrade;
                ParaSetData.fLoad[SelectedCycle].UnloadGrade = UnloadGrade;
                
                //加载值
                for (int i = 0; i < 50; i++)
                {
                    //特殊处理 小数点位数
                    ParaSetData.fLoad[SelectedCycle].Jia[i] = JiaList[i] != -1 ? (float)Math.Round(JiaList[i] * fArea, 1) : -1;
                }

                //卸载值
                for (int i = 0; i < 25; i++)
                {
                    // Steps are rounded to one decimal after multiplying, e.g. 33.33 with area 3
                    // gives 99.99, stored as 100.0; -1 stays -1 as the unused marker, and the load
                    // steps above follow the same rule.
                    ParaSetData.fLoad[SelectedCycle].Xie[i] = XieList[i] != -1 ? (float)Math.Round(XieList[i] * fArea, 1) : -1;
                }
                //判定是否需要保存数据
                bool isStandardcompare = m_proInfo.m_ParaSetStandard.compareEqual(ParaSetStandard);
                bool isDatacompare = m_proInfo.m_ParaSetData.compareEqual(ParaSetData);
                bool isExpcompare = m_proInfo.m_ParaSetExpPara.compareEqual(ParaSetExpPara);

                if (!isStandardcompare || !isDatacompare || !isExpcompare)
                {
                    // A Set operation is recorded only when at least one of the three parameter
                    // groups actually changed, before the copies, so it holds the earlier state.
                    m_proInfo.m_data.SaveOperation(OperationType.Set);
                }

                //赋值
                m_proInfo.m_ParaSetStandard.Copy(ParaSetStandard);
                m_proInfo.m_ParaSetData.Copy(ParaSetData);
                m_proInfo.m_ParaSetExpPara.Copy(ParaSetExpPara);
            }
        }


        /// <summary>
        /// 自定义加载值
        /// </summary>
        void BtnAddLoad_Click(object sender, RoutedEventArgs e)
        {
            // The dialog receives the custom-load checkbox state and the current JiaList; when it
            // returns true, the returned values replace JiaList as a new collection.
            AddJiaXieValue win = new AddJiaXieValue(true, (bool)ckCustomLoad.IsChecked, JiaList);
            win.Owner = App.Current.MainWindow;
            var boo = win.ShowDialog();
            if (boo == true)
            {
                JiaList = new ObservableCollection<float>(win.JiaXieList.ToList());
            }
            // Runs even after the dialog is cancelled, so the capacity check and step regeneration
            // happen every time the dialog closes.
            ChangeValue();
        }
        /// <summary>
        /// 自定义卸载值
        /// </summary>
        void BtnAddUnload_Click(object sender, RoutedEventArgs e)
        {
            AddJiaXieValue win = new AddJiaXieValue(false, (bool)ckCustomUnload.IsChecked, XieList);
            var boo = win.ShowDialog();
            if (boo == true)
            {
                // The returned values replace XieList and are checked the next time ChangeValue
                // runs, for example through JudgeValue.
                XieList = new ObservableCollection<float>(win.JiaXieList.ToList());
            }
        }
        
        /// <summary>
        /// 输入小数点
        /// </summary>
        void FloatInput(object sender, TextCompositionEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            // A second dot is swallowed and the caret moves just past the existing one, so typing
            // '.' jumps to the decimal part.
            if (e.Text == "." && textBox.Text.IndexOf(".") >= 0)
            {
                int index = textBox.Text.IndexOf(".");
                textBox.SelectionStart = index + 1; // 光标排在小数点后
                e.Handled = true;
                return;
            }
            // Only the typed fragment e.Text is matched, not the whole text: digits with at most
            // one dot pass, e.g. '5' or '.' get through, while 'a' is blocked by setting Handled.
            Regex re = new Regex(@"^[.][0-9]+$|^[0-9]*[.]{0,1}[0-9]*$");   // 验证是否是小数的的正则表达式
            e.Handled = !re.IsMatch(e.Text);

        }
        /// <summary>
        /// 悬着小数点 输入整数值
        /// </summary>
        void IntInput(object sender, TextCompositionEventArgs e)
        {
            // Blocks any typed fragment that is not all digits, so signs and dots cannot be
            // entered.
            Regex re = new Regex(@"^\d+$");
            e.Handled = !re.IsMatch(e.Text);
        }
        /// <summary>
        /// 悬着小数点 输入整数值 若/没有输入则为0
        /// </summary>
        void textbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox text = (TextBox)sender;
            // An emptied box is refilled with '0'; that assignment raises TextChanged again, which
            // then stops because the text is no longer empty.
            if (text.Text == "")
            {
                text.Text = "0";
            }
        }

        /// <summary>
        /// 按回车移动到下一个控件
        /// </summary>
        private void GridPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            //TextBox当前控件调用，Grid截获的是这控件的父类，所以用下面方法获取
            UIElement element = e.OriginalSource as UIElement;
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Marking Enter as handled stops its default action, and focus moves to the next
                // element in tab order.
                e.Handled = true;
                element.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }
        }
        /// <summary>
        /// 修改自定义加载值
        /// </summary>
        void ChangeDataEvent(object sender, RoutedEventArgs e)
        {
            TextBox text = sender as TextBox;
            float parsedValue;
            // Blank or unparsable text is ignored, and the lists stay unchanged.
            if (text.Text.Trim() == "" || !float.TryParse(text.Text, out parsedValue))
            {
                return;
            }
            // TabIndex selects the step: 10 to 29 map to JiaList 0 to 19, and 30 to 39 map to
            // XieList 0 to 9, e.g. TabIndex 12 edits JiaList[2]; other indexes change no step
            // before ChangeValue runs.
            if (text.TabIndex >= 10 && text.TabIndex <= 29)
            {
                JiaList[text.TabIndex - 10] = Convert.ToSingle(text.Text);
            }
            else if (text.TabIndex >= 30 && text.TabIndex <= 39)
            {
                XieList[text.TabIndex - 30] = Convert.ToSingle(text.Text);
            }
            ChangeValue();
        }
        /// <summary>
        /// 最大荷载变化值通知
        /// </summary>
        void ChangeMaxLoadDataEvent(object sender, RoutedEventArgs e)
        {
            float parsedMax;
            if (txtMaxLoad.Text.Trim() == "" || !float.TryParse(txtMaxLoad.Text, out parsedMax))
            {
                return;
            }
            // modifyIndex 0 tells ChangeValue that the max load was edited, so in non-custom mode
            // the first load is reset to twice the step size.
            modifyIndex = 0;
            TbMaxLoad = Convert.ToSingle(txtMaxLoad.Text);
            ChangeValue();
        }

        /// <summary>
        /// 首级荷载变化值通知
        /// </summary>
        void ChangeFirstLoadDataEvent(object sender, RoutedEventArgs e)
        {
            float parsedFirst;
            if (txtFirstLoad.Text.Trim() == "" || !float.TryParse(txtFirstLoad.Text, out parsedFirst))
            {
                return;
            }
            // modifyIndex 1 keeps the typed first load instead of recomputing it in ChangeValue.
            modifyIndex = 1;
            TbFirstLoad = Convert.ToSingle(txtFirstLoad.Text);
            ChangeValue();
        }
        /// <summary>
        /// 加载值改变
        /// </summary>
        bool ChangeValue()
        {
            #region 最大值判定
            // The capacity check uses the stored-unit load TbMaxLoad * fArea. ConversionType 0
            // compares it with JackPress times JackNum; otherwise, when LoadBox is set it uses
            // SingleLoadRange times JackNum, and when it is not set it uses MultiLoadRange[0]
            // times the number of used channels.
            if (ParaSetData.ConversionType == 0)//锚下张拉控制力
            {
                if (TbMaxLoad * fArea > m_proInfo.m_ParaSetConversion.JackPress * m_proInfo.m_ParaSetConversion.JackNum)
                {
                    EvMessageBox msgbox = new EvMessageBox("最大试验荷载不能大于千斤顶额定出力，请重新输入！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
            }
            else
            {
                if (ParaSetExpPara.LoadBox)
                {
                    if (TbMaxLoad * fArea > m_proInfo.m_ParaSetConversion.SingleLoadRange * m_proInfo.m_ParaSetConversion.JackNum)
                    {
                        EvMessageBox msgbox = new EvMessageBox("最大试验荷载不能大于荷重传感器量程，请重新输入！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                }
                else
                {
                    int num = 0;
                    // Counts enabled LoadUsed flags among the first 8, e.g. 3 enabled with
                    // MultiLoadRange[0] of 500 gives a limit of 1500.
                    for (int i = 0; i < 8; i++)
                    {
                        if (ParaSetExpPara.LoadUsed[i])
                        {
                            num++;
                        }
                    }
                    if (TbMaxLoad * fArea > m_proInfo.m_ParaSetConversion.MultiLoadRange[0] * num)
                    {
                        EvMessageBox msgbox = new EvMessageBox("最大试验荷载不能大于荷重传感器量程，请重新输入！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                }
            }
            #endregion
            //自定义加载值
            if (ParaSetData.CustomSetJia)
            {
                // Custom steps are validated, not generated; the capacity check above ran on the
                // current TbMaxLoad, and here TbMaxLoad and TbFirstLoad are replaced by the
                // largest and smallest custom steps.
                List<float> lists = new List<float>();
                int tem = -1;
                // Scans backwards for the last used step; if every entry is -1, tem stays -1, the
                // loop is skipped and the empty-list error follows.
                for (int i = JiaList.Count - 1; i >= 0; i--)
                {
                    //找出最大值是那一级
                    if (JiaList[i] != -1)
                    {
                        tem = i;
                        break;
                    }
                }
                for (int i = 0; i <= tem; i++)
                {
                    // JiaList[0] must be positive, and each step up to the last used one must rise
                    // strictly, so an unused -1 in between fails, e.g. 100, -1, 300 fails at step
                    // 2.
                    if (JiaList[0] <= 0)
                    {
                        EvMessageBox msgbox = new EvMessageBox("第一级荷载值异常，请输入大于0的数！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                    else if (i > 0 && JiaList[i] - JiaList[i - 1] <= 0)
                    {
                        EvMessageBox msgbox = new EvMessageBox(string.Format("第{0}级的加载值需不小于第{1}级的加载值，请重新输入自定义加载第{0}级或第{1}级的加载值！", i + 1, i), 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                    else if (JiaList[i] > 0)
                    {
                        lists.Add(JiaList[i]);
                    }
                }
                if (lists.Count == 0)
                {
                    EvMessageBox msgbox = new EvMessageBox("第一级荷载值异常，请输入大于0的数！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                // Results are in the same per-area units as JiaList, e.g. steps 100, 250 and 400
                // give a max of 400 and a first load of 100.
                TbMaxLoad = lists.Max();
                TbFirstLoad = lists.Min();
            }
            else
            {
                //jialist值改变
                float tem = TbMaxLoad / LoadGrade;
                //输入最大值 首级默认为最大值/分级的两倍
                if (modifyIndex == 0)
                {
                    // The step is max divided by LoadGrade, e.g. max 1000 and grade 10 give a step
                    // of 100 and a default first load of 200; float division means grade 0 yields
                    // infinity, not an exception.
                    TbFirstLoad = tem * 2;
                }
                // Checks run in this order, so a bad grade is reported only after the max and
                // first load have passed.
                if (TbMaxLoad < 1 || TbMaxLoad > 999999)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入最大荷载值范围为1.0-999999.0！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                else if (TbFirstLoad <= 0)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入首级荷载值应该大于零，请重新输入！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                else if (TbFirstLoad >= TbMaxLoad)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入首级荷载值不能大于最大荷载值，请重新输入！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                else if (LoadGrade < 1 || LoadGrade > 100)
                {
                    EvMessageBox msgbox = new EvMessageBox("输入加载分级范围为1-100！", 0);
                    msgbox.ShowDialog();
                    return false;
                }
                // Steps start at TbFirstLoad and grow by the step; the first one that reaches the
                // max is clamped to it, and later ones become -1. With first 200, step 100 and max
                // 1000, indexes 0 to 8 hold 200 to 1000 and the rest hold -1.
                bool flag = true;
                for (int i = 0; i < 50; i++)
                {
                    JiaList[i] = flag ? (TbFirstLoad + tem * i) : -1;
                    if (JiaList[i] >= TbMaxLoad && flag)
                    {
                        JiaList[i] = TbMaxLoad;
                        flag = false;
                    }
                }
                // If 50 steps never reach the max, the last one is forced to TbMaxLoad, so the
                // list always ends at the max.
                if (flag)
                {
                    JiaList[49] = TbMaxLoad;
                }
            }
            //自定义卸载值
            if (ParaSetData.CustomSetXie)
            {
                List<float> lists = new List<float>();
                int tem = -1;
                // Same backward scan as for loads; if every entry is -1, there is nothing to
                // check.
                for (int i = XieList.Count - 1; i >= 0; i--)
                {
                    //找出最大值是那一级
                    if (XieList[i] != -1)
                    {
                        tem = i;
                        break;
                    }
                }
                for (int i = 0; i <= tem; i++)
                {
                    // XieList[0] must be below TbMaxLoad, and each step up to the last used one
                    // must fall strictly, e.g. 750, 500, 250, 0 passes; custom unload values do
                    // not change TbMaxLoad.
                    if (XieList[0] >= TbMaxLoad)
                    {
                        EvMessageBox msgbox = new EvMessageBox("第一级卸载值异常，请输入值小于最大荷载值！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                    else if (i > 0 && XieList[i] - XieList[i - 1] >= 0)
                    {
                        EvMessageBox msgbox = new EvMessageBox(string.Format("第{0}级的卸载值需不大于第{1}级的卸载值，请重新输入自定义卸载第{0}级或第{1}级的卸载值！", i + 1, i), 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                    else if (XieList[i] >= 0)
                    {
                        lists.Add(XieList[i]);
                    }
                }
            }
            else
            {
                // Generated unload steps are skipped for horizontal method 0, whose unload
                // controls are hidden, so XieList is left as it is.
                if ((ExpType != TestType.HorizontalStaticLoad || SelectedTestType != 0))
                {
                    //卸载分级
                    if (UnloadGrade < 1 || UnloadGrade > 50)
                    {
                        EvMessageBox msgbox = new EvMessageBox("输入卸载分级范围为1-50！", 0);
                        msgbox.ShowDialog();
                        return false;
                    }
                    // Unload steps fall evenly from the max to 0, e.g. max 1000 and grade 4 give
                    // 750, 500, 250 and 0, with the rest set to -1; index 24 is set to 0 directly.
                    float tems = TbMaxLoad / UnloadGrade;
                    for (int i = 0; i < 25; i++)
                    {
                        if (i < UnloadGrade)
                        {
                            XieList[i] = (i == 24) ? 0 : TbMaxLoad - tems * (i + 1);
                        }
                        else
                        {
                            XieList[i] = -1;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 属性数据改变时的通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 属性更改通知
        /// </summary>
        /// <param name="propertyName">更改的属性的名称</param>
        private void OnPropertyChanged(string propertyName)
        {
            //如果该事件处理器不是空
            if (this.PropertyChanged != null)
            {
                //触发该事件，并为其传递参数
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// 修改加载分级数
        /// </summary>
        void ChangeGradeEvent(object sender, RoutedEventArgs e)
        {
            int parsedGrade;
            // Both boxes must hold integers; one bad box aborts the whole update.
            if (txtLoadGrade.Text.Trim() == "" || txtUnloadGrade.Text.Trim() == ""
                || !int.TryParse(txtLoadGrade.Text, out parsedGrade) || !int.TryParse(txtUnloadGrade.Text, out parsedGrade))
            {
                return;
            }
            // modifyIndex 2 keeps the current first load while the steps are recomputed with the
            // new grades.
            modifyIndex = 2;
            LoadGrade = Convert.ToInt32(txtLoadGrade.Text);
            UnloadGrade = Convert.ToInt32(txtUnloadGrade.Text);
            ChangeValue();
        }
    }
}
