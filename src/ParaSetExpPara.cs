/*
 * Holds the test parameters as properties that raise PropertyChanged when assigned, and moves them
 * through three stores. ReadSetInfo and SaveSetInfo keep LoadBox and LoadUsed in an INI file,
 * ReadFile and WriteFile mirror one fixed 137-byte binary layout while advancing a caller-owned
 * offset, and ReadOld handles the older layouts. Reading a binary block also updates the
 * CProjectInfo passed to the constructor: it sets MultiLoad and rebuilds CheckLoadArray from
 * LoadUsed. The copy constructor and Copy copy array contents into this object's own arrays, so
 * after a copy the two objects hold separate arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 试验相关参数
    /// </summary>
    [Serializable]
    public class ParaSetExpPara : INotifyPropertyChanged
    {
        //##### Private property variables #####//
        private bool _loadBox = true;

        public bool LoadBox
        {
            get { return _loadBox; }
            set { _loadBox = value; OnPropertyChanged("LoadBox"); }
        }

        private bool[] _loadUsed = new bool[8];

        /// <summary>
        /// Writing one element, as the read methods do with LoadUsed[i], goes through the getter
        /// and raises no PropertyChanged; only assigning a whole array does. The loops here index 0
        /// to 7, so any array assigned needs at least 8 elements.
        /// </summary>
        public bool[] LoadUsed
        {
            get { return _loadUsed; }
            set { _loadUsed = value; OnPropertyChanged("LoadUsed"); }
        }

        /// <summary>
        /// BaseStat and Basev each take 16 slots in the binary layout, read and written by fixed
        /// 16-step loops.
        /// </summary>
        private bool[] _baseStat = new bool[16];

        public bool[] BaseStat
        {
            get { return _baseStat; }
            set { _baseStat = value; OnPropertyChanged("BaseStat"); }
        }

        private float _liZeroYali;

        public float LiZeroYali
        {
            get { return _liZeroYali; }
            set { _liZeroYali = value; OnPropertyChanged("LiZeroYali"); }
        }

        private float[] _liZero = new float[8];

        public float[] LiZero
        {
            get { return _liZero; }
            set { _liZero = value; OnPropertyChanged("LiZero"); }
        }

        private float[] _basev = new float[16];

        public float[] Basev
        {
            get { return _basev; }
            set { _basev = value; OnPropertyChanged("Basev"); }
        }

        private int _auto;

        public int Auto
        {
            get { return _auto; }
            set { _auto = value; OnPropertyChanged("Auto"); }
        }

        private int _expSendType;

        public int ExpSendType
        {
            get { return _expSendType; }
            set { _expSendType = value; OnPropertyChanged("ExpSendType"); }
        }

        private int _protected;

        public int Protected
        {
            get { return _protected; }
            set { _protected = value; OnPropertyChanged("Protected"); }
        }
        private float _speedJiaZai;

        public float SpeedJiaZai
        {
            get { return _speedJiaZai; }
            set { _speedJiaZai = value; OnPropertyChanged("SpeedJiaZai"); }
        }
        private float _speedBuZai;

        public float SpeedBuZai
        {
            get { return _speedBuZai; }
            set { _speedBuZai = value; OnPropertyChanged("SpeedBuZai"); }
        }

        private int _connectType;

        public int ConnectType
        {
            get { return _connectType; }
            set { _connectType = value; OnPropertyChanged("ConnectType"); }
        }
        /// <summary>
        /// 参数界面信息
        /// </summary>
        private CProjectInfo m_proInfo;

        /// <summary>
        /// 读取参数界面信息
        /// </summary>
        public void ReadSetInfo(string strPath)
        {
            // Missing keys default to True for loads 0 to 3 and to False for 4 to 7. A stored
            // value other than True or False (in any case) makes Convert.ToBoolean throw out of
            // this method. CheckLoadArray is not rebuilt here.
            IniFiles inifile = new IniFiles(strPath);
            LoadBox = System.Convert.ToBoolean(inifile.IniReadvalue("ExpParaInfo", "LoadBox", "True"));
            for (int i = 0; i < 8; i++ )
            {
                if (i < 4)
                {
                    LoadUsed[i] = System.Convert.ToBoolean(inifile.IniReadvalue("ExpParaInfo", string.Format("LoadUsed{0}",i), "True"));
                }
                else
                {
                    LoadUsed[i] = System.Convert.ToBoolean(inifile.IniReadvalue("ExpParaInfo", string.Format("LoadUsed{0}", i), "False"));
                }
            }
        }
        public void SaveSetInfo(string strPath)
        {
            // Only LoadBox and LoadUsed are saved, as the "True"/"False" text from bool.ToString,
            // which ReadSetInfo parses back.
            IniFiles inifile = new IniFiles(strPath);
            inifile.IniWritevalue("ExpParaInfo", "LoadBox", LoadBox.ToString());
            for (int i = 0; i < 8; i++)
            {
                inifile.IniWritevalue("ExpParaInfo", string.Format("LoadUsed{0}", i), LoadUsed[i].ToString());
            }
                
        }
        /// <summary>
        /// ReadFile, ReadOld and GetLoadArray all depend on the project info kept here.
        /// </summary>
        public ParaSetExpPara(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
        }
        //拷贝构造函数
        public ParaSetExpPara(ParaSetExpPara _other)
        {
            // Fields are set directly, so no PropertyChanged fires, and m_proInfo stays null: on
            // such a copy ReadFile and ReadOld return false and GetLoadArray throws. Array.Copy
            // uses the source's length, so a source array longer than this object's makes it
            // throw.
            this._loadBox = _other.LoadBox;
            Array.Copy(_other.LoadUsed, this._loadUsed, _other.LoadUsed.Length);
            Array.Copy(_other.BaseStat, this._baseStat, _other.BaseStat.Length);
            this._liZeroYali = _other.LiZeroYali;
            Array.Copy(_other.LiZero, this._liZero, _other.LiZero.Length);
            Array.Copy(_other.Basev, this._basev, _other.Basev.Length);
            this._auto = _other.Auto;
            this._expSendType = _other.ExpSendType;
            this._protected = _other.Protected;
            this._speedJiaZai = _other.SpeedJiaZai;
            this._speedBuZai = _other.SpeedBuZai;
            this._connectType = _other.ConnectType;
        }

        public void Copy(ParaSetExpPara _other)
        {
            // Performs the same copy as the copy constructor but on an existing object, which
            // keeps its own m_proInfo; PropertyChanged subscribers get no events.
            this._loadBox = _other.LoadBox;
            Array.Copy(_other.LoadUsed, this._loadUsed, _other.LoadUsed.Length);
            Array.Copy(_other.BaseStat, this._baseStat, _other.BaseStat.Length);
            this._liZeroYali = _other.LiZeroYali;
            Array.Copy(_other.LiZero, this._liZero, _other.LiZero.Length);
            Array.Copy(_other.Basev, this._basev, _other.Basev.Length);
            this._auto = _other.Auto;
            this._expSendType = _other.ExpSendType;
            this._protected = _other.Protected;
            this._speedJiaZai = _other.SpeedJiaZai;
            this._speedBuZai = _other.SpeedBuZai;
            this._connectType = _other.ConnectType;
        }

        public bool ReadFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;
            try
            {
                // BitConverter.ToBoolean treats any nonzero byte as true.
                LoadBox = BitConverter.ToBoolean(buffer, offset);
                offset += 1;
                // With ConversionType 1 and a LoadBox byte of 0, MultiLoad becomes true; with
                // ConversionType 0 it is false whatever LoadBox holds.
                if(m_proInfo.m_ParaSetData.ConversionType==1 && !LoadBox)
                {
                    m_proInfo.MultiLoad = true;
                }
                else
                {
                    m_proInfo.MultiLoad = false;
                }
                for (int i = 0; i < 8; i++)
                {
                    LoadUsed[i] = BitConverter.ToBoolean(buffer, offset);
                    offset += 1;
                }
                // CheckLoadArray is rebuilt straight after LoadUsed is read, so it already holds
                // the new values even if a later field fails.
                GetLoadArray();

                for (int i = 0; i < 16; i++)
                {
                    BaseStat[i] = BitConverter.ToBoolean(buffer, offset);
                    offset += 1;
                }
                // BitConverter reads singles in the machine's byte order.
                LiZeroYali = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                for (int i = 0; i < 8; i++)
                {
                    LiZero[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }

                for (int i = 0; i < 16; i++)
                {
                    Basev[i] = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                // These modes take one byte each, so they read back as 0 to 255.
                Auto = buffer[offset];
                offset += 1;
                ExpSendType = buffer[offset];
                offset += 1;
                Protected = buffer[offset];
                offset += 1;
                SpeedJiaZai = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                SpeedBuZai = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                ConnectType = buffer[offset];
                offset += 1;
            }
            catch (Exception ex)
            {
                // Offset is not rewound: it and every field read before the failure keep their new
                // values.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Older formats have two layouts. OldIXREMEX stores no settings block here: it fixes the
        /// defaults and then reads a flag byte. Other old formats store ExpSendType, Basev,
        /// Protected, Auto and the two speeds, in that order.
        /// </summary>
        public bool ReadOld(byte[] buffer, ref int offset)
        {
            bool bRet = true;
            try
            {
                if (m_proInfo.m_OpenFileType == OpenFileType.OldIXREMEX)
                {
                    ExpSendType = 0;
                    Protected = 0;
                    Auto = 0;
                    SpeedJiaZai = 50;
                    SpeedBuZai = 30;
                    // The flag byte is consumed only when it equals 1, which moves offset 41 bytes
                    // in all and fills both GPRS IDs; any other value leaves offset on that byte.
                    if (buffer[offset] == 1)
                    {
                        offset += 1;
                        m_proInfo.m_ParaSetGPRS.InistID = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 20).Replace('\0', ' ').Trim();
                        offset += 20;
                        m_proInfo.m_ParaSetGPRS.LiuID = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 20).Replace('\0', ' ').Trim();
                        offset += 20;
                    }
                }
                else
                {
                    // This layout is 75 bytes and stores Protected before Auto, unlike ReadFile.
                    // It leaves LoadBox, LoadUsed, BaseStat, the zero values and ConnectType
                    // untouched.
                    ExpSendType = buffer[offset];
                    offset += 1;
                    for (int i = 0; i < 16; i++)
                    {
                        Basev[i] = BitConverter.ToSingle(buffer, offset);
                        offset += 4;
                    }
                    Protected = buffer[offset];
                    offset += 1;
                    Auto = buffer[offset];
                    offset += 1;
                    SpeedJiaZai = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    SpeedBuZai = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
            }
            catch (Exception ex)
            {
                bRet = false;

            }
            return bRet;
        }
        public bool WriteFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;
            try
            {
                // Writes the same 137 bytes in the same order ReadFile reads them, so the two must
                // change together.
                MyBitConvert.BooleanInBytes(LoadBox, buffer, offset);
                offset += 1;

                for (int i = 0; i < 8; i++)
                {

                    MyBitConvert.BooleanInBytes(LoadUsed[i], buffer, offset);
                    offset += 1;
                }

                for (int i = 0; i < 16; i++)
                {
                    MyBitConvert.BooleanInBytes(BaseStat[i],buffer, offset);
                    offset += 1;
                }

                MyBitConvert.SingleInBytes(LiZeroYali, buffer, offset);
                offset += 4;

                for (int i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(LiZero[i],buffer, offset);
                    offset += 4;
                }


                for (int i = 0; i < 16; i++)
                {
                    MyBitConvert.SingleInBytes(Basev[i],buffer, offset);
                    offset += 4;
                }
                // Convert.ToByte throws OverflowException for values outside 0 to 255, and the
                // bytes already written stay in the buffer.
                buffer[offset] = System.Convert.ToByte(Auto);
                offset += 1;
                buffer[offset] = System.Convert.ToByte(ExpSendType);
                offset += 1;
                buffer[offset] = System.Convert.ToByte(Protected);
                offset += 1;
                MyBitConvert.SingleInBytes(SpeedJiaZai,buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(SpeedBuZai, buffer, offset);
                offset += 4;
                buffer[offset] = System.Convert.ToByte(ConnectType);
                offset += 1;
            }
            catch (Exception ex)
            {
                // On any failure a modal message box shows the error and false is returned.
                EvMessageBox dlg = new EvMessageBox("试验相关参数！" + ex.Message, 0);
                dlg.ShowDialog();
                bRet = false;
            }

            return bRet;
        }
        public void GetLoadArray()
        {
            // Each call replaces the old array with a new eight-item one. Every item starts
            // checked, is enabled only if its load is used, and is named from its index plus one,
            // so index 0 gives "1#荷重".
            m_proInfo.CheckLoadArray = new tableItem[8];
            for (int i = 0; i < 8; i++)
            {
                m_proInfo.CheckLoadArray[i] = new tableItem() { Name = string.Format("{0}#荷重", i + 1), IsChecked = true, IsEnabled = LoadUsed[i] };
            }
        }
        /// <summary>
        /// 比较两组数据，看是否发生变化
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool compareEqual(ParaSetExpPara other)
        {
            //定义一个是否相等的数组
            List<Boolean> bs = new List<bool>();
            // Only LoadBox and LoadUsed are compared, so objects that differ only in speeds, zero
            // values or modes count as equal. SequenceEqual also requires the arrays to have equal
            // lengths.
            bs.Add(_loadBox == other.LoadBox);
            bs.Add((_loadUsed).SequenceEqual(other.LoadUsed));
            if (bs.Count > 0)
            {
                if (bs.Where(v => v == false).ToList().Count > 0)
                {
                    return false;
                }
            }
            return true;

        }
        #region INotifyPropertyChanged Implementations
        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // Handlers get the property's name, so bound views refresh only that property.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
