/*
 * Holds the settings that turn sensor readings into load or pressure values: AD limits, jack and
 * sensor figures, the FA/FB pair, ten-point Pa/Stress tables, per-channel StandardA/StandardB
 * pairs with check flags, and single- and multi-load ranges and factors. The same state moves
 * through three stores: a fixed binary record written by WriteFile and read back by ReadFile, a
 * legacy record read by ReadOld, and an INI section handled by ReadSetInfo and SaveSetInfo.
 * ReadFile and ReadOld read the owning project's fields (fileVer, test type, file header), and
 * ReadOld also writes many of them, so the project given to the constructor must be set up before
 * either is called. Scalar assignments in the read and reset methods go through properties that
 * raise PropertyChanged; element writes into the arrays and the two copy paths do not.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// Exposes every setting as a bindable property. The arrays are fixed-length buffers of 10, 8
    /// or 5 slots that the read methods fill in place, so any caller holding an array reference
    /// sees new values without receiving a new PropertyChanged.
    /// </summary>
    [Serializable]
	public class ParaSetConversion: INotifyPropertyChanged
    {
        /// <summary>
        /// Owning project. ReadFile consults its fileVer, and ReadOld both reads and rewrites
        /// several of its parameter groups, so it must not be null when those methods run.
        /// </summary>
        CProjectInfo m_proInfo;
        /// <summary>
        /// Binds the settings to a project. All other state starts from the field initializers,
        /// e.g. NADH 3000, NADL 600, FA 0.01 and eight MultiLoadRange slots of 5000.
        /// </summary>
        public ParaSetConversion(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
        }

        /// <summary>
        /// 转换计算方式
        /// 0为简化计算，1为包气泡计算，2为校准计算
        /// </summary>
        int _conversion;
        /// <summary>
        /// The setter raises PropertyChanged only when the value really changes. ReadFile and
        /// ReadOld branch on this value right after assigning it.
        /// </summary>
        public int Conversion
        {
            get { return _conversion; }
            set 
            {
                if (value != _conversion)
                {
                    _conversion = value;
                    OnPropertyChanged("Conversion");
                } 
            }
        }

        private int _nADH = 3000;    //AD转换值高
        /// <summary>
        /// Unlike Conversion, this setter notifies on every assignment, even when the value is
        /// unchanged. The same holds for NADL, Formula, SensorStress and every property from
        /// BCheckList onward.
        /// </summary>
        public int NADH
        {
            get { return _nADH; }
            set { _nADH = value; OnPropertyChanged("NADH"); }
        }
        private int _nADL = 600;     //AD转换值低
        public int NADL
        {
            get { return _nADL; }
            set { _nADL = value; OnPropertyChanged("NADL"); }
        }
        private bool _isCheckAuto = false;      //标定系数自动试验
        /// <summary>
        /// ReadFile derives this flag from Conversion and the StandardA/StandardB pairs instead of
        /// reading it from the record. ReadOld leaves it true.
        /// </summary>
        public bool IsCheckAuto
        {
            get { return _isCheckAuto; }
            set 
            {
                if (value != _isCheckAuto)
                {
                    _isCheckAuto = value;
                    OnPropertyChanged("IsCheckAuto");
                }
            }
        }
        private bool _formula = true;           //计算公式，True为1000，False为1万
        /// <summary>
        /// Stored in the binary record as a 4-byte slot only from fileVer 4 on. Older records leave
        /// the current value untouched.
        /// </summary>
        public bool Formula
        {
            get { return _formula; }
            set { _formula = value; OnPropertyChanged("Formula");}
        }

        /// <summary>
        /// 传感器参数
        /// </summary>
        #region 传感器参数
        private float _sensorStress = 70.0f;      //传感器应变值
        public float SensorStress
        {
            get { return _sensorStress; }
            set { _sensorStress = value; OnPropertyChanged("SensorStress"); }
        }

        private float _jackStress = 63.0f;      //千斤顶应变值
        /// <summary>
        /// ReadOld replaces whatever was stored here with a value computed from FA, FB, JackPress
        /// and JackNum, whenever Conversion is 0, 1 or 2.
        /// </summary>
        public float JackStress
        {
            get { return _jackStress; }
            set 
            {
                if (value != _jackStress)
                {
                    _jackStress = value;
                    OnPropertyChanged("JackStress");
                } 
            }
        }

        private float _jackPress = 6300.0f;      //千斤顶压力
        public float JackPress
        {
            get { return _jackPress; }
            set 
            {
                if (value != _jackPress)
                {
                    _jackPress = value;
                    OnPropertyChanged("JackPress");
                }
            }
        }

        private int _jackNum = 1;       //千斤顶数量
        public int JackNum
        {
            get { return _jackNum; }
            set 
            {
                if (value != _jackNum)
                {
                    _jackNum = value;
                    OnPropertyChanged("JackNum");
                }
            }
        }

        private float _fA = 0.01f;  //斜率A
        /// <summary>
        /// Multiplier in ReadOld's JackStress formula, with FB added as the offset: FA * JackPress
        /// (times JackNum for Conversion 0 and 1) + FB.
        /// </summary>
        public float FA
        {
            get { return _fA; }
            set 
            {
                if (value != _fA)
                {
                    _fA = value;
                    OnPropertyChanged("FA");
                }
            }
        }

        private float _fB;  //斜率B
        public float FB
        {
            get { return _fB; }
            set 
            {
                if (value != _fB)
                {
                    _fB = value;
                    OnPropertyChanged("FB");
                }
            }
        }

        private float[] _pa = new float[10];   //压力值
        /// <summary>
        /// The setter compares array references, so assigning the same array again raises nothing,
        /// and element writes such as Pa[i] = x never raise PropertyChanged. ReadFile, ReadOld,
        /// WriteFile and ReadSetInfo index ten slots, so a replacement array needs at least 10
        /// elements.
        /// </summary>
        public float[] Pa
        {
            get { return _pa; }
            set 
            {
                if (value != _pa)
                {
                    _pa = value;
                    OnPropertyChanged("Pa");
                }
            }
        }

        private float[] _stress = new float[10];
        /// <summary>
        /// Parallel to Pa. In every binary format both are stored as ten consecutive floats, with
        /// Pa's block first.
        /// </summary>
        public float[] Stress
        {
            get { return _stress; }
            set 
            {
                if (value != _stress)
                {
                    _stress = value;
                    OnPropertyChanged("Stress");
                }
            }
        }
        #endregion

        /// <summary>
        /// Not part of either binary record. ReadOld and ReadFile rebuild it as true for each
        /// channel whose StandardA or StandardB is non-zero, except ReadFile on fileVer &lt; 2
        /// records whose Conversion is not 2. Only the INI file stores it directly.
        /// </summary>
        private bool[] _bCheckList = new bool[8];
        public bool[] BCheckList
        {
            get{return _bCheckList;}
            set { _bCheckList = value; OnPropertyChanged("BCheckList"); }
        }

        /// <summary>
        /// Eight channels, but fileVer &lt; 2 records and legacy records store only the first five.
        /// GetConversionInit and the INI fallback put 1 here, while a fresh instance starts at 0.
        /// </summary>
        private float[] _standardA = new float[8];
        public float[] StandardA
        {
            get { return _standardA; }
            set { _standardA = value; OnPropertyChanged("StandardA"); }
        }

        private float[] _standardB = new float[8];
        public float[] StandardB
        {
            get { return _standardB; }
            set { _standardB = value; OnPropertyChanged("StandardB"); }
        }

        /// <summary>
        /// Five slots in every binary format, as with ShowValue. Neither is part of the INI section
        /// or of GetConversionInit.
        /// </summary>
        private float[] _checkValue = new float[5];
        public float[] CheckValue
        {
            get { return _checkValue; }
            set { _checkValue = value; OnPropertyChanged("CheckValue"); }
        }

        private float[] _showValue = new float[5];
        public float[] ShowValue
        {
            get { return _showValue; }
            set { _showValue = value; OnPropertyChanged("ShowValue"); }
        }

        /// <summary>
        /// Read and written only by ReadFile and WriteFile. ReadOld, the INI methods and
        /// GetConversionInit leave it and the multi-load arrays alone.
        /// </summary>
        private float _singleLoadRange = 5000;
        public float SingleLoadRange
        {
            get { return _singleLoadRange; }
            set { _singleLoadRange = value; OnPropertyChanged("SingleLoadRange"); }
        }

        private float _singleLoadFactor = 1;
        public float SingleLoadFactor
        {
            get { return _singleLoadFactor; }
            set { _singleLoadFactor = value; OnPropertyChanged("SingleLoadFactor"); }
        }

        private float[] _multiLoadRange = new float[] { 5000, 5000, 5000, 5000, 5000, 5000, 5000, 5000 };
        public float[] MultiLoadRange
        {
            get { return _multiLoadRange; }
            set { _multiLoadRange = value; OnPropertyChanged("MultiLoadRange"); }
        }

        /// <summary>
        /// The defaults give the first four channels a factor of 0.25 and the last four 0. In the
        /// binary record this block comes before MultiLoadRange, although the properties are
        /// declared the other way round.
        /// </summary>
        private float[] _multiLoadFactor = new float[] { 0.25f, 0.25f, 0.25f, 0.25f, 0, 0, 0, 0 };
        public float[] MultiLoadFactor
        {
            get { return _multiLoadFactor; }
            set { _multiLoadFactor = value; OnPropertyChanged("MultiLoadFactor"); }
        }

        /// <summary>
        /// Stored in the binary record only from fileVer 4 on, and in the INI file. The copy paths
        /// read the other instance's field directly.
        /// </summary>
        private float _jackInnerDiameter = 1;
        public float JackInnerDiameter
        {
            get { return _jackInnerDiameter; }
            set { _jackInnerDiameter = value; OnPropertyChanged("JackInnerDiameter"); }
        }

        /// <summary>
        /// These ten-slot tables live only in the INI file and in copies. Neither binary format
        /// carries them.
        /// </summary>
        private float[] _theoryPressure = new float[10];
        public float[] TheoryPressure
        {
            get { return _theoryPressure; }
            set { _theoryPressure = value; OnPropertyChanged("TheoryPressure"); }
        }
        private float[] _realityPressure = new float[10];
        public float[] RealityPressure
        {
            get { return _realityPressure; }
            set { _realityPressure = value; OnPropertyChanged("RealityPressure"); }
        }
        #region
        /// <summary>
        /// Creates an independent copy. Scalars are assigned and every array is copied element by
        /// element into this instance's own arrays, so later edits to either object do not show in
        /// the other. Fields are written directly, so no PropertyChanged is raised.
        /// </summary>
        public ParaSetConversion(ParaSetConversion _other)
        {
            _conversion = _other.Conversion;
            _nADH = _other.NADH;
            _nADL = _other.NADL;
            _isCheckAuto = _other.IsCheckAuto;
            _sensorStress = _other.SensorStress;
            _jackStress = _other.JackStress;
            _jackPress = _other.JackPress;
            _jackNum = _other.JackNum;
            _fA = _other.FA;
            _fB = _other.FB;
            _formula = _other._formula;
            _jackInnerDiameter = _other._jackInnerDiameter;
            // Array.Copy uses the other instance's lengths, so each of its arrays must be no
            // longer than the matching array here, or an ArgumentException is thrown.
            Array.Copy(_other.Pa, _pa, _other.Pa.Length);
            Array.Copy(_other.Stress, _stress, _other.Stress.Length);
            Array.Copy(_other.BCheckList, _bCheckList, _other.BCheckList.Length);
            Array.Copy(_other.StandardA, _standardA, _other.StandardA.Length);
            Array.Copy(_other.StandardB, _standardB, _other.StandardB.Length);
            Array.Copy(_other.CheckValue, _checkValue, _other.CheckValue.Length);
            Array.Copy(_other.ShowValue, _showValue, _other.ShowValue.Length);

            _singleLoadRange = _other.SingleLoadRange;
            _singleLoadFactor = _other.SingleLoadFactor;
            Array.Copy(_other.MultiLoadRange, _multiLoadRange, _other.MultiLoadRange.Length);
            Array.Copy(_other.MultiLoadFactor, _multiLoadFactor, _other.MultiLoadFactor.Length);
            Array.Copy(_other.TheoryPressure, _theoryPressure, _other.TheoryPressure.Length);
            Array.Copy(_other.RealityPressure, _realityPressure, _other.RealityPressure.Length);
        }
        /// <summary>
        /// Overwrites this instance in place with the same field set as the copy constructor and
        /// keeps the existing array objects, so anything holding Pa, StandardA and the rest sees
        /// the new values. Because fields are written directly, bound views receive no
        /// PropertyChanged.
        /// </summary>
        public void Copy(ParaSetConversion _other)
        {
            _conversion = _other.Conversion;
            _nADH = _other.NADH;
            _nADL = _other.NADL;
            _isCheckAuto = _other.IsCheckAuto;
            _sensorStress = _other.SensorStress;
            _jackStress = _other.JackStress;
            _jackPress = _other.JackPress;
            _jackNum = _other.JackNum;
            _fA = _other.FA;
            _fB = _other.FB;
            _formula = _other._formula;
            _jackInnerDiameter = _other._jackInnerDiameter;
            Array.Copy(_other.Pa, _pa, _other.Pa.Length);
            Array.Copy(_other.Stress, _stress, _other.Stress.Length);
            Array.Copy(_other.BCheckList, _bCheckList, _other.BCheckList.Length);
            Array.Copy(_other.StandardA, _standardA, _other.StandardA.Length);
            Array.Copy(_other.StandardB, _standardB, _other.StandardB.Length);
            Array.Copy(_other.CheckValue, _checkValue, _other.CheckValue.Length);
            Array.Copy(_other.ShowValue, _showValue, _other.ShowValue.Length);

            _singleLoadRange = _other.SingleLoadRange;
            _singleLoadFactor = _other.SingleLoadFactor;
            Array.Copy(_other.MultiLoadRange, _multiLoadRange, _other.MultiLoadRange.Length);
            Array.Copy(_other.MultiLoadFactor, _multiLoadFactor, _other.MultiLoadFactor.Length);
            Array.Copy(_other.TheoryPressure, _theoryPressure, _other.TheoryPressure.Length);
            Array.Copy(_other.RealityPressure, _realityPressure, _other.RealityPressure.Length);
        }
        #endregion
        #region 读写文件
        /// <summary>
        /// 读入数据
        /// </summary>
        /// <returns></returns>
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            // Reads one binary record starting at offset and advances offset past it. The record
            // is 312 bytes when fileVer is 2 or more, and 288 when it is below 2, because only
            // five StandardA/StandardB pairs are stored. Any exception, such as a buffer too short
            // for BitConverter, returns false; the fields already read are kept and offset stays
            // where the failing read began.
            bool bRes = true;
            try
            {
                // The layout opens with nine 4-byte values followed by Pa and Stress. Each value
                // is assigned through its property, so change notifications follow as it is read.
                Conversion = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                NADH = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                NADL = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                SensorStress = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                JackStress = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                JackPress = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                JackNum = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                FA = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                FB = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                for (int i = 0; i < 10; i++)
                {
                    Pa[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 10; i++)
                {
                    Stress[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                // Conversion 0 or 1 turns automatic checking on here. For fileVer 2 and later the
                // per-channel loop below sets IsCheckAuto again and overrides this.
                if (Conversion == 0 || Conversion == 1)
                {
                    IsCheckAuto = true;
                }
                // Records older than fileVer 2 hold five calibration pairs. Channels 5 to 7 keep
                // whatever values they had before the call.
                if (m_proInfo.fileVer < 2)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        StandardA[i] = BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                    }
                    for (int i = 0; i < 5; i++)
                    {
                        StandardB[i] = BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                    }
                    // The check flags are rebuilt only for Conversion 2. IsCheckAuto starts true
                    // and drops to false as soon as any pair is non-zero; e.g. StandardA[2] = 1.05
                    // with the rest zero gives BCheckList[2] true and IsCheckAuto false. For other
                    // Conversion values BCheckList stays as it was.
                    if (Conversion == 2)
                    {
                        IsCheckAuto = true;
                        for (int i = 0; i < 5; i++)
                        {
                            if (StandardA[i] != 0 || StandardB[i] != 0)
                            {
                                BCheckList[i] = true;
                                IsCheckAuto = false;
                            }
                            else
                            {
                                BCheckList[i] = false;
                            }
                        }
                    }
                }
                else
                {
                    // Newer records carry all eight pairs, and the flags are rebuilt whatever
                    // Conversion holds.
                    for (int i = 0; i < 8; i++)
                    {
                        StandardA[i] = BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                    }
                    for (int i = 0; i < 8; i++)
                    {
                        StandardB[i] = BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                    }

                    IsCheckAuto = true;
                    for (int i = 0; i < 8; i++)
                    {
                        if (StandardA[i] != 0 || StandardB[i] != 0)
                        {
                            BCheckList[i] = true;
                            IsCheckAuto = false;
                        }
                        else
                        {
                            BCheckList[i] = false;
                        }
                    }
                }

                // This 20-byte block always takes the same space. fileVer 4 and later read a
                // 4-byte Formula flag (any non-zero value is true), the jack inner diameter and 12
                // reserved bytes. Older records skip the whole block and keep the current Formula
                // and JackInnerDiameter.
                if (m_proInfo.fileVer >= 4)
                {
                    Formula = BitConverter.ToInt32(buffer, offset) == 0?false:true;
                    offset += 4;

                    JackInnerDiameter = BitConverter.ToSingle(buffer, offset);
                    offset += 4;

                    offset += 12;
                }
                else
                {
                    offset += 20;
                }
                
       

                // The tail is the same for every fileVer: five CheckValue, five ShowValue, the
                // single-load range and factor, then eight factors followed by eight ranges.
                for (int i = 0; i < 5; i++)
                {
                    CheckValue[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 5; i++)
                {
                    ShowValue[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }

                SingleLoadRange = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                SingleLoadFactor = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                for (int i = 0; i < 8; i++)
                {
                    MultiLoadFactor[i] =BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 8; i++)
                {
                    MultiLoadRange[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
            }
            catch (Exception)
            {
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// 读入旧文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool ReadOld(byte[] buffer, ref int offset)
        {
            // Reads the legacy record layout, which spreads settings across this object and the
            // owning project's data, standard, init and experiment-parameter groups, and
            // normalises several of them on the way. A full read always advances offset by 420
            // bytes, since every version branch below accounts for the same 9 bytes. Any exception
            // returns false, and earlier assignments are kept.
            bool bRes = true;
            try
            {
                // The record opens with a pressure-sensor value that belongs to the project's data
                // settings, not to this object.
                m_proInfo.m_ParaSetData.PressureSensorPara = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                NADH = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                // For downloaded files only, non-positive AD limits fall back to the field
                // defaults 3000 and 600, and a SensorStress at or below 0.1 falls back to 70.
                // Values from other files are kept as read.
                if (m_proInfo.isDownloadFile && NADH <= 0)
                {
                    NADH = 3000;
                }
                NADL = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                if (m_proInfo.isDownloadFile && NADL <= 0)
                {
                    NADL = 600;
                }
                SensorStress = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                if (m_proInfo.isDownloadFile && SensorStress <= 0.1f)
                {
                    SensorStress = 70;
                }
                JackStress = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                JackPress = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                JackNum = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                FA = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                FB = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                for (int i = 0; i < 10; i++)
                {
                    Pa[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 10; i++)
                {
                    Stress[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                // Legacy records reserve ten float slots per table but use five, hence the 20-byte
                // skips after StandardA and StandardB, and likewise after CheckValue and
                // ShowValue.
                for (int i = 0; i < 5; i++)
                {
                    StandardA[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                offset += 20;
                for (int i = 0; i < 5; i++)
                {
                    StandardB[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                offset += 20;
                // The flags follow the non-zero rule for the five stored channels. Unlike in
                // ReadFile, IsCheckAuto is not tied to them.
                for (int i = 0; i < 5; i++)
                {
                    if (StandardA[i] != 0 || StandardB[i] != 0)
                    {
                        BCheckList[i] = true;
                    }
                    else
                    {
                        BCheckList[i] = false;
                    }
                }
                // Nothing is read from these 40 bytes between the calibration tables and
                // CheckValue.
                offset += 40;
                for (int i = 0; i < 5; i++)
                {
                    CheckValue[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                offset += 20;
                for (int i = 0; i < 5; i++)
                {
                    ShowValue[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                offset += 20;

                // Conversion comes late in this layout, after the tables. The JackStress
                // recalculation below depends on it.
                Conversion = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                // The standard name is a 40-byte GB2312 field. NUL padding becomes spaces and is
                // trimmed, so a blank field skips the VPPressure name matching below.
                string strStandardName = Encoding.GetEncoding("GB2312").GetString(buffer, offset, 40).Replace('\0', ' ').Trim();
                m_proInfo.m_ParaSetStandard.StandardName = strStandardName;
                offset += 40;
                //Version: 3.0, 增加规范判断
                if (strStandardName != string.Empty && m_proInfo.m_TestType == TestType.VPPressure)
                {
                    // For VPPressure tests, a stored name equal to the first literal maps to the
                    // index of the list entry named with the second literal. Any other name is
                    // matched against the trimmed entry names, and a match on the last entry
                    // renames the standard to the fixed custom label.
                    string oldExpName = "DBJ15-60-2008";
                    string newExpName = "DBJ15-60-2008收敛";
                    // On the first pass, an old-name match searches the list for the new name and
                    // then breaks, so later passes only compare by entry name. If the new name is
                    // not in the list, Standard keeps its previous value.
                    for (int i = 0; i < App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count; i++)
                    {
                        if (strStandardName == oldExpName.Trim())
                        {
                            for (int j = 0; j < App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count; j++)
                            {
                                if (App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[j].StrName == newExpName.Trim())
                                {
                                    m_proInfo.m_ParaSetStandard.Standard = j;
                                    break;
                                }
                            }
                            break;
                        }
                        else if (strStandardName == App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[i].StrName.Trim())
                        {
                            m_proInfo.m_ParaSetStandard.Standard = i;
                            if (m_proInfo.m_ParaSetStandard.Standard == App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count - 1)
                            {
                                m_proInfo.m_ParaSetStandard.StandardName = "自定义";
                            }
                            break;
                        }
                    }
                }

                // Whatever the matching did, an index past the end is clamped to the last entry,
                // and the last entry always carries the custom label; e.g. with 6 entries a
                // Standard of 9 becomes 5.
                if (m_proInfo.m_ParaSetStandard.Standard >= App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count)
                {
                    m_proInfo.m_ParaSetStandard.Standard = App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count - 1;
                    m_proInfo.m_ParaSetStandard.StandardName = "自定义";
                }
                if (m_proInfo.m_ParaSetStandard.Standard == App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count - 1)
                {
                    m_proInfo.m_ParaSetStandard.Standard = App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count - 1;
                    m_proInfo.m_ParaSetStandard.StandardName = "自定义";
                }
                // Horizontal static-load tests redo the lookup with an exact comparison against
                // untrimmed entry names and fall back to index 0 when nothing matches, overriding
                // both earlier steps.
                if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
                {
                    int n = 0;
                    for (int k = 0; k < App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan.Count(); k++)
                    {
                        if (strStandardName == App.FileProject.OldExps[m_proInfo.m_ParaSetInit.ExpType].m_GuiFan[k].StrName)
                        {
                            n = k;
                            break;
                        }
                    }
                    m_proInfo.m_ParaSetStandard.Standard = n;
                }

                // The stored flag takes one byte. After these two assignments IsCheckAuto is true.
                IsCheckAuto = BitConverter.ToBoolean(buffer, offset);
                IsCheckAuto = true;
                offset += 1;

                // JackStress is recalculated from the calibration line instead of kept from the
                // file. Conversion 0 and 1 both use FA * JackPress * JackNum + FB, and Conversion
                // 2 drops JackNum. With FA 0.01, JackPress 6300, JackNum 1 and FB 0 the result is
                // 63. Other Conversion values keep the stored JackStress, and a negative
                // JackStress, computed or stored, is set to 0.
                if (Conversion == 0)
                {
                    JackStress = FA * JackPress * JackNum + FB;
                }
                if (Conversion == 1)
                {
                    JackStress = FA * JackNum * JackPress + FB;
                }
                if (Conversion == 2)
                {
                    JackStress = FA * JackPress + FB;
                }
                if (JackStress < 0)
                {
                    JackStress = 0;
                }

                //Version: 2.5 
                offset += 3;

                // 单位
                m_proInfo.m_ParaSetInit.ExpUnit = buffer[offset];
                offset += 1;
                // Stored unit bytes above 2 count as 0. A stored 0 is replaced by a test-type
                // default: 1 for the six test types listed, otherwise 0. Stored values 1 and 2
                // shift down to 0 and 1.
                if (m_proInfo.m_ParaSetInit.ExpUnit > 2)
                {
                    m_proInfo.m_ParaSetInit.ExpUnit = 0;
                }

                if (m_proInfo.m_ParaSetInit.ExpUnit == 0)
                {
                    if (m_proInfo.m_TestType == TestType.CompositeFoundation ||
                       m_proInfo.m_TestType == TestType.ShallowPlate ||
                       m_proInfo.m_TestType == TestType.DeepPlate ||
                       m_proInfo.m_TestType == TestType.SituTestSoilLayer ||
                       m_proInfo.m_TestType == TestType.SituTestLoad ||
                       m_proInfo.m_TestType == TestType.RockLoad)
                    {
                        m_proInfo.m_ParaSetInit.ExpUnit = 1;
                    }
                    else
                    {
                        m_proInfo.m_ParaSetInit.ExpUnit = 0;
                    }
                }
                else
                {
                    m_proInfo.m_ParaSetInit.ExpUnit -= 1;
                }

                // 小数位数
                m_proInfo.m_ParaSetData.WeiShu = buffer[offset];
                offset += 1;
                // The stored decimal-places byte is kept only when ExpType is 9 or 2. Every other
                // experiment type is forced to 2 places.
                if (m_proInfo.m_ParaSetInit.ExpType != 9 && m_proInfo.m_ParaSetInit.ExpType != 2) //工程桩大承载试验、临时荷载试验 必须为2位小数
                {
                    m_proInfo.m_ParaSetData.WeiShu = 2;
                }
                // 加卸荷载方式
                m_proInfo.m_ParaSetStandard.TestMethod = buffer[offset];
                offset++;

                // Starts at Other and is refined only for horizontal static-load tests: TestMethod
                // 1 maps to MaintenanceLoad, and any other byte maps to Cycle.
                m_proInfo.m_horizontalSpecification = HorizontalSpecification.Other;
                if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
                {
                    if (m_proInfo.m_ParaSetStandard.TestMethod == 1)
                    {
                        m_proInfo.m_horizontalSpecification = HorizontalSpecification.MaintenanceLoad;
                    }
                    else
                    {
                        m_proInfo.m_horizontalSpecification = HorizontalSpecification.Cycle;
                    }
                }

                // 荷载分级
                m_proInfo.m_ParaSetStandard.LoadTimeList = new System.Collections.ObjectModel.ObservableCollection<int>(m_proInfo.m_ParaSetStandard.LoadTime.ToArray());
                // 卸荷级数
                m_proInfo.m_ParaSetStandard.UnLoadTimeList = new System.Collections.ObjectModel.ObservableCollection<int>(m_proInfo.m_ParaSetStandard.UnloadTime.ToArray());

                // The list rebuilds above consume no bytes. The cycle count is the next single
                // byte.
                m_proInfo.m_ParaSetStandard.CycleNum = buffer[offset];
                offset += 1;

                offset += 4; //备用4字节
                // 转换类型
                string[] version = m_proInfo.m_FileHeader.FileVersion.Split('.');
                if (Convert.ToInt32(version[0]) == 2)
                {
                    if (Convert.ToInt32(version[1]) >= 3)
                    {
                        // A true flag selects ConversionType 0 and false selects 1. LoadBox
                        // becomes true only when none of the eight sensors is marked used, and
                        // GetLoadArray runs after the flags are updated.
                        bool checkAutoContinue = BitConverter.ToBoolean(buffer, offset);
                        m_proInfo.m_ParaSetData.ConversionType = checkAutoContinue ? 0 : 1;
                        offset += 1;
                        // 荷载箱传感器
                        bool isNoUsedAll = true;
                        for (int i = 0; i < 8; i++)
                        {
                            m_proInfo.m_ParaSetExpPara.LoadUsed[i] = BitConverter.ToBoolean(buffer, offset);
                            offset += 1;
                            if (m_proInfo.m_ParaSetExpPara.LoadUsed[i])
                            {
                                isNoUsedAll = false;
                            }
                        }
                        m_proInfo.m_ParaSetExpPara.LoadBox = isNoUsedAll;
                        m_proInfo.m_ParaSetExpPara.GetLoadArray();
                    }
                    else
                    {
                        m_proInfo.m_ParaSetData.ConversionType = 0;
                        m_proInfo.m_ParaSetExpPara.LoadBox = true;
                        offset += 9;
                    }
                }
                else if (Convert.ToInt32(version[0]) == 4)
                {
                    // Minor 2 qualifies only with a third part of 8 or more. Minor 3 and above
                    // qualify whatever the third part is.
                    if ((Convert.ToInt32(version[1]) == 2 && Convert.ToInt32(version[2]) >= 8) || Convert.ToInt32(version[1]) >= 3)
                    {
                        bool checkAutoContinue = BitConverter.ToBoolean(buffer, offset);
                        m_proInfo.m_ParaSetData.ConversionType = checkAutoContinue ? 0 : 1;
                        offset += 1;
                        // 荷载箱传感器
                        bool isNoUsedAll = true;
                        for (int i = 0; i < 8; i++)
                        {
                            m_proInfo.m_ParaSetExpPara.LoadUsed[i] = BitConverter.ToBoolean(buffer, offset);
                            offset += 1;
                            if (m_proInfo.m_ParaSetExpPara.LoadUsed[i])
                            {
                                isNoUsedAll = false;
                            }
                        }
                        m_proInfo.m_ParaSetExpPara.LoadBox = isNoUsedAll;
                        m_proInfo.m_ParaSetExpPara.GetLoadArray();
                    }
                    else
                    {
                        m_proInfo.m_ParaSetData.ConversionType = 0;
                        m_proInfo.m_ParaSetExpPara.LoadBox = true;
                        offset += 9;
                    }
                }
                else
                {
                    m_proInfo.m_ParaSetData.ConversionType = 0;
                    m_proInfo.m_ParaSetExpPara.LoadBox = true;
                    offset += 9;
                }
                // MultiLoad is set only when conversion type 1 was read and at least one load-box
                // sensor is in use. The default branches always leave it false.
                if (m_proInfo.m_ParaSetData.ConversionType == 1 && !m_proInfo.m_ParaSetExpPara.LoadBox)
                {
                    m_proInfo.MultiLoad = true;
                }
                else
                {
                    m_proInfo.MultiLoad = false;
                }
                offset += 39;   //保留
            }
            catch (Exception)
            {
                bRes = false;
            }

            return bRes;
        }

        /// <summary>
        /// Writes the layout that ReadFile expects for fileVer 4 and later: 312 bytes from offset,
        /// with offset advanced to match, so the order of these writes must stay in step with
        /// ReadFile's newest branch. TheoryPressure, RealityPressure and BCheckList are not
        /// written. On any exception a modal message box is shown and false is returned.
        /// </summary>
        public bool WriteFile(byte[] buffer, ref int offset)
        {
            bool bRes = true;
            try
            {

                MyBitConvert.Int32InBytes(Conversion, buffer, offset);  //注意MyBitConvert与BitConvert的区别
                offset += 4;
                MyBitConvert.Int32InBytes(NADH, buffer, offset);
                offset += 4;
                MyBitConvert.Int32InBytes(NADL, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(SensorStress, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(JackStress, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(JackPress, buffer, offset);
                offset += 4;
                MyBitConvert.Int32InBytes(JackNum, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(FA, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(FB, buffer, offset);
                offset += 4;

                for (int i = 0; i < 10; i++)
                {
                    MyBitConvert.SingleInBytes(Pa[i], buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 10; i++)
                {
                    MyBitConvert.SingleInBytes(Stress[i], buffer, offset);
                    offset += 4;
                }

                // All eight calibration pairs are written, so a record from here is read back
                // correctly only as fileVer 2 or later.
                for (int i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(StandardA[i], buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(StandardB[i], buffer, offset);
                    offset += 4;
                }
                //计算公式 0多1 1少1
                MyBitConvert.SingleInBytes(Formula?1:0, buffer, offset);
                offset += 4;

                MyBitConvert.SingleInBytes(JackInnerDiameter, buffer, offset);
                offset += 4;
                
                // These 12 reserved bytes, also skipped by ReadFile, complete the 20-byte block.
                offset += 12;

                for (int i = 0; i < 5; i++)
                {
                    MyBitConvert.SingleInBytes(CheckValue[i], buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 5; i++)
                {
                    MyBitConvert.SingleInBytes(ShowValue[i], buffer, offset);
                    offset += 4;
                }

                MyBitConvert.SingleInBytes(SingleLoadRange, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(SingleLoadFactor, buffer, offset);
                offset += 4;

                for (int i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(MultiLoadFactor[i], buffer, offset);
                    offset += 4;
                }
                for (int i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(MultiLoadRange[i], buffer, offset);
                    offset += 4;
                }

            }
            catch (Exception exc)
            {
                EvMessageBox evMsg = new EvMessageBox("荷重/压力传感器参数错误！" + exc.Message, 0);
                evMsg.ShowDialog();
                bRes = false;
            }
            return bRes;
        }
        #endregion

        #region 系数设置
        /// <summary>
        /// Resets the core conversion settings to fixed defaults that match ReadSetInfo's fallbacks
        /// rather than the field initializers: NADH 3716 and NADL 456 instead of 3000 and 600, and
        /// StandardA 1 instead of 0. CheckValue, ShowValue, the load ranges and factors, Formula,
        /// JackInnerDiameter and the theory/reality tables are left as they are.
        /// </summary>
        public void GetConversionInit()
        {
            Conversion = 0;
            NADH = 3716;
            NADL = 456;
            IsCheckAuto = true;
            SensorStress = 70;
            JackStress = 63;
            JackPress = 6300;
            JackNum = 1;
            FA = (float)0.01;
            FB = 0;
            for (int i = 0; i < 10; i++)
            {
                Stress[i] = 0;
                Pa[i] = 0;
            }
            for (int i = 0; i < 8; i++)
            {
                BCheckList[i] = false;
                StandardA[i] = 1;
                StandardB[i] = 0;
            }
        }

        /// <summary>
        /// 读取系数设置信息
        /// </summary>
        /// <param name="strPath"></param>
        public void ReadSetInfo(string strPath)
        {
            // Loads the settings from the ConversionInfo section of the INI file at strPath,
            // passing a fallback string with each key. Array keys are the base name plus the
            // index, e.g. Stress0 to Stress9 and StandardA0 to StandardA7. Numbers are parsed by
            // Convert with the current culture, so the file should be read under the culture it
            // was written in; no exception is caught here.
            IniFiles inifile = new IniFiles(strPath);
            Conversion = Convert.ToInt32(inifile.IniReadvalue("ConversionInfo", "Conversion", "0"));
            NADH = Convert.ToInt32(inifile.IniReadvalue("ConversionInfo", "ADH", "3716"));
            NADL = Convert.ToInt32(inifile.IniReadvalue("ConversionInfo", "ADL", "456"));
            IsCheckAuto = Convert.ToBoolean(inifile.IniReadvalue("ConversionInfo", "IsCheckAuto", "True"));
            SensorStress = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", "SensorStress", "70"));
            JackStress = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", "JackStress", "63"));
            JackPress = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", "JackPress", "6300"));
            JackNum = Convert.ToInt32(inifile.IniReadvalue("ConversionInfo", "JackNum", "1"));
            FA = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", "FA", "0.01"));
            FB = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", "FB", "0"));
            for (int i = 0; i < 10; i++)
            {
                Stress[i] = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", string.Format("Stress{0}", i), "0"));
                Pa[i] = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", string.Format("Pa{0}", i), "0"));
            }
            for (int i = 0; i < 8; i++)
            {
                BCheckList[i] = Convert.ToBoolean(inifile.IniReadvalue("ConversionInfo", string.Format("BCheckList{0}", i), "false"));
                StandardA[i] = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", string.Format("StandardA{0}", i), "1"));
                StandardB[i] = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", string.Format("StandardB{0}", i), "0"));
            }

            // The only load path for the theory/reality tables apart from the copy paths.
            for(int i =0;i<10;i++)
            {
                TheoryPressure[i] = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", string.Format("TheoryPressure{0}", i), "0"));
                RealityPressure[i] = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", string.Format("RealityPressure{0}", i), "0"));
            }

            JackInnerDiameter = Convert.ToSingle(inifile.IniReadvalue("ConversionInfo", "JackInnerDiameter", "1"));
            Formula = Convert.ToBoolean(inifile.IniReadvalue("ConversionInfo", "Formula", "True"));
        }

        /// <summary>
        /// 保存系数信息
        /// </summary>
        /// <param name="strPath"></param>
        public void SaveSetInfo(string strPath)
        {
            // Writes the same keys ReadSetInfo reads, with values from ToString in the current
            // culture and booleans as True or False. CheckValue, ShowValue and the load ranges and
            // factors are not saved here.
            IniFiles inifile = new IniFiles(strPath);
            inifile.IniWritevalue("ConversionInfo", "Conversion", Conversion.ToString());
            inifile.IniWritevalue("ConversionInfo", "ADH", NADH.ToString());
            inifile.IniWritevalue("ConversionInfo", "ADL", NADL.ToString());
            inifile.IniWritevalue("ConversionInfo", "IsCheckAuto", IsCheckAuto.ToString());
            inifile.IniWritevalue("ConversionInfo", "SensorStress", SensorStress.ToString());
            inifile.IniWritevalue("ConversionInfo", "JackStress", JackStress.ToString());
            inifile.IniWritevalue("ConversionInfo", "JackPress", JackPress.ToString());
            inifile.IniWritevalue("ConversionInfo", "JackNum", JackNum.ToString());
            inifile.IniWritevalue("ConversionInfo", "FA", FA.ToString());
            inifile.IniWritevalue("ConversionInfo", "FB", FB.ToString());
            for (int i = 0; i < 10; i++)
            {
                inifile.IniWritevalue("ConversionInfo", string.Format("Stress{0}", i), Stress[i].ToString());
                inifile.IniWritevalue("ConversionInfo", string.Format("Pa{0}", i), Pa[i].ToString());
            }
            for (int i = 0; i < 8; i++)
            {
                inifile.IniWritevalue("ConversionInfo", string.Format("BCheckList{0}", i), BCheckList[i].ToString());
                inifile.IniWritevalue("ConversionInfo", string.Format("StandardA{0}", i), StandardA[i].ToString());
                inifile.IniWritevalue("ConversionInfo", string.Format("StandardB{0}", i), StandardB[i].ToString());
            }

            for (int i = 0; i < 10; i++)
            {
                inifile.IniWritevalue("ConversionInfo", string.Format("TheoryPressure{0}", i), TheoryPressure[i].ToString());
                inifile.IniWritevalue("ConversionInfo", string.Format("RealityPressure{0}", i), RealityPressure[i].ToString());
            }

            inifile.IniWritevalue("ConversionInfo", "JackInnerDiameter", JackInnerDiameter.ToString());
            inifile.IniWritevalue("ConversionInfo", "Formula", Formula.ToString());
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the handler to a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot cause a null invocation.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
