/*
 * Keeps the extra parameters of a self-balanced pile test and moves them between bindable
 * properties, the InitAddInfo section of an INI file and a byte record. ReadFile and WriteFile use
 * one 24-byte order of six floats. ReadOld parses an older 50-byte block, chooses where its values
 * sit from the project's open file type and the date and time ParaSetInit already loaded, then
 * replaces out-of-range values with defaults. Only ReadOld uses m_proInfo, so it must run after
 * m_proInfo.m_ParaSetInit has been filled for the same record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TELVILIA
{
    /// <summary>
    /// 自平衡试桩提前设置的参数
    /// </summary>
    [Serializable]
    public class ParaSetInitBalance : INotifyPropertyChanged
    {
        private float _upPileLen = 0;       //加载荷的桩长(桩顶~加载点)
        /// <summary>
        /// These initial values (1.0 for modulus and damping) differ from the defaults that
        /// ReadSetInfo and GetBalanceInit apply, which are 30 and 0.8.
        /// </summary>
        private float _pileMod = 1.0f;      //试桩弹性模量(GPa)
        private float _pegDensity = 0;      //桩身密度
        private float _pileDrag = 1.0f;     //桩的阻尼系数
        private float _midPileLen = 0;      //加载点距桩尖的距离(长桩)

        private float _add = 0;             //自重压力附加值，桩每延米重

        // 用于有界限的新建工程，初始化时，类型改变会收到影响
        private CProjectInfo m_proInfo;

        public ParaSetInitBalance(CProjectInfo proInfo)
        {
            this.m_proInfo = proInfo;
        }
        /// <summary>
        /// Copies the six values only; m_proInfo stays null on the new object, so ReadOld must not
        /// be called on it.
        /// </summary>
        public ParaSetInitBalance(ParaSetInitBalance other)
        {
            this._upPileLen = other._upPileLen;
            this._pileMod = other._pileMod;
            this._pegDensity = other._pegDensity;
            this._pileDrag = other._pileDrag;
            this._midPileLen = other._midPileLen;
            this._add = other._add;
        }
        /// <summary>
        /// 拷贝，值交换
        /// </summary>
        public void Copy(ParaSetInitBalance other)
        {
            // Fields are assigned directly, so no PropertyChanged is raised for the copied values.
            this._upPileLen = other._upPileLen;
            this._pileMod = other._pileMod;
            this._pegDensity = other._pegDensity;
            this._pileDrag = other._pileDrag;
            this._midPileLen = other._midPileLen;
            this._add = other._add;
        }
        /// <summary>
        /// 比较两者是否相等，相等则为true
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool compareEqual(ParaSetInitBalance other)
        {
            List<bool> isEqual = new List<bool>();
            {
                // Compares all six values with exact float equality, so a null other throws
                // NullReferenceException and values that differ only in their last bit count as
                // unequal.
                isEqual.Add(this._upPileLen == other.UpPileLen);
                isEqual.Add(this._pileMod == other.PileMod);
                isEqual.Add(this._pegDensity == other.PegDensity);
                isEqual.Add(this._pileDrag == other.PileDrag);
                isEqual.Add(this._midPileLen == other.MidPileLen);
                isEqual.Add(this._add == other.Add);
            }
            if (isEqual.Count > 0)
            {
                if (isEqual.Where(v => { return !v; }).ToList().Count > 0)            //只要有一个不相等，则返回false
                    return false;
            }
            return true;
        }

        public float UpPileLen
        {
            get
            {
                return _upPileLen;
            }
            set
            {
                // PropertyChanged fires only when the value actually changes; every setter in this
                // class follows this pattern.
                if (_upPileLen != value)
                {
                    _upPileLen = value;
                    OnPropertyChanged("UpPileLen");
                }
            }
        }
        public float PileMod
        {
            get
            {
                return _pileMod;
            }
            set
            {
                if (_pileMod != value)
                {
                    _pileMod = value;
                    OnPropertyChanged("PileMod");
                }
            }
        }
        public float PegDensity
        {
            get
            {
                return _pegDensity;
            }
            set
            {
                if (_pegDensity != value)
                {
                    _pegDensity = value;
                    OnPropertyChanged("PegDensity");
                }
            }
        }
        public float PileDrag
        {
            get
            {
                return _pileDrag;
            }
            set
            {
                if (_pileDrag != value)
                {
                    _pileDrag = value;
                    OnPropertyChanged("PileDrag");
                }
            }
        }
        public float MidPileLen
        {
            get
            {
                return _midPileLen;
            }
            set
            {
                if (_midPileLen != value)
                {
                    _midPileLen = value;
                    OnPropertyChanged("MidPileLen");
                }
            }
        }
        public float Add
        {
            get
            {
                return _add;
            }
            set
            {
                if (_add != value)
                {
                    _add = value;
                    OnPropertyChanged("Add");
                }
            }
        }

        public void ReadSetInfo(string strPath)
        {
            // 设置初始参数
            IniFiles ini = new IniFiles(strPath);
            //自平衡初始参数
            this.UpPileLen = Convert.ToSingle(ini.IniReadvalue("InitAddInfo", "UpPileLen", "10"));
            // Missing keys fall back to the same values GetBalanceInit sets; a value that is
            // present but not numeric makes Convert.ToSingle throw, and nothing here catches it.
            this.PileMod = Convert.ToSingle(ini.IniReadvalue("InitAddInfo", "PileMod", "30"));
            this.PegDensity = Convert.ToSingle(ini.IniReadvalue("InitAddInfo", "PegDensity", "2500"));
            this.PileDrag = Convert.ToSingle(ini.IniReadvalue("InitAddInfo", "PileDrag", "0.8"));
            this.Add = Convert.ToSingle(ini.IniReadvalue("InitAddInfo", "Add", "0"));
            this.MidPileLen = Convert.ToSingle(ini.IniReadvalue("InitAddInfo", "MidPileLen", "0"));
        }
        public void SaveSetInfo(string strPath)
        {
            // 保存初始参数
            IniFiles ini = new IniFiles(strPath);
            //自平衡初始参数
            ini.IniWritevalue("InitAddInfo", "UpPileLen", this.UpPileLen + "");
            // Concatenating with an empty string formats each float with the current culture, the
            // same culture ReadSetInfo's Convert.ToSingle parses with.
            ini.IniWritevalue("InitAddInfo", "PileMod", this.PileMod + "");
            ini.IniWritevalue("InitAddInfo", "PegDensity", this.PegDensity + "");
            ini.IniWritevalue("InitAddInfo", "PileDrag", this.PileDrag + "");
            ini.IniWritevalue("InitAddInfo", "Add", this.Add + "");
            ini.IniWritevalue("InitAddInfo", "MidPileLen", this.MidPileLen + "");
        }

        // 设置自平衡参数的默认值
        public void GetBalanceInit()
        {
            // Values go through the properties, so bound views are notified of each value that
            // changes.
            UpPileLen = 10.0f;
            PileMod = 30.0f;
            PegDensity = 2500.0f;
            PileDrag = 0.8f;
            Add = 0.0f;
            MidPileLen = 0.0f;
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
                // Six 4-byte floats in the machine's byte order, 24 bytes in the same order
                // WriteFile uses, with Add last.
                UpPileLen = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                PileMod = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                PegDensity = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                PileDrag = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                MidPileLen = BitConverter.ToSingle(buffer, offset);
                offset += 4;
                Add = BitConverter.ToSingle(buffer, offset);
                offset += 4;
            }
            catch (Exception)
            {
                // A buffer too short for a read ends in false, with values read before it already
                // assigned and offset left at the start of that read.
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
                // A non-empty ExpTime gets dashes at 4 and then 7, so abcdefgh becomes abcd-ef-gh;
                // a non-empty ExpTime shorter than six characters makes Insert throw, and the
                // method returns false with offset unchanged.
                string strExpTime = m_proInfo.m_ParaSetInit.ExpTime.Trim();
                if (strExpTime != "")
                    strExpTime = m_proInfo.m_ParaSetInit.ExpTime.Insert(4, "-").Insert(7, "-");

                // 工程的类型和试验日期都要符合条件，否则就使用默认的
                if (m_proInfo.m_OpenFileType == OpenFileType.OldIXREMEX && m_proInfo.m_ParaSetInit.ExpDate == strExpTime)
                {
                    UpPileLen = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PileMod = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PegDensity = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PileDrag = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    MidPileLen = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    offset += 30;
                }
                else
                {
                    // Otherwise 20 bytes are skipped before the five floats and 10 after them;
                    // both branches consume 50 bytes, so the next read starts at the same place
                    // either way.
                    offset += 20;
                    UpPileLen = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PileMod = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PegDensity = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PileDrag = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    MidPileLen = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    offset += 10;
                }

                // 单位是千牛的， 不合理的数据就用默认数据
                if (UpPileLen <= 0 || UpPileLen > 1e8)
                    UpPileLen = m_proInfo.m_ParaSetInit.PileLen;
                // By this point an UpPileLen outside 0 to 1e8 has been replaced by the main pile
                // length. The other values get 5.2e-05 added before rounding to two decimals, so
                // 0.79499 becomes 0.80 rather than 0.79; any value at or below 0 or above 1e8 then
                // takes the default shown.
                PileMod = (float)Math.Round(PileMod + 5.2e-05, 2);
                if (PileMod <= 0 || PileMod > 1e8)
                    PileMod = 30.0f;
                PegDensity = (float)Math.Round(PegDensity + 5.2e-05, 2);
                if (PegDensity <= 0 || PegDensity > 1e8)
                    PegDensity = 2500.0f;
                PileDrag = (float)Math.Round(PileDrag + 5.2e-05, 2);
                if (PileDrag <= 0 || PileDrag > 1e8)
                    PileDrag = 0.8f;
                // Neither branch reads Add from the buffer, so this rounds and checks whatever Add
                // held before the call, and a value at or below 0 becomes 0.
                Add = (float)Math.Round(Add + 5.2e-05, 2);
                if (Add <= 0 || Add > 1e8)
                    Add = 0.0f;
                MidPileLen = (float)Math.Round(MidPileLen + 5.2e-05, 2);
                if (MidPileLen <= 0 || MidPileLen > 1e8)
                    MidPileLen = 0.0f;
            }
            catch (Exception)
            {
                // Any exception becomes false; values assigned before it keep their new values.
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

                // Writes the 24-byte layout that ReadFile reads, so the buffer must have room from
                // offset on.
                MyBitConvert.SingleInBytes(UpPileLen, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(PileMod, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(PegDensity, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(PileDrag, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(MidPileLen, buffer, offset);
                offset += 4;
                MyBitConvert.SingleInBytes(Add, buffer, offset);
                offset += 4;
            }
            catch (Exception ex)
            {

                // Failure shows a modal message and returns false, with offset advanced only past
                // the values already written.
                EvMessageBox box = new EvMessageBox("自平衡参数错误！" + ex.Message, 0);
                box.ShowDialog();
                flag = false;
            }
            return flag;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(String propertyName)
        {
            // The delegate is copied before the null check, so an unsubscribe on another thread
            // between the check and the call cannot null it.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

}
