/*
 * Keeps the general settings of one pile test and moves them between bindable properties, the
 * InitInfo section of an INI file and a fixed-width byte record. Each instance holds a
 * CProjectInfo that it reads (open file type, file version) and writes to. Copy, ReadSetInfo,
 * ReadFile and ReadOld each derive m_proInfo.m_TestType from the loaded ExpType through
 * GetTestType, and GetArea later depends on that stored type. ReadFile and WriteFile use one field
 * order and advance a by-ref offset past the record; ReadOld parses an older record with another
 * order. Setters raise PropertyChanged only on a real change, and Copy, which writes fields
 * directly, raises none.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// 试桩通用设定参数
    /// </summary>
    [Serializable]
    public class ParaSetInit : INotifyPropertyChanged
    {
        /// <summary>
        /// Stored as a raw index; GetTestType turns it into a TestType, and both ReadFile and
        /// WriteFile lower values of 9 or more by 2.
        /// </summary>
        private int _expType = 0;                                           //试验类型，默认是0(常规单桩竖向抗压静载试验)
        /// <summary>
        /// WriteFile stores this in one byte, so it must stay within 0 to 255; GetArea returns
        /// BoardArea for the plate and foundation types whenever this is not 0.
        /// </summary>
        private int _expUnit = 0;                                           //试验单位，默认是0(应力法),  1(面积比法)
        private string _pileNo = "";                                        //试桩桩号
        private string _proName = "";                                       //工程名称
        private string _checkCompany = "";                                  //检测单位
        private float _pileLen = 0;                                         //试桩桩长
        private float _pileDia = 0;                                         //试桩桩径
        private int _boardShape = 0;                                        //承压板形状，默认是0(圆形),  1(方形)
        /// <summary>
        /// ReadFile reads this only from records of file version 4 or later, while WriteFile always
        /// writes its four bytes after BoardShape.
        /// </summary>
        private float _boltLen = 0;                                         //方钢长度
        private float _boardArea = 0;                                       //承压板面积
        private float _capacity = 0;                                        //千斤顶最大顶力
        private string _jackNo = "";                                        //千斤顶编号
        private string _pressureNo = "";                                    //压力传感器编号
        private string _disNo = "";                                         //位移计编号
        /// <summary>
        /// Kept as text; ReadFile and WriteFile normalise it to yyyy-MM-dd, and a value
        /// Convert.ToDateTime cannot parse makes either of them return false.
        /// </summary>
        private string _expDate = "";                                       //试验日期
        private string _expTime = "";                                       //试验时间

        // 用于有界限的新建工程，初始化时，类型改变会收到影响
        private CProjectInfo m_proInfo;

        /// <summary>
        /// Keeps a reference to the shared project info; later calls read its m_OpenFileType and
        /// fileVer and write its m_TestType and m_ParaSetGPRS.
        /// </summary>
        public ParaSetInit(CProjectInfo proInfo)
        {
            this.m_proInfo = proInfo;
        }
        /// <summary>
        /// Copies the value fields only; m_proInfo stays null on the new object, so Copy, the read
        /// and save methods, GetTestType and GetArea must be called on an instance built with the
        /// CProjectInfo constructor.
        /// </summary>
        public ParaSetInit(ParaSetInit other)
        {
            this._expType = other._expType;
            this._expUnit = other._expUnit;
            this._pileNo = other._pileNo;
            this._proName = other._proName;
            this._checkCompany = other._checkCompany;
            this._pileLen = other._pileLen;
            this._pileDia = other._pileDia;
            this._boardShape = other._boardShape;
            this._boardArea = other._boardArea;
            this._capacity = other._capacity;
            this._jackNo = other._jackNo;
            this._pressureNo = other._pressureNo;
            this._disNo = other._disNo;
            this._expDate = other._expDate;
            this._expTime = other._expTime;
        }

        /// <summary>
        /// 比较两者是否相等
        /// </summary>
        /// <param name="other"></param>
        /// <returns>true,相等</returns>
        public bool compareEqual(ParaSetInit other)
        {
            // Fields of this instance are checked against the properties of other, so a null other
            // throws NullReferenceException. Floats use exact ==, so values that differ only in
            // their last bit count as unequal; strings compare by content.
            List<bool> isEqual = new List<bool>();
            {
                isEqual.Add(this._expType == other.ExpType);
                isEqual.Add(this._expUnit == other.ExpUnit);
                isEqual.Add(this._pileNo == other.PileNo);
                isEqual.Add(this._proName == other.ProName);
                isEqual.Add(this._checkCompany == other.CheckCompany);
                isEqual.Add(this._pileLen == other.PileLen);
                isEqual.Add(this._pileDia == other.PileDia);
                isEqual.Add(this._boardShape == other.BoardShape);
                isEqual.Add(this._boardArea == other.BoardArea);
                isEqual.Add(this._capacity == other.Capacity);
                isEqual.Add(this._jackNo == other.JackNo);
                isEqual.Add(this._pressureNo == other.PressureNo);
                isEqual.Add(this._disNo == other.DisNo);
                isEqual.Add(this._expDate == other.ExpDate);
                isEqual.Add(this._expTime == other.ExpTime);
            }
            if (isEqual.Count > 0)
            {
                // A single false entry makes the result false; when all fifteen comparisons hold,
                // the method falls through to true.
                if (isEqual.Where(v => { return !v; }).ToList().Count > 0)        //只要有一个不相等，则返回false
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 拷贝得到新的对象，与other值一样
        /// </summary>
        /// <param name="others"></param>
        public void Copy(ParaSetInit others)
        {
            // Fields are assigned directly, so no PropertyChanged is raised for the copied values.
            this._expType = others._expType;
            // The test type is recomputed from the copied index under the current
            // m_proInfo.m_OpenFileType rather than taken over from the source object.
            m_proInfo.m_TestType = GetTestType(this._expType);
            this._expUnit = others._expUnit;
            this._pileNo = others._pileNo;
            this._proName = others._proName;
            this._checkCompany = others._checkCompany;
            this._pileLen = others._pileLen;
            this._pileDia = others._pileDia;
            this._boardShape = others._boardShape;
            this._boardArea = others._boardArea;
            this._capacity = others._capacity;
            this._jackNo = others._jackNo;
            this._pressureNo = others._pressureNo;
            this._disNo = others._disNo;
            this._expDate = others._expDate;
            this._expTime = others._expTime;
        }
        /// <summary>
        /// 读取设定参数
        /// </summary>
        /// <param name="strPath"></param>
        public void ReadSetInfo(string strPath)
        {
            // 设置初始参数
            IniFiles ini = new IniFiles(strPath);
            // Keys missing from InitInfo fall back to the given defaults; a value that is present
            // but not numeric makes Convert throw, and nothing here catches it. Convert uses the
            // current culture, as do the ToString calls in SaveSetInfo.
            this.ExpType = Convert.ToInt32(ini.IniReadvalue("InitInfo", "ExpType", "0"));
            // Must follow the ExpType read so the type comes from the loaded index; it calls
            // GetTestType through m_proInfo.m_ParaSetInit rather than on this instance.
            m_proInfo.m_TestType = m_proInfo.m_ParaSetInit.GetTestType(this.ExpType);
            this.ExpUnit = Convert.ToInt32(ini.IniReadvalue("InitInfo", "ExpUnit", "0"));

            this.PileNo = ini.IniReadvalue("InitInfo", "PileNo", "101");
            this.ProName = ini.IniReadvalue("InitInfo", "ProName", "示例检测中心办公楼");
            this.CheckCompany = ini.IniReadvalue("InitInfo", "CheckCompany", "示例检测中心");

            this.PileLen = Convert.ToSingle(ini.IniReadvalue("InitInfo", "PileLen", "20"));
            this.PileDia = Convert.ToSingle(ini.IniReadvalue("InitInfo", "PileDia", "300"));
            this.BoardShape = Convert.ToInt32(ini.IniReadvalue("InitInfo", "BoardShape", "1"));
            this.BoardArea = Convert.ToSingle(ini.IniReadvalue("InitInfo", "BoardArea", "1"));
            this.Capacity = Convert.ToSingle(ini.IniReadvalue("InitInfo", "Capacity", "2000"));
            this.JackNo = ini.IniReadvalue("InitInfo", "JackNo", "#1");
            this.PressureNo = ini.IniReadvalue("InitInfo", "PressureNo", "#1");
            this.DisNo = ini.IniReadvalue("InitInfo", "DisNo", "#1、#2、#3、#4");

            // Both defaults come from one DateTime.Now reading, so a missing date and a missing
            // time describe the same moment; the time default uses the culture's long time format.
            DateTime dt = DateTime.Now;
            this.ExpDate = ini.IniReadvalue("InitInfo", "ExpDate", dt.ToString("yyyy-MM-dd"));
            this.ExpTime = ini.IniReadvalue("InitInfo", "ExpTime", dt.ToLongTimeString().ToString());
        }
        /// <summary>
        /// 保存设定参数
        /// </summary>
        /// <param name="strPath"></param>
        public void SaveSetInfo(string strPath)
        {
            // 保存初始参数
            IniFiles ini = new IniFiles(strPath);
            // The open file type is saved as its integer value under Global; ReadSetInfo reads
            // only the InitInfo section.
            ini.IniWritevalue("Global", "OpenFileType", (int)m_proInfo.m_OpenFileType + "");
            ini.IniWritevalue("InitInfo", "ExpType", this.ExpType.ToString());
            ini.IniWritevalue("InitInfo", "ExpUnit", this.ExpUnit.ToString());

            ini.IniWritevalue("InitInfo", "PileNo", this.PileNo);
            ini.IniWritevalue("InitInfo", "ProName", this.ProName);
            ini.IniWritevalue("InitInfo", "CheckCompany", this.CheckCompany);

            // float.ToString uses the current culture, so the decimal separator written here is
            // the one Convert.ToSingle in ReadSetInfo expects under the same culture.
            ini.IniWritevalue("InitInfo", "PileLen", this.PileLen.ToString());
            ini.IniWritevalue("InitInfo", "PileDia", this.PileDia.ToString());
            ini.IniWritevalue("InitInfo", "BoardShape", this.BoardShape.ToString());
            ini.IniWritevalue("InitInfo", "BoardArea", this.BoardArea.ToString());
            ini.IniWritevalue("InitInfo", "Capacity", this.Capacity.ToString());
            ini.IniWritevalue("InitInfo", "JackNo", this.JackNo);
            ini.IniWritevalue("InitInfo", "PressureNo", this.PressureNo);
            ini.IniWritevalue("InitInfo", "DisNo", this.DisNo);

            ini.IniWritevalue("InitInfo", "ExpDate", this.ExpDate);
            ini.IniWritevalue("InitInfo", "ExpTime", this.ExpTime);
        }
        /// <summary>
        /// 读取数据文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool ReadFile(byte[] buffer, ref Int32 offset)
        {
            bool flag = true;
            try
            {
                // Record read here, in bytes: ExpType 4, ExpUnit 1, three 80-byte GB2312 texts,
                // PileLen, PileDia and BoardShape 4 each, BoltLen 4 only when fileVer is 4 or
                // more, BoardArea and Capacity 4 each, three more 80-byte texts, a 10-byte date,
                // an 8-byte time and 80 skipped bytes: 607 bytes, or 603 without BoltLen. Numbers
                // use the machine's byte order.
                ExpType = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                // Example: a stored 10 becomes 8, while 0 to 8 are kept as they are; the test type
                // is derived only after this shift.
                if (ExpType >= 9)
                    ExpType -= 2;  //采集仪内，去掉两种类型， 抗拔(9)， 自平衡（10）
                m_proInfo.m_TestType = GetTestType(ExpType);

                // A single byte, so ExpUnit is 0 to 255 after this read.
                ExpUnit = buffer[offset];
                offset += 1;
                // Each text field has a fixed width: NUL padding becomes spaces and Trim strips it
                // along with any outer spaces, so an all-NUL field yields an empty string.
                PileNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                ProName = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                CheckCompany = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;

                PileLen = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                PileDia = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                BoardShape = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                // Records of version 4 and later carry BoltLen here; in older records these bytes
                // belong to BoardArea, and BoltLen keeps its previous value.
                if (m_proInfo.fileVer >= 4)
                {
                    BoltLen = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }
                BoardArea = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                Capacity = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                JackNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                PressureNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                DisNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;

                ExpDate = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 10).Replace('\0', ' ').Trim();
                // After trimming, everything from the first inner space on is dropped, so only the
                // leading date part of the field remains.
                if (ExpDate.IndexOf(" ") > 0)
                    ExpDate = ExpDate.Remove(ExpDate.IndexOf(" "));
                // A dashless 8-character value is taken as YYYYMMDD; inserting at 6 first leaves
                // index 4 unchanged, so the second insert gives YYYY-MM-DD, whereas inserting at 4
                // first would move the second position to 7.
                if (ExpDate.IndexOf("-") < 0 && ExpDate.Length == 8)
                {
                    ExpDate = ExpDate.Insert(6, "-");
                    ExpDate = ExpDate.Insert(4, "-");
                }
                // offset moves past the whole 10-byte field whatever the length of the parsed
                // text.
                offset += 10;
                // Convert.ToDateTime parses with the current culture; if it throws, the method
                // returns false with every field up to ExpDate already changed and offset already
                // past the date.
                DateTime dt = Convert.ToDateTime(ExpDate);
                ExpDate = dt.ToString("yyyy-MM-dd");

                ExpTime = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 8).Replace('\0', ' ').Trim();
                offset += 8;
                // The last 80 bytes of the record are skipped without being read.
                offset += 80;
            }
            catch (Exception)
            {
                // Any exception, including a read past the end of buffer, becomes false; offset
                // then stays at the start of the read that failed.
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 读取旧的数据文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool ReadOld(byte[] buffer, ref Int32 offset)
        {
            bool flag = true;
            try
            {
                // Older record, 608 bytes: ExpType 4 with no shift by 2, ProName and PileNo 80
                // each, two coordinates 4 each, Capacity, PileLen, PileDia, BoardShape and
                // BoardArea 4 each, JackNo, DisNo, PressureNo and CheckCompany 80 each, 80 skipped
                // bytes, an 8-byte yyyyMMdd date and an 8-byte time. ExpUnit and BoltLen are not
                // in it and keep their current values.
                ExpType = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                m_proInfo.m_TestType = GetTestType(ExpType);

                ProName = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                PileNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;

                // The coordinates go straight into the project's GPRS settings, so
                // m_proInfo.m_ParaSetGPRS must already exist.
                m_proInfo.m_ParaSetGPRS.PosX = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                m_proInfo.m_ParaSetGPRS.PosY = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                Capacity = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                PileLen = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                PileDia = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                BoardShape = BitConverter.ToInt32(buffer, offset);
                offset += 4;
                BoardArea = BitConverter.ToSingle(buffer, offset);
                offset += 4;

                JackNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                DisNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                PressureNo = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                CheckCompany = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                offset += 80;
                offset += 80;

                string strTime = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 8).Replace('\0', ' ').Trim();
                // ParseExact accepts only the yyyyMMdd pattern; anything else throws, the method
                // returns false and offset stays at the start of the date field.
                // ParaSetInitBalance.ReadOld later compares this normalised date with ExpTime.
                ExpDate = DateTime.ParseExact(strTime, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture).ToString("yyyy-MM-dd");
                offset += 8;
                ExpTime = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 8).Replace('\0', ' ').Trim();
                offset += 8;
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// 写入到字节数组中
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool WriteFile(byte[] buffer, ref Int32 offset)
        {
            bool flag = true;
            try
            {
                // Only the bytes written are shifted; ExpType on the object itself is left as it is.
                int expType = ExpType;
                // For example, an ExpType of 10 is written as 8.
                if (expType >= 9)
                    expType -= 2;              //采集仪内，去掉两种类型， 抗拔(9)， 自平衡（10）

                // Fields go out in ReadFile's version 4 order with BoltLen always included, 607
                // bytes in all, so the caller's buffer must have that much room from offset on.
                MyBitConvert.Int32InBytes(expType, buffer, offset);
                offset += 4;

                // Convert.ToByte throws OverflowException for an ExpUnit outside 0 to 255, which
                // ends in the catch below.
                buffer[offset] = Convert.ToByte(ExpUnit);
                offset += 1;
                MyBitConvert.GB2312InBytes(PileNo, buffer, offset, 80);
                offset += 80;
                MyBitConvert.GB2312InBytes(ProName, buffer, offset, 80);
                offset += 80;
                MyBitConvert.GB2312InBytes(CheckCompany, buffer, offset, 80);
                offset += 80;

                MyBitConvert.SingleInBytes(PileLen, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(PileDia, buffer, offset);
                offset += 4;
                MyBitConvert.Int32InBytes(BoardShape, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(BoltLen, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(BoardArea, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(Capacity, buffer, offset);
                offset += 4;

                MyBitConvert.GB2312InBytes(JackNo, buffer, offset, 80);
                offset += 80;
                MyBitConvert.GB2312InBytes(PressureNo, buffer, offset, 80);
                offset += 80;
                MyBitConvert.GB2312InBytes(DisNo, buffer, offset, 80);
                offset += 80;

                DateTime dt = Convert.ToDateTime(ExpDate);
                // The normalised date is stored back into ExpDate, so writing can change the
                // object and raise PropertyChanged.
                ExpDate = dt.ToString("yyyy-MM-dd");
                // A yyyy-MM-dd string encodes to exactly 10 single-byte characters, filling the
                // date field; these bytes are copied in directly rather than through
                // GB2312InBytes.
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(ExpDate, 0, ExpDate.Length, buffer, offset);
                offset += 10;
                MyBitConvert.GB2312InBytes(ExpTime, buffer, offset, 8);
                offset += 8;
                // The trailing 80 bytes are skipped, not written, so they keep whatever the buffer
                // already held.
                offset += 80;
            }
            catch (Exception ex)
            {

                // On failure the user sees a modal message and the method returns false, with
                // offset advanced only past the fields already written.
                EvMessageBox box = new EvMessageBox("初始数据错误！" + ex.Message, 0);
                box.ShowDialog();
                flag = false;
            }
            return flag;
        }

        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 获取检测类型，老版本的检测类型与最真的不一样
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public TestType GetTestType(Int32 index)
        {
            // Only the NewJC6 and NewJC6BasicOld file types use the table below; every other file
            // type casts the index straight to TestType.
            bool isOldedFile = (m_proInfo.m_OpenFileType == OpenFileType.NewJC6 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? true : false;
            TestType type = TestType.Other;
            if (isOldedFile)
            {
                // Indexes 0 to 8 are mapped case by case; any other index, such as 9 or a negative
                // number, leaves the result at TestType.Other.
                switch (index)
                {
                    case 0:   // 单桩抗压   
                        type = TestType.SinglePileCompressive;   // (0,"单桩抗压"),
                        break;
                    case 1:
                        type = TestType.SinglePileUplift;        // (1,"单桩抗拔"),
                        break;
                    case 2:
                        type = TestType.stockUplift;             // (2,"群桩抗拔"),
                        break;
                    case 3:
                        type = TestType.SelfBalance;             // (3,"自平衡法"),
                        break;
                    case 4:
                        type = TestType.CompositeFoundation;     //   (4,"复合地基"),
                        break;
                    case 5:
                        type = TestType.ShallowPlate;            //   (5,"浅层平板"),
                        break;
                    case 6:
                        type = TestType.DeepPlate;               //   (6,"深层平板"),
                        break;
                    case 7:
                        type = TestType.RockLoad;                //  (7,"岩基荷载"),
                        break;
                    case 8:
                        type = TestType.HorizontalStaticLoad;    // (8,"水平静载"),
                        break;
                }
            }
            else
                type = (TestType)index;
            return type;
        }
        //////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 获取面积
        /// </summary>
        /// <returns></returns>
        public float GetArea()
        {
            // Reads m_proInfo.m_TestType, which the load methods set; assigning ExpType through
            // its property does not update it. For the four listed types, ExpUnit 0 gives 1 and
            // any other unit gives BoardArea: ShallowPlate with ExpUnit 1 and BoardArea 0.5
            // returns 0.5.
            if (m_proInfo.m_TestType == TestType.CompositeFoundation || m_proInfo.m_TestType == TestType.ShallowPlate ||
               m_proInfo.m_TestType == TestType.DeepPlate || m_proInfo.m_TestType == TestType.RockLoad)
            {
                return (ExpUnit == 0) ? 1.0f : BoardArea;
            }

            // Every other test type uses a factor of 1 whatever ExpUnit and BoardArea hold.
            return 1.0f;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(String propertyName)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public int ExpType
        {
            get
            {
                return _expType;
            }
            set
            {
                // Every setter in this class follows this pattern: the event fires only when the
                // new value differs, and it carries the property's own name.
                if (_expType != value)
                {
                    _expType = value;
                    OnPropertyChanged("ExpType");
                }
            }
        }
        public int ExpUnit
        {
            get
            {
                return _expUnit;
            }
            set
            {
                if (_expUnit != value)
                {
                    _expUnit = value;
                    OnPropertyChanged("ExpUnit");
                }
            }
        }
        public string PileNo
        {
            get
            {
                return _pileNo;
            }
            set
            {
                if (_pileNo != value)
                {
                    _pileNo = value;
                    OnPropertyChanged("PileNo");
                }
            }
        }
        public string ProName
        {
            get
            {
                return _proName;
            }
            set
            {
                if (_proName != value)
                {
                    _proName = value;
                    OnPropertyChanged("ProName");
                }
            }
        }
        public string CheckCompany
        {
            get
            {
                return _checkCompany;
            }
            set
            {
                if (_checkCompany != value)
                {
                    _checkCompany = value;
                    OnPropertyChanged("CheckCompany");
                }
            }
        }
        public float PileLen
        {
            get
            {
                return _pileLen;
            }
            set
            {
                if (_pileLen != value)
                {
                    _pileLen = value;
                    OnPropertyChanged("PileLen");
                }
            }
        }
        public float PileDia
        {
            get
            {
                return _pileDia;
            }
            set
            {
                if (_pileDia != value)
                {
                    _pileDia = value;
                    OnPropertyChanged("PileDia");
                }
            }
        }
        public int BoardShape
        {
            get
            {
                return _boardShape;
            }
            set
            {
                if (_boardShape != value)
                {
                    _boardShape = value;
                    OnPropertyChanged("BoardShape");
                }
            }
        }
        public float BoltLen
        {
            get
            {
                return _boltLen;
            }
            set
            {
                if (_boltLen != value)
                {
                    _boltLen = value;
                    // Setting BoltLen to its current value raises no event, as for the other
                    // properties.
                    OnPropertyChanged("BoltLen");
                }
            }
        }
        public float BoardArea
        {
            get
            {
                return _boardArea;
            }
            set
            {
                if (_boardArea != value)
                {
                    _boardArea = value;
                    OnPropertyChanged("BoardArea");
                }
            }
        }
        public float Capacity
        {
            get
            {
                return _capacity;
            }
            set
            {
                if (_capacity != value)
                {
                    _capacity = value;
                    OnPropertyChanged("Capacity");
                }
            }
        }
        public string JackNo
        {
            get
            {
                return _jackNo;
            }
            set
            {
                if (_jackNo != value)
                {
                    _jackNo = value;
                    OnPropertyChanged("JackNo");
                }
            }
        }
        public string PressureNo
        {
            get
            {
                return _pressureNo;
            }
            set
            {
                if (_pressureNo != value)
                {
                    _pressureNo = value;
                    OnPropertyChanged("PressureNo");
                }
            }
        }
        public string DisNo
        {
            get
            {
                return _disNo;
            }
            set
            {
                if (_disNo != value)
                {
                    _disNo = value;
                    OnPropertyChanged("DisNo");
                }
            }
        }
        public string ExpDate
        {
            get
            {
                return _expDate;
            }
            set
            {
                // Strings compare by content here, so assigning an equal date string again raises
                // no event.
                if (_expDate != value)
                {
                    _expDate = value;
                    OnPropertyChanged("ExpDate");
                }
            }
        }
        public string ExpTime
        {
            get
            {
                return _expTime;
            }
            set
            {
                if (_expTime != value)
                {
                    _expTime = value;
                    OnPropertyChanged("ExpTime");
                }
            }
        }
    }

}
