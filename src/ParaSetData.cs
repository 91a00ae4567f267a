/*
 * Holds the parameters of a graded load and unload run and raises PropertyChanged from every
 * property setter so bound views refresh. These parameters are limits and criteria, plus ten fLoad
 * entries, each with a maximum load, first load, grade counts, a 50-slot load table and a 25-slot
 * unload table. GetDataInit and ChangeDataValue derive default step tables from MaxLoad and the
 * grade counts. ReadSetInfo and SaveSetInfo map the values to keys of one INI section. ReadFile
 * and WriteFile walk a byte buffer, advancing a shared offset. The copy constructor, Copy and
 * compareEqual let callers take a snapshot and later detect edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace TELVILIA
{
    [Serializable]
    public class ParaSetData:INotifyPropertyChanged
    {
        private float _subsideMultiply = 5;         //试样变形率判据
        private float _subsideAllow = 5;            //变形速率判据
        private int _maxLoadTime = 600;             //最大加载时间(s)
        private float _maxSubside = 45;             //最大加载变形量(abs/2)
        private float _loadPressureValue = 200;     //加载限压值(N)
        private float _unloadPressureValue = 100;   //卸载限压值(N)
        private float _upLift = 40;                 //机架限压值(N)
        private int _amend = 1;                     //变形修正
        private float _maxLoad = 4000;               //最大加载量
        private float _firstLoad = 800;            //初始加载压力
        private float _allowDrop = 400;            //加卸载等级差
        private float _loadEmend = 400;            //加载级差修正值
        private int _loadGrade = 10;                 //加载等级数
        private int _unloadGrade = 5;              //分级卸载等级数
        private float _pressureSensorPara;      //压力传感器参数
        private int _weiShu;                   //小数位数
        private float _initLoad;               //预加载荷
        private bool _customSetJia;            //自定义设置加载等级
        /// <summary>
        /// Fifty load steps; ChangeDataValue marks slots past the last step with -1, and
        /// GetDataInit swaps in a freshly built array of the same size.
        /// </summary>
        private float[] _jia = new float[50];  //加载设置
        private bool _customSetXie;            //自定义设置卸载等级
        /// <summary>
        /// Twenty-five unload steps, using -1 for unused slots in the same way as _jia.
        /// </summary>
        private float[] _xie = new float[25];  //卸载设置
        private int _conversionType;           //加载转换方式 0：自动 1：手动
        /// <summary>
        /// Within this class only the old-format branch of ReadFile assigns it, and there it can
        /// only be lowered from its current value.
        /// </summary>
        private float _fLastUnload = 0;        //分级卸载最后一级 有数据后在赋值

        /// <summary>
        /// Ten entries; every constructor fills all of them, so code indexing 0 to 9 never meets a
        /// null entry. The version-4 branch of ReadFile replaces them with new objects.
        /// </summary>
        public Load_Struct[] fLoad = new Load_Struct[10];

        /// <summary>
        /// Set only by the CProjectInfo constructor; ReadFile reads its fileVer. On an instance
        /// built another way, that access throws inside ReadFile's try, and ReadFile returns false.
        /// </summary>
        private CProjectInfo m_proInfo;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged with the property's own name,
        /// even when the new value equals the old one.
        /// </summary>
        public float SubsideMultiply 
        {
            get { return _subsideMultiply; }
            set
            {
                _subsideMultiply = value;
                OnPropertyChanged("SubsideMultiply");
            }
        }
        public float SubsideAllow 
        {
            get { return _subsideAllow; }
            set
            {
                _subsideAllow = value;
                OnPropertyChanged("SubsideAllow");
            }
        }
        public int MaxLoadTime 
        {
            get { return _maxLoadTime; }
            set
            {
                _maxLoadTime = value;
                OnPropertyChanged("MaxLoadTime");
            }
        }
        public float MaxSubside
        {
            get { return _maxSubside; }
            set
            {
                _maxSubside = value;
                OnPropertyChanged("MaxSubside");
            }
        }
        public float LoadPressureValue 
        {
            get { return _loadPressureValue; }
            set
            {
                _loadPressureValue = value;
                OnPropertyChanged("LoadPressureValue");
            }
        }
        public float UnloadPressureValue 
        {
            get { return _unloadPressureValue; }
            set
            {
                _unloadPressureValue = value;
                OnPropertyChanged("UnloadPressureValue");
            }
        }
        public float UpLift 
        {
            get { return _upLift; }
            set
            {
                _upLift = value;
                OnPropertyChanged("UpLift");
            }
        }
        public int Amend 
        {
            get { return _amend; }
            set
            {
                _amend = value;
                OnPropertyChanged("Amend");
            }
        }
        public float MaxLoad 
        {
            get { return _maxLoad; }
            set
            {
                _maxLoad = value;
                OnPropertyChanged("MaxLoad");
            }
        }
        public float FirstLoad 
        {
            get { return _firstLoad; }
            set
            {
                _firstLoad = value;
                OnPropertyChanged("FirstLoad");
            }
        }
        public float AllowDrop 
        {
            get { return _allowDrop; }
            set
            {
                _allowDrop = value;
                OnPropertyChanged("AllowDrop");
            }
        }
        public float LoadEmend 
        {
            get { return _loadEmend; }
            set
            {
                _loadEmend = value;
                OnPropertyChanged("LoadEmend");
            }
        }
        public int LoadGrade 
        {
            get { return _loadGrade; }
            set
            {
                _loadGrade = value;
                OnPropertyChanged("LoadGrade");
            }
        }
        public int UnloadGrade 
        {
            get { return _unloadGrade; }
            set
            {
                _unloadGrade = value;
                OnPropertyChanged("UnloadGrade");
            }
        }
        public float PressureSensorPara 
        {
            get { return _pressureSensorPara; }
            set
            {
                _pressureSensorPara = value;
                OnPropertyChanged("PressureSensorPara");
            }
        }
        public int WeiShu 
        {
            get { return _weiShu; }
            set
            {
                _weiShu = value;
                OnPropertyChanged("WeiShu");
            }
        }
        public float InitLoad 
        {
            get { return _initLoad; }
            set
            {
                _initLoad = value;
                OnPropertyChanged("InitLoad");
            }
        }
        public bool CustomSetJia 
        {
            get { return _customSetJia; }
            set
            {
                _customSetJia = value;
                OnPropertyChanged("CustomSetJia");
            }
        }
        /// <summary>
        /// The setter fires only when the whole array reference is replaced; writing one element in
        /// place, such as Jia[3] = 500, raises no event.
        /// </summary>
        public float[] Jia 
        {
            get { return _jia; }
            set
            {
                _jia = value;
                OnPropertyChanged("Jia");
            }
        }
        public bool CustomSetXie 
        {
            get { return _customSetXie; }
            set
            {
                _customSetXie = value;
                OnPropertyChanged("CustomSetXie");
            }
        }
        public float[] Xie 
        {
            get { return _xie; }
            set
            {
                _xie = value;
                OnPropertyChanged("Xie");
            }
        }
        public int ConversionType 
        {
            get { return _conversionType; }
            set
            {
                _conversionType = value;
                OnPropertyChanged("ConversionType");
            }
        }
        public float LastUnload
        {
            get { return _fLastUnload; }
            set
            {
                _fLastUnload = value;
                OnPropertyChanged("LastUnload");
            }
        }

        /// <summary>
        /// GetDataInit then overwrites the field initializers: MaxLoad goes from 4000 to 1000,
        /// FirstLoad stays at 200, and the Jia and Xie tables are recomputed from those values.
        /// </summary>
        public ParaSetData()
        {
            for (int i = 0; i < 10; i++)
            {
                fLoad[i] = new Load_Struct();
            }
            GetDataInit();
        }

        /// <summary>
        /// GetDataInit is not called here, so the settings keep their field initializers (MaxLoad
        /// 4000, FirstLoad 800, LoadGrade 10) and _jia and _xie stay zero-filled. This is the only
        /// constructor that sets m_proInfo.
        /// </summary>
        public ParaSetData(CProjectInfo proInfo)
        {
            for (int i = 0; i < 10; i++)
            {
                fLoad[i] = new Load_Struct();
            }
            m_proInfo = proInfo;
        }

        /// <summary>
        /// Fields are written directly, so building the copy raises no PropertyChanged. Each fLoad
        /// entry is a new object whose arrays receive element copies, so later edits to _other do
        /// not reach this instance.
        /// </summary>
        public ParaSetData(ParaSetData _other)
        {
            _subsideMultiply = _other.SubsideMultiply;// Jia 5%/min(推荐5%)
            _subsideAllow = _other.SubsideAllow;//变形速率判据Xie 5%/min(推荐5%)
            _maxLoadTime = _other.MaxLoadTime;//180s 推荐180秒
            _maxSubside = _other.MaxSubside;//最大加载变形量 45%/min(约33mm)h0=400mm    h0为介样厚度，该值根据磨压机的升降横梁允许的极限行程求得
            _loadPressureValue = _other.LoadPressureValue;//加载限压值
            _unloadPressureValue = _other.UnloadPressureValue;//卸载限压值
            _upLift = _other.UpLift;//机架的升降横梁允许产生的最大变形值(mm)recommend:40k
            _amend = _other.Amend;//变形修正按5%的介样厚度计算		recommend：400
            _maxLoad = _other.MaxLoad;//4000kN
            _firstLoad = _other.FirstLoad;//800kN
            _allowDrop = _other.AllowDrop;//400kN
            _loadGrade = _other.LoadGrade;//10
            _unloadGrade = _other.UnloadGrade;//5
            _pressureSensorPara = _other.PressureSensorPara;
            _weiShu = _other.WeiShu;
            _initLoad = _other.InitLoad;
            _customSetJia = _other.CustomSetJia;
            _customSetXie = _other.CustomSetXie;
            _conversionType = _other.ConversionType;
            for (int i = 0; i < 10; i++)
            {
                fLoad[i] = new Load_Struct();
                fLoad[i].MaxLoad = _other.fLoad[i].MaxLoad;
                fLoad[i].AllowDrop = _other.fLoad[i].AllowDrop;
                fLoad[i].FirstLoad = _other.fLoad[i].FirstLoad;
                fLoad[i].LoadGrade = _other.fLoad[i].LoadGrade;
                fLoad[i].UnloadGrade = _other.fLoad[i].UnloadGrade;
                // Array.Copy uses the source length, so the new entry's Jia and Xie arrays must be
                // at least as long as those in _other, or it throws.
                Array.Copy(_other.fLoad[i].Jia, fLoad[i].Jia, _other.fLoad[i].Jia.Length);
                Array.Copy(_other.fLoad[i].Xie, fLoad[i].Xie, _other.fLoad[i].Xie.Length);
            }
        }

        /// <summary>
        /// Unlike the copy constructor, this reuses the existing fLoad objects and overwrites their
        /// contents, so anyone holding a reference to an entry sees the new values. Backing fields
        /// are assigned directly, so no PropertyChanged events fire.
        /// </summary>
        public void Copy(ParaSetData _other)
        {
            _subsideMultiply = _other.SubsideMultiply;// Jia 5%/min(推荐5%)
            _subsideAllow = _other.SubsideAllow;//变形速率判据Xie 5%/min(推荐5%)
            _maxLoadTime = _other.MaxLoadTime;//180s 推荐180秒
            _maxSubside = _other.MaxSubside;//最大加载变形量 45%/min(约33mm)h0=400mm    h0为介样厚度，该值根据磨压机的升降横梁允许的极限行程求得
            _loadPressureValue = _other.LoadPressureValue;//加载限压值
            _unloadPressureValue = _other.UnloadPressureValue;//卸载限压值
            _upLift = _other.UpLift;//机架的升降横梁允许产生的最大变形值(mm)recommend:40k
            _amend = _other.Amend;//变形修正按5%的介样厚度计算		recommend：400
            _maxLoad = _other.MaxLoad;//4000kN
            _firstLoad = _other.FirstLoad;//800kN
            _allowDrop = _other.AllowDrop;//400kN
            _loadGrade = _other.LoadGrade;//10
            _unloadGrade = _other.UnloadGrade;//5
            _pressureSensorPara = _other.PressureSensorPara;
            _weiShu = _other.WeiShu;
            _initLoad = _other.InitLoad;
            _customSetJia = _other.CustomSetJia;
            _customSetXie = _other.CustomSetXie;
            _conversionType = _other.ConversionType;
            for (int i = 0; i < 10; i++)
            {
                fLoad[i].MaxLoad = _other.fLoad[i].MaxLoad;
                fLoad[i].AllowDrop = _other.fLoad[i].AllowDrop;
                fLoad[i].FirstLoad = _other.fLoad[i].FirstLoad;
                fLoad[i].LoadGrade = _other.fLoad[i].LoadGrade;
                fLoad[i].UnloadGrade = _other.fLoad[i].UnloadGrade;
                Array.Copy(_other.fLoad[i].Jia, fLoad[i].Jia, _other.fLoad[i].Jia.Length);
                Array.Copy(_other.fLoad[i].Xie, fLoad[i].Xie, _other.fLoad[i].Xie.Length);
            }
        }
        /// <summary>
        /// Returns false as soon as any recorded comparison is false. Floats are compared with ==,
        /// so 0.1f and 0.10000001f count as different.
        /// </summary>
        public bool compareEqual(ParaSetData other)
        {
            List<bool> boolList = new List<bool>();

            boolList.Add(_subsideMultiply == other.SubsideMultiply);
            boolList.Add(_subsideAllow == other.SubsideAllow);
            boolList.Add(_maxLoadTime == other.MaxLoadTime);
            boolList.Add(_maxSubside == other.MaxSubside);
            boolList.Add(_loadPressureValue == other.LoadPressureValue);
            boolList.Add(_unloadPressureValue == other.UnloadPressureValue);
            boolList.Add(_upLift == other.UpLift);
            boolList.Add(_amend == other.Amend);
            boolList.Add(_maxLoad == other.MaxLoad);
            boolList.Add(_firstLoad == other.FirstLoad);
            boolList.Add(_allowDrop == other.AllowDrop);
            boolList.Add(_loadGrade == other.LoadGrade);
            boolList.Add(_unloadGrade == other.UnloadGrade);
            boolList.Add(_pressureSensorPara == other.PressureSensorPara);
            boolList.Add(_weiShu == other.WeiShu);
            boolList.Add(_initLoad == other.InitLoad);
            boolList.Add(_customSetJia == other.CustomSetJia);
            boolList.Add(_customSetXie == other.CustomSetXie);
            boolList.Add(_conversionType == other.ConversionType);
            // SequenceEqual requires the same length and equal elements in order, so a 50-slot
            // array never equals a shorter one.
            for (int iCt = 0; iCt < 10; iCt++)
            {
                boolList.Add(fLoad[iCt].Jia.SequenceEqual(other.fLoad[iCt].Jia));
                boolList.Add(fLoad[iCt].Xie.SequenceEqual(other.fLoad[iCt].Xie));
            }
            if (boolList.Count > 0)
            {
                if (boolList.Where(v => !v).ToList().Count > 0)
                {
                    return false;
                }
            }
            return true;
        }

        //读取数据文件
        public void ReadSetInfo(string strPath)
        {
            // Every value is parsed with Convert, which uses the current culture and throws on
            // text it cannot parse. No try surrounds these calls, so one bad entry stops the read
            // and leaves earlier properties already updated.
            IniFiles ifile = new IniFiles(strPath);
            SubsideMultiply = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "SubsideMultiply", "5"));
            SubsideAllow = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "SubsideAllow", "10"));
            MaxLoadTime = Convert.ToInt32(ifile.IniReadvalue("DataInfo", "MaxLoadTime", "600"));
            MaxSubside = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "MaxSubside", "10"));
            LoadPressureValue = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "LoadPressureValue", "0"));
            UnloadPressureValue = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "UnloadPressureValue", "0"));
            UpLift = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "UpLift", "0"));
            Amend = Convert.ToInt32(ifile.IniReadvalue("DataInfo", "Amend", "0"));

            // The lists are built from the current fields before the file is read. CustomSetJia
            // and CustomSetXie are only read at the end, so the fallback tables follow the flags
            // held before this call. As a side effect, ChangeDataValue may rewrite _firstLoad.
            List<float> JiaList = new List<float>(), XieList = new List<float>();
            ChangeDataValue(JiaList, XieList);

            for (int i_hj = 0; i_hj < 10; i_hj++)
            {
                // Per-entry keys append the entry index, so entry 3 uses MaxLoad3, FirstLoad3,
                // LoadGrade3 and UnloadGrade3.
                fLoad[i_hj].MaxLoad = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "MaxLoad" + i_hj, "1000"));
                fLoad[i_hj].FirstLoad = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "FirstLoad" + i_hj, "200"));
                fLoad[i_hj].LoadGrade = Convert.ToInt32(ifile.IniReadvalue("DataInfo", "LoadGrade" + i_hj, "10"));
                fLoad[i_hj].UnloadGrade = Convert.ToInt32(ifile.IniReadvalue("DataInfo", "UnloadGrade" + i_hj, "5"));
                for (int i = 0; i < 50; i++)
                {
                    // Table keys use entry and slot, so entry 3 slot 17 is Jia3-17. The text
                    // passed with it comes from the computed JiaList, which is -1 for every slot
                    // when CustomSetJia was true.
                    fLoad[i_hj].Jia[i] = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "Jia" + i_hj + "-" + i, JiaList[i].ToString()));
                }
                for (int i = 0; i < 25; i++)
                {
                    fLoad[i_hj].Xie[i] = Convert.ToSingle(ifile.IniReadvalue("DataInfo", "Xie" + i_hj + "-" + i, XieList[i].ToString()));
                }
            }

            WeiShu = Convert.ToInt32(ifile.IniReadvalue("DataInfo", "WeiShu", "2"));
            // Any stored value below 2, including 0 or a negative number, is raised to 2.
            if (WeiShu < 2)
            {
                WeiShu = 2;
            }
            // Convert.ToBoolean accepts True and False in any case, which matches the
            // bool.ToString text SaveSetInfo writes.
            CustomSetJia = Convert.ToBoolean(ifile.IniReadvalue("DataInfo", "CustomSetJia", "False"));
            CustomSetXie = Convert.ToBoolean(ifile.IniReadvalue("DataInfo", "CustomSetXie", "False"));
            ConversionType = Convert.ToInt32(ifile.IniReadvalue("DataInfo", "ConversionType", "0"));
        }
        //保存数据文件
        public void SaveSetInfo(string strPath)
        {
            // Writes the same keys ReadSetInfo reads: 8 scalars, then 79 keys for each of the 10
            // entries (4 values, 50 Jia, 25 Xie), then 4 more, for 802 writes. Numbers are
            // formatted with the current culture, the same culture Convert uses when reading.
            IniFiles ifile = new IniFiles(strPath);
            ifile.IniWritevalue("DataInfo", "SubsideMultiply", SubsideMultiply.ToString());
            ifile.IniWritevalue("DataInfo", "SubsideAllow", SubsideAllow.ToString());
            ifile.IniWritevalue("DataInfo", "MaxLoadTime", MaxLoadTime.ToString());
            ifile.IniWritevalue("DataInfo", "MaxSubside", MaxSubside.ToString());
            ifile.IniWritevalue("DataInfo", "LoadPressureValue", LoadPressureValue.ToString());
            ifile.IniWritevalue("DataInfo", "UnloadPressureValue", UnloadPressureValue.ToString());
            ifile.IniWritevalue("DataInfo", "UpLift", UpLift.ToString());
            ifile.IniWritevalue("DataInfo", "Amend", Amend.ToString());
            for (int i_hj = 0; i_hj < 10; i_hj++)
            {
                ifile.IniWritevalue("DataInfo", "MaxLoad" + i_hj, fLoad[i_hj].MaxLoad.ToString());
                ifile.IniWritevalue("DataInfo", "FirstLoad" + i_hj, fLoad[i_hj].FirstLoad.ToString());
                ifile.IniWritevalue("DataInfo", "LoadGrade" + i_hj, fLoad[i_hj].LoadGrade.ToString());
                ifile.IniWritevalue("DataInfo", "UnloadGrade" + i_hj, fLoad[i_hj].UnloadGrade.ToString());
                for (int i = 0; i < 50; i++)
                {
                    ifile.IniWritevalue("DataInfo", "Jia" + i_hj + "-" + i, fLoad[i_hj].Jia[i].ToString());
                }
                for (int i = 0; i < 25; i++)
                {
                    ifile.IniWritevalue("DataInfo", "Xie" + i_hj + "-" + i, fLoad[i_hj].Xie[i].ToString());
                }
            }

            ifile.IniWritevalue("DataInfo", "WeiShu", WeiShu.ToString());
            ifile.IniWritevalue("DataInfo", "CustomSetJia", CustomSetJia.ToString());
            ifile.IniWritevalue("DataInfo", "CustomSetXie", CustomSetXie.ToString());
            ifile.IniWritevalue("DataInfo", "ConversionType", ConversionType.ToString());
        }

        //初始打开软件默认值
        public void GetDataInit()
        {
            // The setters raise PropertyChanged. ChangeDataValue reads the backing fields just
            // assigned, so these four lines must come first.
            MaxLoad = 1000;
            FirstLoad = 200;
            LoadGrade = 10;
            UnloadGrade = 5;

            //获取默认的值
            List<float> JiaList = new List<float>(), XieList = new List<float>();
            // With MaxLoad 1000, LoadGrade 10 and UnloadGrade 5, this gives Jia = 200, 300 … 1000
            // followed by 41 slots of -1, and Xie = 800, 600, 400, 200, 0 followed by 20 slots of
            // -1.
            ChangeDataValue(JiaList, XieList);
            // ToArray creates new arrays, so the Jia and Xie setters replace the previous
            // references and each raises its event.
            Jia = JiaList.ToArray();
            Xie = XieList.ToArray();

            WeiShu = 2;
            CustomSetJia = false;
            CustomSetXie = false;
            ConversionType = 0;
        }
        //根据公式重新计算加载等级压力值
        public bool ChangeDataValue(List<float> JiaList, List<float> XieList)
        {
            //附带的50个实时结果值
            for (int i = 0; i < 50; i++)
            {
                // Slots are appended and then written by index 0 to 49. Passing a list that
                // already has entries would leave the old content overwritten and the new -1 slots
                // at the end, so callers pass empty lists.
                JiaList.Add(-1);
            }
            if (!_customSetJia)//不自定义加载等级
            {
                float _val;
                //计算每级压力
                _val = _maxLoad / _loadGrade;
                // With MaxLoad 1000 and LoadGrade 10, the step is 100 and the first load becomes
                // 200. This writes the field directly, so FirstLoad changes without a
                // PropertyChanged event. When LoadGrade is 0, float division gives infinity, so
                // only slot 0 is set, to MaxLoad.
                _firstLoad = _val * 2;//计算初始压力
                float _temp = 0;
                bool bFlag = true;
                for (int i = 0; i < 50; i++)
                {
                    // Math.Round on a double rounds midpoints to the even neighbour, so 2.5
                    // becomes 2. Once the cap has been hit, bFlag is false and every later slot is
                    // -1.
                    _temp = bFlag ? (float)Math.Round(_firstLoad + _val * i) : -1;
                    // Tracing 1000 and 10: slot 8 computes 200 + 800 = 1000, which is clamped to
                    // MaxLoad and clears bFlag, so slots 9 to 49 become -1.
                    if (_temp >= _maxLoad && bFlag)//超过最大加载量
                    {
                        _temp = _maxLoad;
                        bFlag = false;
                    }                    
                    JiaList[i] = _temp;                    
                }
                // When 50 levels do not reach MaxLoad, the last slot is MaxLoad.
                if (bFlag)
                {
                    // This applies only when 51 steps stay below MaxLoad. With MaxLoad 1000 and
                    // LoadGrade 100, slot 49 computes 20 + 490 = 510 and is replaced by 1000.
                    JiaList[49] = _maxLoad;
                }
            }

            //附带的25个实时结果值
            for (int i = 0; i < 25; i++)
            {
                XieList.Add(-1);
            }
            if (!_customSetXie)//不自定义卸载等级
            {
                // With MaxLoad 1000 and UnloadGrade 5, each unload step is 200, so slots 0 to 4
                // hold 800, 600, 400, 200 and 0.
                float _xieval = _maxLoad / _unloadGrade;
                for (int i = 0; i < 25; i++)
                {
                    float _temp = -1;
                    // An UnloadGrade above 25 is only honoured for the first 25 slots, and the last
                    // of them is 0. An UnloadGrade of 0 or less leaves every slot at -1.
                    if (i < _unloadGrade)
                    {
                        _temp = (i == 24) ? 0 : (float)Math.Round(_maxLoad - (_xieval * (i + 1)));
                    }
                    XieList[i] =_temp;
                }
            }
            // Every path returns true; the results are delivered through the two lists.
            return true;
        }

        /// <summary>
        /// The version-4 layout is 32 header bytes, then 11 bytes (sensor value, one-byte WeiShu,
        /// InitLoad, two flag bytes), then 320 bytes for each of the 10 entries, then 4 bytes of
        /// ConversionType, 3247 bytes in all. This matches WriteFile. BitConverter uses the
        /// machine's byte order.
        /// </summary>
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            bool bRead = true;
            try
            {
                SubsideMultiply = BitConverter.ToSingle(buffer, offset);    offset += 4;//Jia 5%/min(tuijian5%)
                SubsideAllow = BitConverter.ToSingle(buffer, offset);       offset += 4;//Xie 5%/min(tuijian5%)
                MaxLoadTime = BitConverter.ToInt32(buffer, offset);         offset += 4;//180s tuijian180miao
                MaxSubside = BitConverter.ToSingle(buffer, offset);         offset += 4;//45%/min yueh33mm h0=0mm
                LoadPressureValue = BitConverter.ToSingle(buffer, offset);  offset += 4;//jiazaixianyaz
                UnloadPressureValue = BitConverter.ToSingle(buffer, offset);offset += 4;//jiazaixianyaz
                UpLift = BitConverter.ToSingle(buffer, offset);             offset += 4;//jiazaixianyaz
                Amend = BitConverter.ToInt32(buffer, offset);               offset += 4;//recommend 400

                if (m_proInfo.fileVer >= 4)
                {
                    PressureSensorPara = BitConverter.ToSingle(buffer, offset); offset += 4;
                    // WeiShu is stored in a single byte, so only 0 to 255 round-trip.
                    WeiShu = buffer[offset]; offset++;
                    InitLoad = BitConverter.ToSingle(buffer, offset); offset += 4;
                    // Any non-zero byte reads as true.
                    CustomSetJia = BitConverter.ToBoolean(buffer, offset); offset += 1;
                    CustomSetXie = BitConverter.ToBoolean(buffer, offset); offset += 1;
                    for (int i = 0; i < 10; i++)
                    {
                        // The existing entry is replaced rather than updated, so references to the
                        // old entry held elsewhere no longer track this object.
                        fLoad[i] = new Load_Struct();
                        fLoad[i].MaxLoad = BitConverter.ToSingle(buffer, offset); offset += 4;//4000kN
                        fLoad[i].FirstLoad = BitConverter.ToSingle(buffer, offset); offset += 4;//800kN
                        fLoad[i].AllowDrop = BitConverter.ToSingle(buffer, offset); offset += 4;//400kN
                        fLoad[i].LoadGrade = BitConverter.ToInt32(buffer, offset); offset += 4;
                        fLoad[i].UnloadGrade = BitConverter.ToInt32(buffer, offset); offset += 4;
                        for (int j = 0; j < 50; j++)
                        {
                            fLoad[i].Jia[j] = BitConverter.ToSingle(buffer, offset); offset += 4;
                        }
                        for (int k = 0; k < 25; k++)
                        {
                            fLoad[i].Xie[k] = BitConverter.ToSingle(buffer, offset); offset += 4;
                        }
                    }
                }
                else//旧版本
                {
                    // The older layout fills only fLoad[0]. After the 32-byte header it holds 20
                    // bytes for the entry, 10 bytes of sensor value, WeiShu, InitLoad and the Jia
                    // flag, 200 bytes of Jia, the Xie flag byte, 100 bytes of Xie, and the final
                    // ConversionType, 367 bytes in all.
                    fLoad[0].MaxLoad = BitConverter.ToSingle(buffer, offset); offset += 4;//4000kN
                    fLoad[0].FirstLoad = BitConverter.ToSingle(buffer, offset); offset += 4;//800kN
                    fLoad[0].AllowDrop = BitConverter.ToSingle(buffer, offset); offset += 4;//400kN
                    fLoad[0].LoadGrade = BitConverter.ToInt32(buffer, offset); offset += 4;
                    fLoad[0].UnloadGrade = BitConverter.ToInt32(buffer, offset); offset += 4;
                    PressureSensorPara = BitConverter.ToSingle(buffer, offset); offset += 4;
                    WeiShu = buffer[offset]; offset++;
                    InitLoad = BitConverter.ToSingle(buffer, offset); offset += 4;
                    CustomSetJia = BitConverter.ToBoolean(buffer, offset); offset += 1;
                    for (int i = 0; i < 50; i++)
                    {
                        fLoad[0].Jia[i] = BitConverter.ToSingle(buffer, offset); offset += 4;
                    }
                    CustomSetXie = BitConverter.ToBoolean(buffer, offset); offset += 1;
                    for (int i = 0; i < 25; i++)
                    {
                        fLoad[0].Xie[i] = BitConverter.ToSingle(buffer, offset); offset += 4;
                    }
                    // Scans the Xie property from slot 0 and stops at the first negative slot.
                    // LastUnload is lowered to any earlier slot smaller than it, so it ends at or
                    // below its starting value.
                    for(int i=0; i<25; i++)
                    {
                        if (Xie[i] < 0)
                        {
                            break;
                        }
                        else
                        {
                            if(LastUnload - Xie[i] > 0)
                            {
                                LastUnload = Xie[i];
                            }
                        }
                        
                    }
                }                
                // Both layouts end with the same four-byte ConversionType.
                ConversionType = BitConverter.ToInt32(buffer, offset); offset += 4;
            }
            catch (Exception)
            {
                // Any exception is turned into false, including the one BitConverter throws when
                // the buffer is too short. Properties read before the failure keep their new
                // values, and offset stays advanced past them.
                bRead = false;
            }
            return bRead;
        }
        /// <summary>
        /// Reads only the first four header values and fLoad[0]'s five values, 36 bytes, and leaves
        /// every other setting unchanged.
        /// </summary>
        public bool ReadOld(byte[] buffer, ref int offset)
        {
            bool bRead = true;
            try
            {
                SubsideMultiply = BitConverter.ToSingle(buffer, offset);    offset += 4;//Jia 5%/min(tuijian5%)
                SubsideAllow = BitConverter.ToSingle(buffer, offset);       offset += 4;//Xie 5%/min(tuijian5%)
                MaxLoadTime = BitConverter.ToInt32(buffer, offset);         offset += 4;//180s tuijian180miao
                MaxSubside = BitConverter.ToSingle(buffer, offset);         offset += 4;//45%/min yueh33mm h0=0mm
                fLoad[0].MaxLoad = BitConverter.ToSingle(buffer, offset); offset += 4;//4000kN
                fLoad[0].FirstLoad = BitConverter.ToSingle(buffer, offset); offset += 4;//800kN
                fLoad[0].AllowDrop = BitConverter.ToSingle(buffer, offset); offset += 4;//400kN
                fLoad[0].LoadGrade = BitConverter.ToInt32(buffer, offset); offset += 4;
                fLoad[0].UnloadGrade = BitConverter.ToInt32(buffer, offset); offset += 4;
              }
            catch (Exception)
            {
                bRead = false;
            }
            return bRead;
        }
        //将数据写入buffer 返回true/false
        public bool WriteFile(byte[] buffer, ref int offset)
        {
            // Always writes the version-4 layout read by ReadFile, 3247 bytes from offset, so the
            // buffer must have that much room past offset.
            bool bWrite = true;
            try
            {
                MyBitConvert.SingleInBytes(SubsideMultiply, buffer, offset); offset += 4;//Jia 5%/min(tuijian5%)
                MyBitConvert.SingleInBytes(SubsideAllow, buffer, offset);    offset += 4;//Xie 5%/min(tuijian5%)
                MyBitConvert.Int32InBytes(MaxLoadTime, buffer, offset);      offset += 4;//180s tuijian180miao
                MyBitConvert.SingleInBytes(MaxSubside, buffer, offset);      offset += 4;//45%/min yueh33mm h0=0mm
                MyBitConvert.SingleInBytes(LoadPressureValue, buffer, offset); offset += 4;//jiazaixianyaz
                MyBitConvert.SingleInBytes(UnloadPressureValue, buffer, offset);offset += 4;//jiazaixianyaz
                MyBitConvert.SingleInBytes(UpLift, buffer, offset);             offset += 4;//jiazaixianyaz
                MyBitConvert.Int32InBytes(Amend, buffer, offset);            offset += 4;//recommend 400
                MyBitConvert.SingleInBytes(PressureSensorPara, buffer, offset);   offset += 4;
                // Convert.ToByte throws OverflowException when WeiShu is outside 0 to 255. The
                // catch below reports that exception, and the method returns false.
                buffer[offset] = Convert.ToByte(WeiShu);offset++;   //小数位数
                MyBitConvert.SingleInBytes(InitLoad, buffer, offset);               offset += 4;
                // true is written as 1 and false as 0, the bytes ReadFile's ToBoolean maps back.
                buffer[offset] = Convert.ToByte(CustomSetJia);offset++; //加载自定义
                buffer[offset] = Convert.ToByte(CustomSetXie);offset++; //卸载自定义                
                for (int i = 0; i < 10; i++)
                {
                    MyBitConvert.SingleInBytes(fLoad[i].MaxLoad, buffer, offset); offset += 4;//4000kN
                    MyBitConvert.SingleInBytes(fLoad[i].FirstLoad, buffer, offset); offset += 4;//800kN
                    MyBitConvert.SingleInBytes(fLoad[i].AllowDrop, buffer, offset); offset += 4;//400kN
                    MyBitConvert.Int32InBytes(fLoad[i].LoadGrade, buffer, offset); offset += 4;
                    MyBitConvert.Int32InBytes(fLoad[i].UnloadGrade, buffer, offset); offset += 4;
                    for (int j = 0; j < 50; j++)
                    {
                        MyBitConvert.SingleInBytes(fLoad[i].Jia[j], buffer, offset); offset += 4;
                    }
                    for (int k = 0; k < 25; k++)
                    {
                        MyBitConvert.SingleInBytes(fLoad[i].Xie[k], buffer, offset); offset += 4;
                    }
                }                
                MyBitConvert.Int32InBytes(ConversionType, buffer, offset); offset += 4;
            }
            catch (Exception ex)
            {
                // The failure is reported to the user with the exception text appended. Bytes
                // already written stay in the buffer, and offset stays advanced.
                EvMessageBox message = new EvMessageBox("试验数据设置错误！" + ex.Message, 0);
                message.ShowDialog();
                bWrite = false;
            }
            return bWrite;
        }

        private void OnPropertyChanged(string propertyName)
        {
            // The delegate is read once into a local, so the null check and the invocation use the
            // same value even if a handler is removed in between.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
