/*
 * Holds the settings of one test standard: its catalog index and name, test method, load mode,
 * hold and stability-check timings, and per-level load and unload timings. Every scalar setter
 * raises PropertyChanged only when the value actually changes. The class moves these settings
 * between three places: INI files, a current binary layout and an older binary layout. It can also
 * rebuild them from the global standard catalog in App.FileProject, through GetStandardInit and
 * GetStandardInfo. The owning CProjectInfo supplies the test type, experiment type, open-file type
 * and file version that select the catalog and file layout, and ReadOld also writes load data back
 * into it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace TELVILIA
{
    [Serializable]
    public class ParaSetStandard : INotifyPropertyChanged
    {
        #region 属性
        private int _standard;

        /// <summary>
        /// Index into the m_GuiFan list of the current experiment type. ReadFile clamps values that
        /// are too large to Count - 1 when loading, and WriteFile clamps them again before saving,
        /// so an out-of-range index never reaches the file.
        /// </summary>
        public int Standard
        {
            get { return _standard; }
            set
            {
                if ( _standard != value )
                {
                    _standard = value;
                    this.OnPropertyChanged( "Standard" );
                }
            }
        }

        private string _standardName = "";

        public string StandardName
        {
            get { return _standardName; }
            set
            {
                if ( _standardName != value )
                {
                    _standardName = value;
                    this.OnPropertyChanged( "StandardName" );
                }
            }
        }


        /// <summary>
        /// Starts at 1, but GetStandardInit resets it to 0. For horizontal static load tests,
        /// ReadFile maps 1 to MaintenanceLoad and any other value to Cycle, and GetStandardInfo
        /// treats 0 as the cycle method.
        /// </summary>
        private int _testMethod = 1;

        public int TestMethod
        {
            get { return _testMethod; }
            set
            {
                if ( _testMethod != value )
                {
                    _testMethod = value;
                    this.OnPropertyChanged( "TestMethod" );
                }
            }
        }


        /// <summary>
        /// Written by GetStandardInfo only for horizontal tests with method 0, from whichever cycle
        /// table FastLoad selects; other test types keep their previous value.
        /// </summary>
        private int _cycleNum;

        public int CycleNum
        {
            get { return _cycleNum; }
            set
            {
                if ( _cycleNum != value )
                {
                    _cycleNum = value;
                    this.OnPropertyChanged( "CycleNum" );
                }
            }
        }

        private bool _fastLoad;
        public bool FastLoad
        {
            get { return _fastLoad; }
            set
            {
                if ( _fastLoad != value )
                {
                    _fastLoad = value;
                    this.OnPropertyChanged( "FastLoad" );
                }
            }
        }

        private int _maintainTime;
        public int MaintainTime
        {
            get { return _maintainTime; }
            set
            {
                if ( _maintainTime != value )
                {
                    _maintainTime = value;
                    this.OnPropertyChanged( "MaintainTime" );
                }
            }
        }

        private int _perUnloadTime;
        public int PerUnloadTime
        {
            get { return _perUnloadTime; }
            set
            {
                if ( _perUnloadTime != value )
                {
                    _perUnloadTime = value;
                    this.OnPropertyChanged( "PerUnloadTime" );
                }
            }
        }

        private int _lastTime;
        public int LastTime
        {
            get { return _lastTime; }
            set
            {
                if ( _lastTime != value )
                {
                    _lastTime = value;
                    this.OnPropertyChanged( "LastTime" );
                }
            }
        }

        /// <summary>
        /// Left out of compareEqual, so two standards that differ only here still compare equal. In
        /// the binary layout it takes a 4-byte slot even though a bool is read from its first byte.
        /// </summary>
        private bool _isConvergence;
        public bool IsConvergence
        {
            get { return _isConvergence; }
            set
            {
                if ( _isConvergence != value )
                {
                    _isConvergence = value;
                    this.OnPropertyChanged( "IsConvergence" );
                }
            }
        }

        private int _decideNum;
        public int DecideNum
        {
            get { return _decideNum; }
            set
            {
                if ( _decideNum != value )
                {
                    _decideNum = value;
                    this.OnPropertyChanged( "DecideNum" );
                }
            }
        }

        private int _decideTime;
        public int DecideTime
        {
            get { return _decideTime; }
            set
            {
                if ( _decideTime != value )
                {
                    _decideTime = value;
                    this.OnPropertyChanged( "DecideTime" );
                }
            }
        }

        /// <summary>
        /// Compared with exact float equality in compareEqual. INI round-trips go through ToString
        /// and Convert.ToSingle in the current culture.
        /// </summary>
        private float _stopSubside;
        public float StopSubside
        {
            get { return _stopSubside; }
            set
            {
                if ( _stopSubside != value )
                {
                    _stopSubside = value;
                    this.OnPropertyChanged( "StopSubside" );
                }
            }
        }

        private int _nonMaxStartTime;
        public int NonMaxStartTime
        {
            get { return _nonMaxStartTime; }
            set
            {
                if ( _nonMaxStartTime != value )
                {
                    _nonMaxStartTime = value;
                    this.OnPropertyChanged( "NonMaxStartTime" );
                }
            }
        }

        private int _nonMaxFastTime;
        public int NonMaxFastTime
        {
            get { return _nonMaxFastTime; }
            set
            {
                if ( _nonMaxFastTime != value )
                {
                    _nonMaxFastTime = value;
                    this.OnPropertyChanged( "NonMaxFastTime" );
                }
            }
        }

        private int _maxStartTime;
        public int MaxStartTime
        {
            get { return _maxStartTime; }
            set
            {
                if ( _maxStartTime != value )
                {
                    _maxStartTime = value;
                    this.OnPropertyChanged( "MaxStartTime" );
                }
            }
        }

        private int _maxFastTime;
        public int MaxFastTime
        {
            get { return _maxFastTime; }
            set
            {
                if ( _maxFastTime != value )
                {
                    _maxFastTime = value;
                    this.OnPropertyChanged( "MaxFastTime" );
                }
            }
        }

        /// <summary>
        /// Fixed at 20 entries, and every loop that fills it is bounded by Define.CY_POINTMAX.
        /// Writing single elements raises no event; this setter raises one on every assignment,
        /// even the same array. That is why each loader rebuilds LoadTimeList after filling the
        /// array.
        /// </summary>
        private int[] _nLoadTime = new int[20];
        public int[] LoadTime
        {
            get { return _nLoadTime; }
            set 
            { 
                _nLoadTime = value;
                this.OnPropertyChanged( "LoadTime" );
            }
        }

        /// <summary>
        /// A separate snapshot built from a copy of LoadTime. Editing the collection does not
        /// change the array, and later array writes show up here only when a method rebuilds it.
        /// </summary>
        private ObservableCollection<int> _loadTimeList;
        public ObservableCollection<int> LoadTimeList
        {
            get { return _loadTimeList; }
            set 
            {
                if ( _loadTimeList != value )
                {
                    _loadTimeList = value;
                    this.OnPropertyChanged( "LoadTimeList" );
                }
            }
        }

        /// <summary>
        /// Persisted only in the binary layout: WriteFile always writes it, and ReadFile reads it
        /// when fileVer &gt;= 4. It is not in the INI keys or in compareEqual. When its first entry
        /// is 0 after reading, ReadFile fills it from LoadTime.
        /// </summary>
        private int[] _nLoadMaxTime = new int[20];
        public int[] LoadMaxTime
        {
            get { return _nLoadMaxTime; }
            set
            {
                _nLoadMaxTime = value;
                this.OnPropertyChanged("LoadMaxTime");
            }
        }

        private ObservableCollection<int> _loadTimeMaxList;
        public ObservableCollection<int> LoadTimeMaxList
        {
            get { return _loadTimeMaxList; }
            set
            {
                if (_loadTimeMaxList != value)
                {
                    _loadTimeMaxList = value;
                    this.OnPropertyChanged("LoadTimeMaxList");
                }
            }
        }

        private int[] _nUnloadTime = new int[20];
        public int[] UnloadTime
        {
            get { return _nUnloadTime; }
            set
            {
                _nUnloadTime = value;
                this.OnPropertyChanged( "UnloadTime" );
            }
        }

        private int[] _nLastUnloadTime = new int[20];
        public int[] LastUnloadTime
        {
            get { return _nLastUnloadTime; }
            set
            {
                _nLastUnloadTime = value;
                this.OnPropertyChanged("LastUnloadTime");
            }
        }

        private ObservableCollection<int> _unloadTimeList;
        public ObservableCollection<int> UnLoadTimeList
        {
            get { return _unloadTimeList; }
            set
            {
                if ( _unloadTimeList != value )
                {
                    _unloadTimeList = value;
                    this.OnPropertyChanged( "UnLoadTimeList" );
                }
            }
        }

        /// <summary>
        /// While true, ReadFile replaces the timings it just read with the catalog values for the
        /// selected standard.
        /// </summary>
        private bool _isImportStandard = true;
        //是否为导入规范，当_isImportStandard=false时，定时及稳定指标均由用户自定义设置
        public bool IsImportStandard
        {
            get { return _isImportStandard; }
            set
            {
                if ( _isImportStandard != value )
                {
                    _isImportStandard = value;
                    this.OnPropertyChanged( "IsImportStandard" );
                }
            }
        }
        #endregion

        /// <summary>
        /// Supplies the test type, experiment index, open-file type and file version that steer
        /// lookups and layouts. The copy constructor leaves it null, and only the tail of
        /// GetStandardInfo checks for that.
        /// </summary>
        private CProjectInfo m_proInfo;

        /// <summary>
        /// LoadTimeList is set through its property and raises PropertyChanged, while the other two
        /// lists are assigned to fields. All three start empty, so a fresh object can be bound
        /// before any read.
        /// </summary>
        public ParaSetStandard( CProjectInfo proInfo )
        {
            this.m_proInfo = proInfo;

            LoadTimeList = new ObservableCollection<int>();
            _unloadTimeList = new ObservableCollection<int>();
            _loadTimeMaxList = new ObservableCollection<int>();
        }

        /// <summary>
        /// Copies every value, but not the project reference, so the copy's m_proInfo is null.
        /// Arrays are copied element by element into this object's own arrays, and the lists are
        /// rebuilt as new collections, so the two objects share no mutable storage. Fields are
        /// written directly, so no PropertyChanged events fire.
        /// </summary>
        public ParaSetStandard( ParaSetStandard _other )
        {
            this._standard = _other.Standard;
            this._standardName = _other.StandardName;
            this._testMethod = _other.TestMethod;
            this._cycleNum = _other.CycleNum;
            this._fastLoad = _other.FastLoad;
            this._maintainTime = _other.MaintainTime;
            this._perUnloadTime = _other.PerUnloadTime;
            this._lastTime = _other.LastTime;
            this._isConvergence = _other.IsConvergence;
            this._decideNum = _other.DecideNum;
            this._decideTime = _other.DecideTime;
            this._stopSubside = _other.StopSubside;
            this._nonMaxStartTime = _other.NonMaxStartTime;
            this._nonMaxFastTime = _other.NonMaxFastTime;
            this._maxStartTime = _other.MaxStartTime;
            this._maxFastTime = _other.MaxFastTime;

            // Array.Copy takes the source's length, so the destination array must be at least as
            // long; both begin with 20 entries.
            System.Array.Copy( _other.LoadTime, this._nLoadTime, _other.LoadTime.Length );
            this._loadTimeList = new ObservableCollection<int>( _other.LoadTimeList.ToArray<int>() );

            System.Array.Copy(_other.LoadMaxTime, this._nLoadMaxTime, _other.LoadMaxTime.Length);
            this._loadTimeMaxList = new ObservableCollection<int>(_other._loadTimeMaxList.ToArray<int>());

            System.Array.Copy( _other.UnloadTime, this._nUnloadTime, _other.UnloadTime.Length );
            this._unloadTimeList = new ObservableCollection<int>( _other.UnLoadTimeList.ToArray<int>() );

            System.Array.Copy(_other.LastUnloadTime, this._nLastUnloadTime, _other.LastUnloadTime.Length);

            this._isImportStandard = _other.IsImportStandard;
        }

        /// <summary>
        /// Same copy as the copy constructor, but it keeps this object's m_proInfo. Because it
        /// writes fields directly, listeners get no PropertyChanged even when values differ,
        /// including when the three list properties are replaced by new collections.
        /// </summary>
        public void Copy( ParaSetStandard _other )
        {
            this._standard = _other.Standard;
            this._standardName = _other.StandardName;
            this._testMethod = _other.TestMethod;
            this._cycleNum = _other.CycleNum;
            this._fastLoad = _other.FastLoad;
            this._maintainTime = _other.MaintainTime;
            this._perUnloadTime = _other.PerUnloadTime;
            this._lastTime = _other.LastTime;
            this._isConvergence = _other.IsConvergence;
            this._decideNum = _other.DecideNum;
            this._decideTime = _other.DecideTime;
            this._stopSubside = _other.StopSubside;
            this._nonMaxStartTime = _other.NonMaxStartTime;
            this._nonMaxFastTime = _other.NonMaxFastTime;
            this._maxStartTime = _other.MaxStartTime;
            this._maxFastTime = _other.MaxFastTime;

            System.Array.Copy( _other.LoadTime, this._nLoadTime, _other.LoadTime.Length );
            this._loadTimeList = new ObservableCollection<int>( _other.LoadTimeList.ToArray<int>() );

            System.Array.Copy(_other.LoadMaxTime, this._nLoadMaxTime, _other.LoadMaxTime.Length);
            this._loadTimeMaxList = new ObservableCollection<int>(_other._loadTimeMaxList.ToArray<int>());

            System.Array.Copy( _other.UnloadTime, this._nUnloadTime, _other.UnloadTime.Length );
            this._unloadTimeList = new ObservableCollection<int>( _other.UnLoadTimeList.ToArray<int>() );

            System.Array.Copy(_other.LastUnloadTime, this._nLastUnloadTime, _other.LastUnloadTime.Length);

            this._isImportStandard = _other.IsImportStandard;
        }

        /// <summary>
        /// 对比两个标准对象的某些信息是否相等
        /// </summary>
        /// <param name="other"></param>
        public bool compareEqual(ParaSetStandard other)
        {
            // Collects 17 equality flags: 15 scalars plus LoadTime and UnloadTime. IsConvergence,
            // IsImportStandard, LoadMaxTime, LastUnloadTime and the observable lists are not
            // compared. SequenceEqual needs the same length and the same values in the same order.
            List<bool> standardInfoCompare = new List<bool>();
            standardInfoCompare.Add(this._standard == other.Standard);
            standardInfoCompare.Add(this._standardName == other.StandardName);
            standardInfoCompare.Add(this._testMethod == other.TestMethod);
            standardInfoCompare.Add(this._cycleNum == other.CycleNum);
            standardInfoCompare.Add(this._fastLoad == other.FastLoad);
            standardInfoCompare.Add(this._maintainTime == other.MaintainTime);
            standardInfoCompare.Add(this._perUnloadTime == other.PerUnloadTime);
            standardInfoCompare.Add(this._lastTime == other.LastTime);
            standardInfoCompare.Add(this._decideNum == other.DecideNum);
            standardInfoCompare.Add(this._decideTime == other.DecideTime);
            standardInfoCompare.Add(this._stopSubside == other.StopSubside);
            standardInfoCompare.Add(this._nonMaxStartTime == other.NonMaxStartTime);
            standardInfoCompare.Add(this._nonMaxFastTime == other.NonMaxFastTime);
            standardInfoCompare.Add(this._maxStartTime == other.MaxStartTime);
            standardInfoCompare.Add(this._maxFastTime == other.MaxFastTime);
            standardInfoCompare.Add(this._nLoadTime.SequenceEqual(other.LoadTime));
            standardInfoCompare.Add(this._nUnloadTime.SequenceEqual(other.UnloadTime));

            // The count is always 17 at this point. The inner query counts false flags, so one
            // mismatch anywhere gives false, and all matches fall through to true.
            if (standardInfoCompare.Count > 0)
            {
                //查询不相等的个数
                if (standardInfoCompare.Where(v => !v).ToList().Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns false unless the test type is one of the five plate or pile types listed. The
        /// standard name comes from OldExps for files opened as anything other than JC6 or
        /// NewJC6BasicOld, and from Exps otherwise. For example, "DBJ/T15-60-2019土层" contains the
        /// 2019 code but is excluded, giving false, while "DBJ15-60-2008" alone gives true.
        /// </summary>
        public bool IsHideZero()//针对DBJ15-60-2008系列规范，加荷判稳标准显示加载持续时间为绝对变形时，隐藏1s、2s的0
        {
            bool isHideZero = false;
            if ( this.m_proInfo.m_TestType == TestType.SinglePileCompression 
                || this.m_proInfo.m_TestType == TestType.SinglePileUplift 
                || this.m_proInfo.m_TestType == TestType.CompositeFoundation
                || this.m_proInfo.m_TestType == TestType.ShallowPlate
                || this.m_proInfo.m_TestType == TestType.DeepPlate)
            {
                int expIndex = this.m_proInfo.m_ParaSetInit.ExpType;
                // The open-file type decides which catalog names the standard, because older files
                // index OldExps rather than Exps.
                if ( this.m_proInfo.m_OpenFileType != OpenFileType.JC6 && this.m_proInfo.m_OpenFileType != OpenFileType.NewJC6BasicOld )
                {
                    if ((expIndex >= 0) && (expIndex < App.FileProject.OldExps.Count) && (this.Standard < App.FileProject.OldExps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count))
                    {
                        string standardName = App.FileProject.OldExps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[this.m_proInfo.m_ParaSetStandard.Standard].StrName;
                        // Any name containing the 2008 code matches. A name containing the 2019
                        // code matches unless it is exactly one of the two listed variants.
                        if (standardName.Contains("DBJ15-60-2008")
                            || (standardName.Contains("DBJ/T15-60-2019") && standardName != "DBJ/T15-60-2019土层" && standardName != "DBJ/T15-60-2019岩石"))
                        {
                            isHideZero = true;
                        }
                    }
                }
                else
                {
                    // In this branch the two excluded variant names are read from StrGuiFan
                    // entries 36 and 37 instead of literals.
                    if ((expIndex >= 0) && (expIndex < App.FileProject.OldExps.Count) && (this.Standard < App.FileProject.OldExps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count))
                    {
                        string standardName = App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[this.m_proInfo.m_ParaSetStandard.Standard].StrName;
                        if (standardName.Contains("DBJ15-60-2008")
                            || (standardName.Contains("DBJ/T15-60-2019") && standardName != App.FileProject.StrGuiFan[36] && standardName != App.FileProject.StrGuiFan[37]))
                        {
                            isHideZero = true;
                        }
                    }
                }
            }
            

            return isHideZero;
        }

        #region event

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers run synchronously on the calling thread. With no subscriber, setters only store
        /// the value.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, new PropertyChangedEventArgs( propertyName ) );
            }
        }

        #endregion

        /// <summary>
        /// Reads section StandardInfo. Keys that are missing fall back either to literals or to the
        /// standard timing table (M_GuiFanBiao) of catalog entry 0 for the current experiment type,
        /// whatever Standard was read. Non-numeric or non-boolean text makes Convert throw, and
        /// nothing here catches it. m_proInfo must be set.
        /// </summary>
        public void ReadSetInfo( string strPath )
        {
            // 读Ini文件
            IniFiles iniFile = new IniFiles( strPath );
            //试验规范
            Standard = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "Standard", "0" ) );
            // The default name is always taken from Exps, never OldExps, whatever the open-file
            // type.
            StandardName = iniFile.IniReadvalue( "StandardInfo", "StandardName", App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[0].StrName );
            
            TestMethod = Convert.ToInt32(iniFile.IniReadvalue("StandardInfo", "TestMethod", "1"));
            CycleNum = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "CycleNum", "0" ) );
            FastLoad = Convert.ToBoolean( iniFile.IniReadvalue( "StandardInfo", "FastLoad", "False" ) );

            CExpGuiFanItem guifanItem = App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[0].M_GuiFanBiao;
            MaintainTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "MaintainTime", guifanItem.iWHSJ.ToString() ) );
            PerUnloadTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "PerUnloadTime", guifanItem.iXZSJ.ToString() ) );
            LastTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "LastTime", guifanItem.iMJSJ.ToString() ) );
            IsConvergence = Convert.ToBoolean( iniFile.IniReadvalue( "StandardInfo", "IsConvergence", "False" ) );
            DecideNum = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "DecideNum", guifanItem.iPWCS.ToString() ) );
            DecideTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "DecideTime", guifanItem.iPWSJ.ToString() ) );
            StopSubside = Convert.ToSingle( iniFile.IniReadvalue( "StandardInfo", "StopSubside", guifanItem.fPWBZ.ToString() ) );

            NonMaxStartTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "NonMaxStartTime", guifanItem.iNMSSJ.ToString() ) );
            NonMaxFastTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "NonMaxFastTime", guifanItem.iNMESJ.ToString() ) );
            MaxStartTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "MaxStartTime", guifanItem.iMSSJ.ToString() ) );
            MaxFastTime = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", "MaxFastTime", guifanItem.iMESJ.ToString() ) );

            // Fills the arrays in place, so no event fires per element. The defaults index
            // ExpTimeLoad and ExpTimeUnLoad up to Define.CY_POINTMAX, so those tables must be at
            // least that long.
            for ( int i = 0; i < Define.CY_POINTMAX; ++i )
            {
                LoadTime[i] = Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", string.Format( "LoadTime{0}", i ), guifanItem.ExpTimeLoad[i].ToString() ) );
            }
            for ( int i = 0; i < Define.CY_POINTMAX; ++i )
            {
                UnloadTime[i]= Convert.ToInt32( iniFile.IniReadvalue( "StandardInfo", string.Format( "UnloadTime{0}", i ), guifanItem.ExpTimeUnLoad[i].ToString() ) );
            }

            // Rebuilding the lists is what tells listeners the arrays changed.
            LoadTimeList = new ObservableCollection<int>( this.LoadTime.ToArray<int>() );
            UnLoadTimeList = new ObservableCollection<int>( this.UnloadTime.ToArray<int>() );

            // Read last, after every timing, so handlers of this change see the loaded timings.
            IsImportStandard = Convert.ToBoolean( iniFile.IniReadvalue( "StandardInfo", "IsImportStandard", "True" ) );
        }

        /// <summary>
        /// Writes the same keys ReadSetInfo reads, with the same names, so a save followed by a
        /// read restores these values. LoadMaxTime and LastUnloadTime are not stored in the INI.
        /// </summary>
        public void SaveSetInfo( string strPath )
        {
            // 写Ini文件
            IniFiles iniFile = new IniFiles( strPath );
            //试验规范
            iniFile.IniWritevalue( "StandardInfo", "Standard", Standard.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "StandardName", StandardName );
            iniFile.IniWritevalue("StandardInfo", "TestMethod", TestMethod.ToString());
            iniFile.IniWritevalue( "StandardInfo", "CycleNum", CycleNum.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "FastLoad", FastLoad.ToString() );

            iniFile.IniWritevalue( "StandardInfo", "MaintainTime", MaintainTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "PerUnloadTime", PerUnloadTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "LastTime", LastTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "IsConvergence", IsConvergence.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "DecideNum", DecideNum.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "DecideTime", DecideTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "StopSubside", StopSubside.ToString() );

            iniFile.IniWritevalue( "StandardInfo", "NonMaxStartTime", NonMaxStartTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "NonMaxFastTime", NonMaxFastTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "MaxStartTime", MaxStartTime.ToString() );
            iniFile.IniWritevalue( "StandardInfo", "MaxFastTime", MaxFastTime.ToString() );

            for ( int i = 0; i < Define.CY_POINTMAX; ++i )
            {
                iniFile.IniWritevalue( "StandardInfo", string.Format( "LoadTime{0}", i ), LoadTime[i].ToString() );
            }
            for ( int i = 0; i < Define.CY_POINTMAX; ++i )
            {
                iniFile.IniWritevalue( "StandardInfo", string.Format( "UnloadTime{0}", i ), UnloadTime[i].ToString() );
            }

            iniFile.IniWritevalue( "StandardInfo", "IsImportStandard", IsImportStandard.ToString() );
        }

        /// <summary>
        /// 初始化标准的数值，使规范ini录入成功
        /// </summary>
        /// <param name="expTypeIndex"></param>
        public void GetStandardInit( int expTypeIndex )
        {
            // Puts the selection back on the first catalog standard with default flags. It then
            // chooses FastLoad from what that standard offers and lets GetStandardInfo load the
            // matching timings.
            this.Standard = 0;
            // TestMethod becomes 0 for every test type, so the horizontal check just below assigns
            // the same value again.
            this.TestMethod = 0;
            this.CycleNum = 0;
            this.FastLoad = false;
            IsImportStandard = true;
            TestType testType = this.m_proInfo.m_ParaSetInit.GetTestType(expTypeIndex);
            if (testType == TestType.HorizontalStaticLoad)
            {
                this.TestMethod = 0;
            }
            CExpGuiFan currentGuifan;
            // JC6 and NewJC6BasicOld files index Exps, and other files index OldExps. ReadFile and
            // WriteFile always use Exps.
            if (this.m_proInfo.m_OpenFileType == OpenFileType.JC6 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
                currentGuifan = App.FileProject.Exps[expTypeIndex].m_GuiFan[this.Standard];
            else
                currentGuifan = App.FileProject.OldExps[expTypeIndex].m_GuiFan[this.Standard];

            this.StandardName = currentGuifan.StrName;
            // For example, a horizontal standard with isHasCycles set and isHasCycle clear gets
            // FastLoad = true, and GetStandardInfo then uses M_GuiFanCycles. For other test types,
            // having only the standard table gives false and having only the fast table gives
            // true. Having both or neither leaves the false set above.
            if (testType == TestType.HorizontalStaticLoad)//只有打开的是水平临界荷载试验时才需要判断
            {
                if (this.TestMethod == 0 && currentGuifan.isHasCycles && !currentGuifan.isHasCycle)
                {
                    this.FastLoad = true;
                }
            }
            else
            {
                if (currentGuifan.isHasBiao && !currentGuifan.isHasFast)
                {
                    this.FastLoad = false;
                }
                else if (currentGuifan.isHasFast && !currentGuifan.isHasBiao)
                {
                    this.FastLoad = true;
                }
            }
            //更新标准的控制信息
            this.GetStandardInfo(testType,currentGuifan,this.TestMethod);
        }

        /// <summary>
        /// 更新标准的控制信息
        /// </summary>
        /// <param name="CurGuifan"></param>
        ///<param name="testMethod"></param>
        public void GetStandardInfo( TestType expType, CExpGuiFan CurGuifan,int testMethod )
        {
            // A null standard, or one whose name contains 自定义, changes nothing, so user-entered
            // timings survive.
            if (CurGuifan != null && !CurGuifan.StrName.Contains("自定义") )
            {
                CExpGuiFanItem guifanItem = new CExpGuiFanItem();
                // Horizontal tests with method 0 use the cycle tables (Cycles when FastLoad is
                // true, Cycle otherwise) and also set CycleNum. All other cases use the fast or
                // standard table.
                if (expType == TestType.HorizontalStaticLoad && testMethod==0)
                {
                    if (this.FastLoad == true)
                    {
                        this.CycleNum = CurGuifan.M_GuiFanCycles.iCycleNum;
                        guifanItem = CurGuifan.M_GuiFanCycles;
                    }
                    else if (this.FastLoad == false)
                    {
                        this.CycleNum = CurGuifan.M_GuiFanCycle.iCycleNum;
                        guifanItem = CurGuifan.M_GuiFanCycle;
                    }
                }
                else
                {
                    if (this.FastLoad == true)
                    {
                        guifanItem = CurGuifan.M_GuiFanFast;
                    }
                    else if (this.FastLoad == false)
                    {
                        guifanItem = CurGuifan.M_GuiFanBiao;
                    }
                }

                this.MaintainTime = guifanItem.iWHSJ;
                this.PerUnloadTime = guifanItem.iXZSJ;
                this.LastTime = guifanItem.iMJSJ;
                this.DecideNum = guifanItem.iPWCS;
                this.DecideTime = guifanItem.iPWSJ;
                this.StopSubside = guifanItem.fPWBZ;

                this.NonMaxStartTime = guifanItem.iNMSSJ;
                this.NonMaxFastTime = guifanItem.iNMESJ;
                this.MaxStartTime = guifanItem.iMSSJ;
                this.MaxFastTime = guifanItem.iMESJ;
                // Copies only as many entries as the source table holds. Any later entries keep
                // their previous values, and a source longer than 20 would overrun the array.
                for (int i = 0; i < guifanItem.ExpTimeLoad.Length; ++i)
                {
                    this.LoadTime[i] = guifanItem.ExpTimeLoad[i];
                }
                for (int i = 0; i < guifanItem.ExpTimeUnLoad.Length; ++i)
                {
                    this.UnloadTime[i] = guifanItem.ExpTimeUnLoad[i];
                }

                //旧格式水平循环标准导入时，各级加载定时取首项，卸载定时取第二项

                if (m_proInfo != null && m_proInfo.m_OpenFileType != OpenFileType.JC6 && m_proInfo.m_OpenFileType != OpenFileType.NewJC6BasicOld
                    && m_proInfo.m_TestType == TestType.HorizontalStaticLoad && TestMethod == 0)
                {
                    // The snapshot is needed because LoadTime[1] is overwritten at i = 1, and
                    // later unload entries must still see its original value. For example, loads
                    // {5, 10, 15, …} become every load 5 and every unload 10.
                    List<int> tempList = new List<int>(this.LoadTime.ToArray());
                    for (int i = 0; i < Define.CY_POINTMAX; i++)
                    {
                        LoadTime[i] = tempList[0];
                        UnloadTime[i] = tempList[1];
                    }
                }

                // Rebuilt only when a catalog table was applied; the early-out path leaves the
                // lists untouched.
                this.LoadTimeList = new ObservableCollection<int>( this.LoadTime.ToArray<int>() );
                this.UnLoadTimeList = new ObservableCollection<int>( this.UnloadTime.ToArray<int>() );
            }
        }

        /// <summary>
        /// Reads the current binary layout in field order and advances offset by each field's size.
        /// Any exception, such as running past the buffer end, returns false. In that case the
        /// fields read so far stay assigned and offset stays partly advanced.
        /// </summary>
        public bool ReadFile( byte[] buffer, ref int offset )
        {
            bool isOpen = true;
            try
            {
                Standard = BitConverter.ToInt32( buffer, offset );
                offset += 4;

                //对于试验规范中没有的规范处理
                if (this.Standard >= App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count)
                {
                    this.Standard = App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count - 1;
                }

                // A fixed 40-byte GB2312 slot. Embedded null bytes become spaces and are trimmed,
                // so short names read back cleanly.
                StandardName = System.Text.Encoding.GetEncoding( "gb2312" ).GetString( buffer, offset, 40 ).Replace( '\0', ' ' ).Trim();
                offset += 40;

                // Stored in one byte, so only 0 to 255 can round-trip.
                TestMethod = buffer[offset];
                offset += 1;

                CycleNum = BitConverter.ToInt32( buffer, offset );
                offset += 4;

                FastLoad = BitConverter.ToBoolean( buffer, offset );
                offset += 1;

                MaintainTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                PerUnloadTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                LastTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;

                // A bool is read from the slot's first byte, but the slot is 4 bytes, matching
                // WriteFile's BooleanInBytes.
                IsConvergence = BitConverter.ToBoolean( buffer, offset );
                offset += 4;

                DecideNum = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                DecideTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                StopSubside = BitConverter.ToSingle( buffer, offset );
                offset += 4;

                NonMaxStartTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                NonMaxFastTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                MaxStartTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;
                MaxFastTime = BitConverter.ToInt32( buffer, offset );
                offset += 4;

                for ( int i = 0; i < Define.CY_POINTMAX; ++i )
                {
                    LoadTime[i] = BitConverter.ToInt32( buffer, offset );
                    offset += 4;
                }
                // From index Define.CY_POINTMAX / 2 - 1 onward, each entry is raised to at least
                // the entry before it. For example, 10, 8, 12 becomes 10, 10, 12, so that half of
                // the schedule never decreases.
                for (int i = Define.CY_POINTMAX / 2 - 1; i < Define.CY_POINTMAX; ++i)
                {
                    if (LoadTime[i] < LoadTime[i - 1])
                    {
                        LoadTime[i] = LoadTime[i - 1];
                    }
                }

                // The LoadMaxTime block exists only from file version 4 and sits between the load
                // and unload blocks.
                if(m_proInfo.fileVer >= 4)
                {
                    for (int i = 0; i < Define.CY_POINTMAX; ++i)
                    {
                        LoadMaxTime[i] = BitConverter.ToInt32(buffer, offset);
                        offset += 4;
                    }
                    for (int i = Define.CY_POINTMAX / 2 - 1; i < Define.CY_POINTMAX; ++i)
                    {
                        if (LoadMaxTime[i] < LoadMaxTime[i-1])
                        {
                            LoadMaxTime[i] = LoadMaxTime[i - 1];
                        }
                    }
                }
                // When the first entry is zero, the whole block falls back to LoadTime. This
                // covers files older than version 4 on a fresh object, and zero-filled data. For
                // example, LoadTime {5, 10, …} gives LoadMaxTime {5, 10, …}.
                if(LoadMaxTime[0] == 0)
                {
                    for (int i = 0; i < Define.CY_POINTMAX; ++i)
                    {
                        LoadMaxTime[i] = LoadTime[i];
                    }
                }

                for ( int i = 0; i < Define.CY_POINTMAX; ++i )
                {
                    UnloadTime[i] = BitConverter.ToInt32( buffer, offset );
                    offset += 4;
                }
                for (int i = Define.CY_POINTMAX/2-1; i < Define.CY_POINTMAX; ++i)
                {
                    if (UnloadTime[i] < UnloadTime[i - 1])
                    {
                        UnloadTime[i] = UnloadTime[i - 1];
                    }
                }

                // The IsImportStandard slot exists only from file version 2.
                if ( this.m_proInfo.fileVer >= 2 )
                {
                    IsImportStandard = BitConverter.ToBoolean( buffer, offset );
                    offset += 4;

                    // When the standard was imported, the catalog timings replace everything read
                    // above. The experiment index is checked against Exps.Count before the lookup.
                    if ( this.IsImportStandard )
                    {
                        List<CExp> exps = App.FileProject.Exps;
                        if (this.m_proInfo.m_ParaSetInit.ExpType < exps.Count)
                        {
                            CExpGuiFan CurGuifan = exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[this.Standard];
                            this.GetStandardInfo(this.m_proInfo.m_TestType, CurGuifan, this.TestMethod);

                            //与标准无关，当导入标准后，将横向规范处理为其他， 与传感器规范处理逻辑不同
                            this.m_proInfo.m_horizontalSpecification = HorizontalSpecification.Other;
                        }
                    }

                    // The lists are rebuilt only inside the version 2 branch. For older files they
                    // keep their previous contents.
                    this.LoadTimeList = new ObservableCollection<int>(this.LoadTime.ToArray<int>());
                    this.UnLoadTimeList = new ObservableCollection<int>(this.UnloadTime.ToArray<int>());
                }

                //横向规范处理逻辑， 必须放在IsImportStandard之后
                if (this.m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
                {
                    if (this.TestMethod == 1)
                    {
                        this.m_proInfo.m_horizontalSpecification = HorizontalSpecification.MaintenanceLoad;
                    }
                    else//循环
                    {
                        m_proInfo.m_horizontalSpecification = HorizontalSpecification.Cycle;
                    }
                }
            }
            catch ( Exception )
            {
                isOpen = false;
            }

            return isOpen;
        }

        /// <summary>
        /// Reads the older binary layout. It has no exception handling, so errors reach the caller,
        /// and it returns true whenever it finishes. Besides this object's timings, it fills custom
        /// load and unload data in m_proInfo.m_ParaSetData. TestMethod, CycleNum, the name and
        /// IsImportStandard are not read here.
        /// </summary>
        public bool ReadOld( byte[] buffer, ref int offset )
        {
            bool isOpen = true;

            Standard = BitConverter.ToInt32( buffer, offset );
            offset += 4;

            // For horizontal tests, stored values of 4 or more become the first standard.
            if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
            {
                Standard = Standard >= 4 ? 0 : Standard;
            }

            // Only 9 load times are stored. Entries from index 9 up copy entry 8, and 4 more bytes
            // are skipped after the block.
            for ( int i = 0; i < Define.CY_POINTMAX; ++i )
            {
                //为解决稳定判据定时问题
                if ( i < 9 )
                {
                    LoadTime[i] = BitConverter.ToInt32( buffer, offset );
                    offset += 4;
                }
                else
                {
                    LoadTime[i] = LoadTime[8];
                }
            }
            offset += 4;

            // The older layout has no separate maximum-level timings, so they mirror LoadTime
            // before the special case below.
            for (int i=0;i< Define.CY_POINTMAX; i++)
            {
                LoadMaxTime[i] = LoadTime[i];
            }
            //当为自定义时，最大级加载定时无法记录在数据中，故此处只能特殊处理
            if (m_proInfo.m_ParaSetInit.ExpType == 0 && m_proInfo.m_ParaSetStandard.Standard == 21)
            {
                LoadMaxTime[0] = 5;
                LoadMaxTime[1] = 10;
                LoadMaxTime[2] = 15;
                LoadMaxTime[3] = 15;
                LoadMaxTime[4] = 15;
                for(int i=5;i< Define.CY_POINTMAX; i++)
                {
                    LoadMaxTime[i] = 30;
                }
            }

            // The same 9-stored-entries rule as the load block, followed by a 4-byte skip.
            for (int i = 0; i < Define.CY_POINTMAX; ++i)
            {
                if (i < 9)
                {
                    UnloadTime[i] = BitConverter.ToInt32( buffer, offset );
                    offset += 4;
                }
                else
                {
                    UnloadTime[i] = UnloadTime[8];
                }
            }
            offset += 4;

            this.LoadTimeList = new ObservableCollection<int>( this.LoadTime.ToArray<int>() );
            this.UnLoadTimeList = new ObservableCollection<int>( this.UnloadTime.ToArray<int>() );

            // In this layout the scalar timings come after the arrays, in an order that differs
            // from ReadFile.
            PerUnloadTime = BitConverter.ToInt32( buffer, offset );
            offset += 4;
            LastTime = BitConverter.ToInt32( buffer, offset );
            offset += 4;
            DecideNum = BitConverter.ToInt32( buffer, offset );
            offset += 4;
            DecideTime = BitConverter.ToInt32( buffer, offset );
            offset += 4;
            StopSubside = BitConverter.ToSingle( buffer, offset );
            offset += 4;

            FastLoad = BitConverter.ToBoolean( buffer, offset );
            offset += 1;
            MaintainTime = BitConverter.ToInt32( buffer, offset );
            offset += 4;

            // Skips a 1-byte field and a 4-byte field that are not read.
            offset += 1;
            offset += 4;

            //自加载 & 自卸载：
            bool _bCustom = BitConverter.ToBoolean( buffer, offset );
            m_proInfo.m_ParaSetData.CustomSetJia = _bCustom;
            m_proInfo.m_ParaSetData.CustomSetXie = _bCustom;
            offset += 1;
            // Reads Define.CY_POINTMAX load values and pads the rest of the 50-entry range with
            // -1, which later scans treat as an end marker.
            for ( int i = 0; i < Define.CY_POINTMAX; i++ )
            {
                m_proInfo.m_ParaSetData.fLoad[0].Jia[i] = BitConverter.ToSingle( buffer, offset );
                offset += 4;
            }
            for ( int i = Define.CY_POINTMAX; i < 50; i++ )
            {
                m_proInfo.m_ParaSetData.fLoad[0].Jia[i] = -1.0f;
            }
            // Only half as many unload values are stored, and the rest up to 25 are padded with
            // -1.
            for ( int j = 0; j < (Define.CY_POINTMAX / 2); j++ )
            {
                m_proInfo.m_ParaSetData.fLoad[0].Xie[j] = BitConverter.ToSingle( buffer, offset );
                offset += 4;
            }
            for ( int i = (Define.CY_POINTMAX / 2); i < 25; i++ )
            {
                m_proInfo.m_ParaSetData.fLoad[0].Xie[i] = -1.0f;
            }

            // LastUnload becomes the smallest of the first 10 Xie values, stopping at the first
            // negative one. For example, {300, 200, 250, -1} starts at 300, drops to 200, ignores
            // 250 and stops at -1, giving 200.
            m_proInfo.m_ParaSetData.LastUnload = m_proInfo.m_ParaSetData.Xie[0];

            for ( int j = 0; j < 10; ++j )
            {
                if ( m_proInfo.m_ParaSetData.Xie[j] < 0 )
                {
                    break;
                }

                if ( ( m_proInfo.m_ParaSetData.LastUnload - m_proInfo.m_ParaSetData.Xie[j] ) > 0 )
                {
                    m_proInfo.m_ParaSetData.LastUnload = m_proInfo.m_ParaSetData.Xie[j];
                }
            }
            //前 20 注释 后20 厂家--------------
            offset += 40;
            return isOpen;
        }

        /// <summary>
        /// Writes the current binary layout in ReadFile's version 4 order, with LoadMaxTime and the
        /// IsImportStandard slot included. strTemp holds the label of the field being written, so
        /// the error dialog names the field that failed. Any exception shows a modal dialog and
        /// returns false, with offset partly advanced.
        /// </summary>
        public bool WriteFile( byte[] buffer, ref int offset )
        {
            bool isSave = true;
            string strTemp = "";
            try
            {
                strTemp = "参考规范" + Standard.ToString();
                //保存时避免越界
                int standardIndex = Standard;
                if (standardIndex >= App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count)
                {
                    standardIndex =  App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count - 1;
                }

                // When the stored name differs from the catalog name at that index, the first
                // catalog entry with exactly the same name wins. If none matches, the clamped
                // index is kept.
                if (this.StandardName != App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[standardIndex].StrName)
                {
                    for(int i = 0; i < App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count; i++)
                    {
                        if (this.StandardName == App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[i].StrName)
                        {
                            standardIndex = i;
                            break;
                        }
                    }
                }
                MyBitConvert.Int32InBytes(standardIndex, buffer, offset);
                offset += 4;

                // Writes the catalog name at the chosen index, not StandardName. The 40-byte slot
                // is not cleared first, so bytes after the name keep whatever the buffer already
                // held.
                string strStandardNameSave = App.FileProject.Exps[this.m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[standardIndex].StrName.Trim();
                System.Text.Encoding.GetEncoding( "GB2312" ).GetBytes( strStandardNameSave, 0, strStandardNameSave.Length, buffer, offset );
                strTemp = "参考规范" + strStandardNameSave;
                offset += 40;
                strTemp = "试验方法" + TestMethod.ToString();
                // A TestMethod outside 0 to 255 makes Convert.ToByte throw OverflowException,
                // which the catch reports.
                buffer[offset] = Convert.ToByte( TestMethod );
                offset += 1;
                strTemp = "循环次数" + CycleNum.ToString();
                MyBitConvert.Int32InBytes( CycleNum, buffer, offset );
                offset += 4;
                strTemp = "是否快速加载" + FastLoad.ToString();
                // Convert.ToByte turns the bool into 1 or 0, matching the 1-byte FastLoad read in
                // ReadFile.
                buffer[offset] = Convert.ToByte( FastLoad );
                offset += 1;
                strTemp = "维荷时间" + MaintainTime.ToString();
                MyBitConvert.Int32InBytes( MaintainTime, buffer, offset );
                offset += 4;
                strTemp = "每级卸载时间" + PerUnloadTime.ToString();
                MyBitConvert.Int32InBytes( PerUnloadTime, buffer, offset );
                offset += 4;
                strTemp = "末级时间" + LastTime.ToString();
                MyBitConvert.Int32InBytes( LastTime, buffer, offset );
                offset += 4;

                strTemp = "是否收敛" + IsConvergence.ToString();
                // A 4-byte slot, mirrored by ReadFile's 4-byte advance after ToBoolean.
                MyBitConvert.BooleanInBytes( IsConvergence, buffer, offset );
                offset += 4;

                strTemp = "判稳次数" + DecideNum.ToString();
                MyBitConvert.Int32InBytes( DecideNum, buffer, offset );
                offset += 4;
                strTemp = "判稳时间" + DecideTime.ToString();
                MyBitConvert.Int32InBytes( DecideTime, buffer, offset );
                offset += 4;
                strTemp = "稳定沉降" + StopSubside.ToString();
                MyBitConvert.SingleInBytes( StopSubside, buffer, offset );
                offset += 4;

                strTemp = "非最大级起始判稳时间" + NonMaxStartTime.ToString();
                MyBitConvert.Int32InBytes( NonMaxStartTime, buffer, offset );
                offset += 4;
                strTemp = "非最大级最快判稳时间" + NonMaxFastTime.ToString();
                MyBitConvert.Int32InBytes( NonMaxFastTime, buffer, offset );
                offset += 4;
                strTemp = "最大级起始判稳时间" + MaxStartTime.ToString();
                MyBitConvert.Int32InBytes( MaxStartTime, buffer, offset );
                offset += 4;
                strTemp = "最大级最快判稳时间" + MaxFastTime.ToString();
                MyBitConvert.Int32InBytes( MaxFastTime, buffer, offset );
                offset += 4;

                for ( int i = 0; i < Define.CY_POINTMAX; ++i )
                {
                    strTemp = "加载定时" + i.ToString() + "-" + LoadTime[i].ToString();
                    MyBitConvert.Int32InBytes( LoadTime[i], buffer, offset );
                    offset += 4;
                }
                // Always written, so saved files carry the block that ReadFile expects when
                // fileVer >= 4.
                for (int i = 0; i < Define.CY_POINTMAX; ++i)
                {
                    strTemp = "最大级加载定时" + i.ToString() + "-" + LoadMaxTime[i].ToString();
                    MyBitConvert.Int32InBytes(LoadMaxTime[i], buffer, offset);
                    offset += 4;
                }
                for ( int i = 0; i < Define.CY_POINTMAX; ++i )
                {
                    strTemp = "卸载定时" + i.ToString() + "-" + UnloadTime[i].ToString();
                    MyBitConvert.Int32InBytes( UnloadTime[i], buffer, offset );
                    offset += 4;
                }

                strTemp = "是否为导入规范" + IsImportStandard.ToString();
                MyBitConvert.BooleanInBytes( IsImportStandard, buffer, offset );
                offset += 4;
            }
            catch ( Exception e )
            {
                EvMessageBox msg = new EvMessageBox(strTemp + "试验规范参数错误！" + e.Message, 0);
                msg.ShowDialog();
                isSave = false;
            }

            return isSave;
        }
    }
}
