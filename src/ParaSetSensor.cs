/*
 * Holds per-channel settings for 16 displacement sensors plus a few shared values, and moves them
 * between memory, a binary project buffer and an INI file. ReadFile reads the current binary
 * layout and ReadOld an older one. WriteFile writes the current layout with 10-byte IDs, and all
 * three advance an offset the caller passes by reference. The test type in the shared CProjectInfo
 * decides how each channel's type number maps to a DataDirection, in SetDirection and ReadOld;
 * GetSensorTypeList offers the type numbers that mapping understands. ReadSetInfo and SaveSetInfo
 * keep used flags, types, directions, Distance, LoadMaxPile and UnLoadEndPile in an INI section;
 * Copy, the copy constructor and compareEqual work on nearly the same subset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace TELVILIA
{
    /// <summary>
    /// 位移传感器设置参数类
    /// </summary>
    [Serializable]
    public class ParaSetSensor : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared project info. ReadFile, ReadOld, SetDirection and GetSensorTypeInit read its file
        /// version, test type or init settings through it. Only the CProjectInfo constructor
        /// assigns it.
        /// </summary>
        private CProjectInfo m_proInfo;//声明变量      
        /// <summary>
        /// Each per-channel array has one slot per channel, indexed 0 to 15, and every loop in this
        /// class runs exactly 16 times over them.
        /// </summary>
        private bool[] _sensorUsed = new bool[16];
        private int[] _sensorDirection = new int[16];
        /// <summary>
        /// Plain public field with no change notification. It is copied by the copy constructor and
        /// Copy, but takes no part in compareEqual, the binary layouts or the INI keys.
        /// </summary>
        public bool[] SensorState = new bool[16];
        private float[] _valueRevision = new float[16];//数值修正
        private float _sensorMax = 50;// 50mm
        private bool[] _panWen = new bool[16];        //传感器盘温选择
        private int[] _sensorType = new int[16];
        private float _distance = 500f;//d
        private string[] _sensorID = new string[16];
        private float _loadMaxPile = 30f;
        private float _unLoadEndPile = 15f;
        /// <summary>
        /// Direction class of each channel, derived from its used flag and type number by
        /// SetDirection or ReadOld; a channel that is not used ends up Other.
        /// </summary>
        private DataDirection[] _sensorCustom = new DataDirection[16];
        /// <summary>
        /// 传感器构造函数
        /// </summary>
        /// <param name="proInfo"></param>
        public ParaSetSensor(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
        }
        /// <summary>
        /// 是否使用传感器
        /// </summary>
        public bool[] SensorUsed
        {
            get => _sensorUsed;
            set
            {
                // Replacing the whole array raises PropertyChanged. Writing a single element
                // through the getter, as the readers below do, raises nothing.
                _sensorUsed = value;
                OnPropertyChanged("SensorUsed");
            }
        }
        /// <summary>
        /// 传感器方向
        /// </summary>
        public int[] SensorDirection
        {
            get => _sensorDirection;
            set
            {
                _sensorDirection = value;
                OnPropertyChanged("SensorDirection");
            }
        }
        /// <summary>
        /// 修正数值
        /// </summary>
        public float[] ValueRevision
        {
            get => _valueRevision;
            set
            {
                _valueRevision = value;
                OnPropertyChanged("ValueRevision");
            }
        }
        /// <summary>
        /// 传感器参数
        /// </summary>
        public float SensorMax
        {
            get => _sensorMax;
            set
            {
                _sensorMax = value;
                OnPropertyChanged("SensorMax");
            }
        }
        /// <summary>
        /// 盘温
        /// </summary>
        public bool[] PanWen
        {
            get => _panWen;
            set
            {
                _panWen = value;
                OnPropertyChanged("PanWen");
            }
        }
        /// <summary>
        /// 传感器类型
        /// </summary>
        public int[] SensorType
        {
            get => _sensorType;
            set
            {
                _sensorType = value;
                OnPropertyChanged("SensorType");
            }
        }
        /// <summary>
        /// 距离
        /// </summary>
        public float Distance
        {
            get => _distance;
            set
            {
                _distance = value;
                OnPropertyChanged("Distance");
            }
        }
        /// <summary>
        /// 传感器编号
        /// </summary>
        public string[] SensorID
        {
            get => _sensorID;
            set
            {
                _sensorID = value;
                OnPropertyChanged("SensorID");
            }
        }
        public float LoadMaxPile
        {
            get => _loadMaxPile;
            set
            {
                _loadMaxPile = value;
                OnPropertyChanged("LoadMaxPile");
            }
        }
        public float UnLoadEndPile
        {
            get => _unLoadEndPile;
            set
            {
                _unLoadEndPile = value;
                OnPropertyChanged("UnLoadEndPile");
            }
        }
        /// <summary>
        /// 传感器方向
        /// </summary>
        public DataDirection[] SensorCustom
        {
            get => _sensorCustom;
            set
            {
                _sensorCustom = value;
                OnPropertyChanged("SensorCustom");
            }
        }

        /// <summary>
        /// Builds a partial copy: used flags, types, directions, states, Distance, LoadMaxPile and
        /// UnLoadEndPile. Revisions, SensorMax, PanWen, IDs and SensorDirection keep their field
        /// defaults, and m_proInfo is not assigned here.
        /// </summary>
        public ParaSetSensor(ParaSetSensor _other)
        {
            // Copies element by element into this object's own arrays, so later edits to the
            // source's arrays do not show here. A source array longer than 16 makes Array.Copy
            // throw.
            Array.Copy(_other.SensorUsed, _sensorUsed, _other.SensorUsed.Length);
            Array.Copy(_other.SensorType, _sensorType, _other.SensorType.Length);
            Array.Copy(_other.SensorCustom, _sensorCustom, _other.SensorCustom.Length);
            Array.Copy(_other.SensorState, SensorState, _other.SensorState.Length);
            _distance = _other.Distance;
            _loadMaxPile = _other.LoadMaxPile;
            _unLoadEndPile = _other.UnLoadEndPile;
        }

        /// <summary>
        /// Overwrites the same subset as the copy constructor on an existing object, keeping its
        /// own m_proInfo and the fields outside that subset.
        /// </summary>
        public void Copy(ParaSetSensor _other)
        {
            Array.Copy(_other.SensorUsed, _sensorUsed, _other.SensorUsed.Length);
            Array.Copy(_other.SensorType, _sensorType, _other.SensorType.Length);
            Array.Copy(_other.SensorCustom, _sensorCustom, _other.SensorCustom.Length);
            Array.Copy(_other.SensorState, SensorState, _other.SensorState.Length);
            _distance = _other.Distance;
            _loadMaxPile = _other.LoadMaxPile;
            _unLoadEndPile = _other.UnLoadEndPile;
        }
        public bool compareEqual(ParaSetSensor other)
        {
            // Collects one result per checked field. The answer is true only when every one of the
            // six checks holds; SensorState and the fields Copy skips are not compared.
            List<bool> fd = new List<bool>();
            fd.Add(_sensorUsed.SequenceEqual(other.SensorUsed));
            fd.Add(_sensorType.SequenceEqual(other.SensorType));
            fd.Add(_sensorCustom.SequenceEqual(other.SensorCustom));
            // Floats are compared exactly, so 500f and 500.0001f count as different.
            fd.Add(_distance == other.Distance);
            fd.Add(_loadMaxPile == other.LoadMaxPile);
            fd.Add(_unLoadEndPile == other.UnLoadEndPile);
            if (fd.Count > 0)
            {
                if (fd.Where(v => !v).ToList().Count > 0)
                {
                    return false;
                }
            }
            return true;
        }
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            // Reads the current layout in this order: 16 direction bytes, 16 used bytes, 16
            // four-byte revisions, a four-byte SensorMax, two PanWen bit bytes, 16 type bytes, a
            // four-byte Distance, then 16 IDs. That makes 122 bytes before the IDs, then 80 ID
            // bytes for file version 0 or 160 from version 1.
            bool bRet = true;
            try
            {
                for (int i = 0; i < 16; i++)
                {
                    SensorDirection[i] = buffer[offset];
                    offset += 1;
                }
                for (int i = 0; i < 16; i++)
                {
                    // BitConverter.ToBoolean treats any nonzero byte as true.
                    SensorUsed[i] = BitConverter.ToBoolean(buffer, offset);
                    offset += 1;
                }
                for (int i = 0; i < 16; i++)
                {
                    ValueRevision[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                SensorMax = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                // Bit i of this byte is channel i's PanWen flag; for example, 0x05 sets channels 0
                // and 2 and clears the other six.
                byte aa = buffer[offset];
                offset += 1;
                for (int i = 0; i < 8; i++)
                {
                    if ((aa & (1 << i)) > 0)
                    {
                        PanWen[i] = true;
                    }
                    else
                    {
                        PanWen[i] = false;
                    }
                }
                // The second bit byte covers channels 8 to 15 in the same bit order.
                aa = buffer[offset];
                offset += 1;
                for (int i = 0; i < 8; i++)
                {
                    if ((aa & (1 << i)) > 0)
                    {
                        PanWen[i + 8] = true;
                    }
                    else
                    {
                        PanWen[i + 8] = false;
                    }
                }
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = buffer[offset];
                    offset += 1;
                }
                Distance = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                // Files with version below 1 store 5-byte IDs; later files use 10 bytes, matching
                // what WriteFile emits.
                if (m_proInfo.fileVer < 1)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        // NUL padding becomes spaces and is trimmed, so a slot holding "A1"
                        // followed by three NUL bytes reads back as "A1".
                        SensorID[i] = Encoding.GetEncoding("gb2312").GetString(buffer, offset, 5).Replace('\0', ' ').Trim();
                        offset += 5;
                    }
                }
                else
                {
                    for (int i = 0; i < 16; i++)
                    {
                        SensorID[i] = Encoding.GetEncoding("gb2312").GetString(buffer, offset, 10).Replace('\0', ' ').Trim();
                        offset += 10;
                    }

                }
                // SensorCustom is not stored in this layout, so it is rebuilt from the used flags
                // and types just read.
                SetDirection();
            }
            catch (Exception ex)
            {
                // Any exception, such as a buffer too short for the layout, returns false. The
                // offset then stays wherever reading stopped and the fields read so far stay
                // changed.
                bRet = false;
            }
            return bRet;
        }
        public bool ReadOld(byte[] buffer, ref int offset)
        {
            // Reads the older layout: 16 used bytes, 16 direction bytes, 16 per-channel flag
            // bytes, 16 revisions, SensorMax, two skipped bytes, 16 type bytes, Distance and 78
            // trailing bytes, 216 bytes in all. PanWen and SensorID are left untouched.
            bool bRet = true;
            bool[] up = new bool[16];
            try
            {
                for (int i = 0; i < 16; i++)
                {
                    SensorUsed[i] = BitConverter.ToBoolean(buffer, offset);
                    offset += 1;
                }
                for (int i = 0; i < 16; i++)
                {
                    SensorDirection[i] = buffer[offset];
                    offset += 1;
                }
                up = new bool[16];
                // Every channel's flag byte is consumed so the offset stays aligned, but it is
                // only read for used channels.
                for (int i = 0; i < 16; i++)
                {
                    if (SensorUsed[i])
                    {
                        up[i] = BitConverter.ToBoolean(buffer, offset);
                    }
                    else
                    {
                        up[i] = false;
                    }
                    offset += 1;
                }
                for (int i = 0; i < 16; i++)
                {
                    ValueRevision[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                SensorMax = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                // These two bytes hold no value this reader keeps.
                offset += 2;
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = buffer[offset];
                    offset += 1;
                }
                //老版本共16个，超过2就是上下表数据，有其他数据就是沉降了，下面判断进行操作
                if (m_proInfo.m_TestType == TestType.SelfBalance)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (SensorType[i] > 2)
                        {
                            SensorType[i] = 1;
                        }

                        if (SensorUsed[i] && SensorType[i] == 0)
                        {
                            SensorCustom[i] = DataDirection.Up;
                        }
                        else if (SensorUsed[i] && SensorType[i] == 1)
                        {
                            SensorCustom[i] = DataDirection.Down;
                        }
                        else if (SensorUsed[i] && SensorType[i] == 2)
                        {
                            SensorCustom[i] = DataDirection.Top;
                        }
                        else
                        {
                            SensorCustom[i] = DataDirection.Other;
                        }
                    }
                }
                else if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
                {
                    // For horizontal static load, the stored direction byte decides the class: 1
                    // gives Up with type 0, and 0 gives Down with type 1. Any other value, or an
                    // unused channel, gives Other with the clamped type kept.
                    for (int i = 0; i < 16; i++)
                    {
                        if (SensorType[i] > 2)
                        {
                            SensorType[i] = 1;
                        }
                        if (SensorUsed[i] && SensorDirection[i] == 1)
                        {
                            SensorCustom[i] = DataDirection.Up;
                            SensorType[i] = 0;
                        }
                        else if (SensorUsed[i] && SensorDirection[i] == 0)
                        {
                            SensorCustom[i] = DataDirection.Down;
                            SensorType[i] = 1;
                        }
                        else
                        {
                            SensorCustom[i] = DataDirection.Other;
                        }
                    }
                }
                else
                {
                    // For all other test types, an out-of-range type is clamped to 1 for uplift
                    // tests and to 0 for the rest. The used-channel branch below then overrides
                    // it.
                    for (int i = 0; i < 16; i++)
                    {
                        if (m_proInfo.m_TestType == TestType.SinglePileUplift || m_proInfo.m_TestType == TestType.stockUplift)
                        {
                            if (SensorType[i] > 2)
                            {
                                SensorType[i] = 1;
                            }
                        }
                       
                        else
                        {
                            if (SensorType[i] > 2)
                            {
                                SensorType[i] = 0;
                            }
                        }

                        // Used channels become Up for uplift tests and Down otherwise. Their type
                        // is 1 for the plate, composite-foundation and rock tests and 0 for every
                        // other test, the same split GetSensorTypeInit and SetDirection use.
                        if (SensorUsed[i])
                        {
                            if (m_proInfo.m_TestType == TestType.SinglePileUplift || m_proInfo.m_TestType == TestType.stockUplift)
                            {
                                SensorCustom[i] = DataDirection.Up;
                            }
                            else
                            {
                                SensorCustom[i] = DataDirection.Down;
                            }
                            SensorType[i] = 0;
                            if (m_proInfo.m_TestType == TestType.CompositeFoundation || m_proInfo.m_TestType == TestType.ShallowPlate || m_proInfo.m_TestType == TestType.DeepPlate|| m_proInfo.m_TestType == TestType.RockLoad)
                            {
                                SensorType[i] = 1;
                            }
                            else
                            {
                                SensorType[i] = 0;

                            }

                        }
                        else
                        {
                            SensorCustom[i] = DataDirection.Other;
                        }
                    }
                }

                // The mapping above only touches fields already read, so Distance still sits at
                // the current offset. The 78 bytes after it are skipped to reach the end of the
                // block.
                Distance = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                offset += 78;
            }
            catch (Exception ex)
            {
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 保存传感器数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns>true保存成功，false保存失败</returns>
        public bool WriteFile(byte[] buffer, ref int offset)
        {
            // Writes the same layout ReadFile reads for version 1 and later, 282 bytes from the
            // starting offset. The buffer must already hold that much room past the offset.
            bool bRet = true;

            try
            {
                // The type numbers are written into the direction slot, and this also overwrites
                // SensorDirection in memory. ReadFile therefore reads back type values as
                // directions, and SetDirection ignores that array anyway.
                SensorType.CopyTo(SensorDirection, 0);
                for (int i = 0; i < 16; i++)
                {
                    // Convert.ToByte throws for values outside 0 to 255, which ends the write
                    // through the catch below.
                    buffer[offset] = Convert.ToByte(SensorDirection[i]);
                    offset += 1;
                }
                for (int i = 0; i < 16; i++)
                {
                    MyBitConvert.BooleanInBytes(SensorUsed[i], buffer, offset);
                    offset += 1;
                }
                for (int i = 0; i < 16; i++)
                {
                    MyBitConvert.SingleInBytes(ValueRevision[i], buffer, offset);
                    offset += 4;
                }
                MyBitConvert.SingleInBytes(SensorMax, buffer, offset);
                offset += 4;
                // Packs channels 0 to 7 into one byte, with bit i set when PanWen[i] is true; for
                // example, channels 0 and 2 give 0x05. The clearing branch leaves an already-zero
                // bit at zero.
                byte bWen = 0;
                for (int i = 0; i < 8; i++)
                {
                    int n = 1 << i;
                    bWen = System.Convert.ToBoolean(PanWen[i]) ? (byte)(bWen | n) : (byte)(bWen & ~n);
                }
                buffer[offset] = Convert.ToByte(bWen);
                offset += 1;
                bWen = 0;
                for (int i = 0; i < 8; i++)
                {
                    int n = 1 << i;
                    bWen = System.Convert.ToBoolean(PanWen[i + 8]) ? (byte)(bWen | n) : (byte)(bWen & ~n);
                }
                buffer[offset] = Convert.ToByte(bWen);
                offset += 1;
                for (int i = 0; i < 16; i++)
                {
                    buffer[offset] = Convert.ToByte(SensorType[i]);
                    offset += 1;
                }
                MyBitConvert.SingleInBytes(Distance, buffer, offset);
                offset += 4;
                // A null ID encodes no bytes, so its slot keeps whatever the buffer already held
                // there.
                for (int i = 0; i < 16; i++)
                {
                    // Only the encoded bytes of the ID are written into its 10-byte slot, and the
                    // offset always advances by 10. An ID that encodes to more than 10 bytes
                    // is shortened by whole characters until it fits the slot.
                    if (SensorID[i] != null)
                        MyBitConvert.GB2312InBytes(SensorID[i], buffer, offset, 10);
                    else
                        Encoding.GetEncoding("GB2312").GetBytes("", 0, 0, buffer, offset);
                    offset += 10;
                }
            }
            catch (Exception ex)
            {
                // A failure shows a modal message box and returns false, leaving the offset
                // wherever writing stopped.
                EvMessageBox emg = new EvMessageBox("位移传感器参数！" + ex.Message, 0);
                emg.ShowDialog();
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 读取传感器参数
        /// </summary>
        /// <param name="strPath"></param>
        public void ReadSetInfo(string strPath)
        {
            // Reads section SensorInfo, keys SensorUsed0 to SensorUsed15, SensorType0 to
            // SensorType15 and SensorCustom0 to SensorCustom15, plus three shared values. Parse
            // failures are not caught here and propagate to the caller.
            IniFiles iniFile = new IniFiles(strPath);

            for (int i = 0; i < 16; i++)
            {
                // The default string passed for channels 0 to 3 is true, and false for the rest.
                if (i < 4)
                {
                    SensorUsed[i] = Convert.ToBoolean(iniFile.IniReadvalue("SensorInfo", string.Format("SensorUsed{0}", i), Convert.ToString(true)));
                }
                else
                {
                    SensorUsed[i] = Convert.ToBoolean(iniFile.IniReadvalue("SensorInfo", string.Format("SensorUsed{0}", i), Convert.ToString(false)));
                }
                SensorType[i] = Convert.ToInt32(iniFile.IniReadvalue("SensorInfo", string.Format("SensorType{0}", i), Convert.ToString(0)));

                string c = iniFile.IniReadvalue("SensorInfo", string.Format("SensorCustom{0}", i), "Down");
                // Enum.Parse needs an exact DataDirection name, such as the ones SaveSetInfo
                // writes. Any other text throws ArgumentException.
                SensorCustom[i] = (DataDirection)Enum.Parse(typeof(DataDirection), c);
            }

            // Convert.ToSingle parses with the current culture, which matches the
            // culture-dependent ToString used by SaveSetInfo on the same machine. The defaults
            // passed mirror the field initializers.
            Distance = Convert.ToSingle(iniFile.IniReadvalue("SensorInfo", "Distance", Convert.ToString(500)));
            LoadMaxPile = Convert.ToSingle(iniFile.IniReadvalue("SensorInfo", "LoadMaxPile", Convert.ToString(30)));
            UnLoadEndPile = Convert.ToSingle(iniFile.IniReadvalue("SensorInfo", "UnLoadEndPile", Convert.ToString(15)));
        }
        public void SaveSetInfo(string strPath)
        {
            // Writes exactly the keys ReadSetInfo reads. Bool and enum ToString output is what
            // Convert.ToBoolean and Enum.Parse accept, so a save followed by a read restores these
            // fields.
            IniFiles iniFile = new IniFiles(strPath);

            for (int i = 0; i < 16; i++)
            {
                iniFile.IniWritevalue("SensorInfo", string.Format("SensorUsed{0}", i), SensorUsed[i].ToString());
                iniFile.IniWritevalue("SensorInfo", string.Format("SensorType{0}", i), SensorType[i].ToString());
                iniFile.IniWritevalue("SensorInfo", string.Format("SensorCustom{0}", i), SensorCustom[i].ToString());
            }

            iniFile.IniWritevalue("SensorInfo", "Distance", Distance.ToString());
            iniFile.IniWritevalue("SensorInfo", "LoadMaxPile", LoadMaxPile.ToString());
            iniFile.IniWritevalue("SensorInfo", "UnLoadEndPile", UnLoadEndPile.ToString());
        }
       public List<SensorModel> GetSensorTypeList(TestType expType)
        {
            // Lists the type numbers a channel may take for the given test. These numbers must
            // match the ones SetDirection maps, for example 2 meaning Top only under self-balance.
            List<SensorModel> sensorModels = new List<SensorModel>();
            if (expType == TestType.SelfBalance)
            {
                sensorModels.Add(new SensorModel() { SenserIndex = 0, SenserName = "向上" });
                sensorModels.Add(new SensorModel() { SenserIndex = 1, SenserName = "向下" });
                sensorModels.Add(new SensorModel() { SenserIndex = 2, SenserName = "桩顶" });
            }
            else if(expType ==TestType.HorizontalStaticLoad)
            {
                sensorModels.Add(new SensorModel() { SenserIndex = 0, SenserName = "上表" });
                sensorModels.Add(new SensorModel() { SenserIndex = 1, SenserName = "下表" });
            }
            else if (expType == TestType.CompositeFoundation || expType == TestType.ShallowPlate || expType == TestType.DeepPlate || expType == TestType.RockLoad)
            {
                sensorModels.Add(new SensorModel() { SenserIndex = 1, SenserName = "沉降" });
            }
            else
            {
                sensorModels.Add(new SensorModel() { SenserIndex = 0, SenserName = "基桩"});
                sensorModels.Add(new SensorModel() { SenserIndex = 1, SenserName = "锚桩"});
            }
            return sensorModels;
        }
        public void GetSensorTypeInit(int expTypeIndex)
        {
            // The test type comes from the index through the init settings, not from
            // m_proInfo.m_TestType. SensorCustom is left as is, so SetDirection must run
            // afterwards for the directions to follow the new types.
            TestType expType = m_proInfo.m_ParaSetInit.GetTestType(expTypeIndex);
            if (expType == TestType.SelfBalance)
            {
                // Self-balance and the final group reset all 16 types to 0; horizontal static load
                // and the plate group reset them to 1.
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = 0;
                }
            }
            else if (expType == TestType.HorizontalStaticLoad)
            {
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = 1;
                }
            }
            else if (expType == TestType.CompositeFoundation|| expType == TestType.ShallowPlate || expType == TestType.DeepPlate || expType == TestType.RockLoad)
            {
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = 1;
                }
            }
            else
            {
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = 0;
                }
            }
        }
        /// <summary>
        /// 设置传感器的类型
        /// </summary>
        public void SetDirection()
        {
            // Rebuilds SensorCustom from the used flags and types for the project's current test
            // type. An unused channel becomes Other in every branch, and so does a used channel
            // whose type the branch does not map, such as type 2 under horizontal static load.
            if (m_proInfo.m_TestType == TestType.SelfBalance)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (SensorUsed[i] && SensorType[i] == 0)
                    {
                        SensorCustom[i] = DataDirection.Up;
                    }
                    else if (SensorUsed[i] && SensorType[i] == 1)
                    {
                        SensorCustom[i] = DataDirection.Down;
                    }
                    else if (SensorUsed[i] && SensorType[i] == 2)
                    {
                        SensorCustom[i] = DataDirection.Top;
                    }
                    else
                    {
                        SensorCustom[i] = DataDirection.Other;
                    }
                }
            }
            else if (m_proInfo.m_TestType == TestType.HorizontalStaticLoad)
            {
                for (int i = 0; i < 16; i++)
                {
                    if (SensorUsed[i] && SensorType[i] == 0)
                    {
                        SensorCustom[i] = DataDirection.Up;
                    }
                    else if (SensorUsed[i] && SensorType[i] == 1)
                    {
                        SensorCustom[i] = DataDirection.Down;
                    }
                    else
                    {
                        SensorCustom[i] = DataDirection.Other;
                    }
                }
            }
            
            else if (m_proInfo.m_TestType == TestType.CompositeFoundation||m_proInfo.m_TestType == TestType.ShallowPlate|| m_proInfo.m_TestType == TestType.DeepPlate|| m_proInfo.m_TestType == TestType.RockLoad)
            {
                // These tests know only one class, so every type is forced to 1 and each used
                // channel becomes Down.
                for (int i = 0; i < 16; i++)
                {
                    SensorType[i] = 1;
                    if (SensorUsed[i])
                    {
                        SensorCustom[i] = DataDirection.Down;
                    }
                    else
                    {
                        SensorCustom[i] = DataDirection.Other;
                    }
                }
            }
            else
            {
                // Uplift tests force every type to 0 and make used channels Up. Remaining tests
                // keep their types and make used channels Down.
                if (m_proInfo.m_TestType == TestType.SinglePileUplift || m_proInfo.m_TestType == TestType.stockUplift)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        SensorType[i] = 0;
                        if (SensorUsed[i])
                        {
                            SensorCustom[i] = DataDirection.Up;
                        }
                        else
                        {
                            SensorCustom[i] = DataDirection.Other;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < 16; i++)
                    {
                        if (SensorUsed[i])
                        {
                            SensorCustom[i] = DataDirection.Down;
                        }
                        else
                        {
                            SensorCustom[i] = DataDirection.Other;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 判断传感器的通道的类型数量
        /// </summary>
        /// <param name="up"></param>
        /// <param name="down"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public bool ChanType(out int down, out int up, out int top)
        {
            // Counts channels per class, with Other not counted. At most 4 Top channels are
            // allowed, and Top needs at least one Up or Down channel. For example, top 2 with up 0
            // and down 0 shows a message box and returns false, while top 0 passes whatever the
            // other counts are.
            down = 0; up = 0; top = 0;
            for (int i = 0; i < 16; i++)
            {
                if (SensorCustom[i] == DataDirection.Up)
                {
                    up++;
                }
                else if (SensorCustom[i] == DataDirection.Down)
                {
                    down++;
                }
                else if (SensorCustom[i] == DataDirection.Top)
                {
                    top++;
                }
            }
            //桩顶数量应不大于4个，向上位移和向下位移应存在
            if (top >= 1 && top <= 4)
            {
                if (up != 0 || down != 0)
                {
                    return true;
                }
                else
                {
                    EvMessageBox emg = new EvMessageBox("必须有一个向上位移或向下位移通道！", 0);
                    emg.ShowDialog();
                    return false;
                }
            }
            else if (top > 4)
            {
                EvMessageBox emg = new EvMessageBox("桩顶通道数量不能超过4个！", 0);
                emg.ShowDialog();
                return false;
            }
            else
            {
                return true;
            }
        }
        private void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means an unsubscribe between the null check and the
            // call cannot lead to invoking null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
