/*
 * Holds the upload settings as properties that raise PropertyChanged, and moves them through
 * binary blocks using a caller-owned offset. ReadFile reads the current layout and chooses 4-byte
 * or 8-byte positions by the project's fileVer. WriteFile writes only the 8-byte form, 192 bytes
 * in all. ReadOld reads a shorter legacy layout, and the copy constructor, Copy and compareEqual
 * all work on InistID alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.ComponentModel;

namespace TELVILIA
{
    /// <summary>
    /// 上传相关
    /// </summary>
    [Serializable]
    public class ParaSetGPRS : INotifyPropertyChanged
    {
        //##### Private property variables #####//
        private int _biaoZhun = 5000;

        /// <summary>
        /// Defaults to 5000 until read; the current layout stores it as a 4-byte integer, the old
        /// one as a single byte.
        /// </summary>
        public int BiaoZhun
        {
            get { return _biaoZhun; }
            set { _biaoZhun = value; OnPropertyChanged("BiaoZhun"); }
        }

        private string _uploadName = "";
        public string UploadName
        {
            get { return _uploadName; }
            set { _uploadName = value; OnPropertyChanged("UploadName"); }
        }

        private string _inistID = "";

        public string InistID
        {
            get { return _inistID; }
            set { _inistID = value; OnPropertyChanged("InistID"); }
        }

        private string _liuID = "";

        public string LiuID
        {
            get { return _liuID; }
            set { _liuID = value; OnPropertyChanged("LiuID"); }
        }
        private double _posX;

        /// <summary>
        /// Files with fileVer below 3 store the position as floats, which are widened to double on
        /// read.
        /// </summary>
        public double PosX
        {
            get { return _posX; }
            set { _posX = value; OnPropertyChanged("PosX"); }
        }

        private double _posY;

        public double PosY
        {
            get { return _posY; }
            set { _posY = value; OnPropertyChanged("PosY"); }
        }

        private string _sgzh = "";

        public string SGZH
        {
            get { return _sgzh; }
            set { _sgzh = value; OnPropertyChanged("SGZH"); }
        }

        private int _uploadData;

        public int UploadData
        {
            get { return _uploadData; }
            set { _uploadData = value; OnPropertyChanged("UploadData"); }
        }

        private int _uploadDataTmp;

        public int UploadDataTmp
        {
            get { return _uploadDataTmp; }
            set { _uploadDataTmp = value; OnPropertyChanged("UploadDataTmp"); }
        }

        private int _uploadLog;

        public int UploadLog
        {
            get { return _uploadLog; }
            set { _uploadLog = value; OnPropertyChanged("UploadLog"); }
        }

        private int _uploadPara;

        public int UploadPara
        {
            get { return _uploadPara; }
            set { _uploadPara = value; OnPropertyChanged("UploadPara"); }
        }
        /// <summary>
        /// Supplies fileVer and the open-file type that pick the layouts read; if it is null,
        /// ReadFile and ReadOld return false.
        /// </summary>
        private CProjectInfo m_proInfo;

        public ParaSetGPRS(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
        }
        //拷贝构造函数
        public ParaSetGPRS(ParaSetGPRS other)
        {
            // Only InistID is copied; every other property keeps its default, such as BiaoZhun at
            // 5000, and m_proInfo stays null.
            this._inistID=other._inistID;
        }

        public void Copy(ParaSetGPRS other)
        {
            // The field is set directly, so no PropertyChanged fires.
            this._inistID = other._inistID;
        }
        /// <summary>
        /// 比较两组数据，看是否发生变化
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool compareEqual(ParaSetGPRS other)
        {
            //定义一个是否相等的数组
            List<Boolean> bs = new List<bool>();
            // Only InistID is compared, using ordinal string equality; two objects that differ in
            // any other field still count as equal.
            bs.Add(_inistID == other._inistID);
            if (bs.Count > 0)
            {
                if (bs.Where(v => v == false).ToList().Count > 0)
                {
                    return false;
                }
            }
            return true;

        }
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;
            try
            {
                BiaoZhun = BitConverter.ToInt32(buffer, offset);
                offset += 4;

                // Trim also drops real leading and trailing spaces of the stored text, not just
                // the NUL padding.
                UploadName = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 100).Replace('\0', ' ').Trim();
                offset += 100;
                InistID = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 20).Replace('\0', ' ').Trim();
                offset += 20;
                LiuID = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 20).Replace('\0', ' ').Trim();
                offset += 20;
                // With fileVer 2 the positions are floats and the block is 184 bytes; with fileVer
                // 3 they are doubles and the block is 192.
                if (m_proInfo.fileVer < 3)
                {
                    PosX = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                    PosY = BitConverter.ToSingle(buffer, offset);
                    offset += 4;
                }else
                {
                    PosX = BitConverter.ToDouble(buffer, offset);
                    offset += 8;
                    PosY = BitConverter.ToDouble(buffer, offset);
                    offset += 8;
                }
                SGZH = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 16).Replace('\0', ' ').Trim();
                offset += 16;
                UploadData = BitConverter.ToInt32(buffer,offset);
                offset +=4;
                UploadDataTmp = BitConverter.ToInt32(buffer,offset);
                offset +=4;
                UploadLog = BitConverter.ToInt32(buffer,offset);
                offset +=4;
                UploadPara = BitConverter.ToInt32(buffer,offset);
                offset +=4;

            }catch (Exception ex)
            {
                // Offset and any fields read before the failure keep their new values.
                bRet = false;
            }
            return bRet;
        }

        public bool ReadOld(byte[] buffer, ref int offset)
        {
            bool bRet = true;
            try
            {
                // For OldIXREMEX nothing is read and offset is left unchanged. Its IDs are read in
                // ParaSetExpPara.ReadOld instead.
                if (m_proInfo.m_OpenFileType != OpenFileType.OldIXREMEX)
                {
                    // The old block is 50 bytes: 2 skipped, one byte for BiaoZhun (0 to 255), two
                    // 20-byte IDs and 7 more skipped at the end.
                    offset += 2;
                    BiaoZhun = buffer[offset];
                    offset += 1;
                    InistID = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 20).Replace('\0', ' ').Trim();
                    offset += 20;

                    LiuID = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, offset, 20).Replace('\0', ' ').Trim();
                    offset += 20;
                    offset += 7;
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
                MyBitConvert.Int32InBytes(BiaoZhun,buffer,offset);
                offset += 4;

                // Each string is encoded straight into a fixed-width slot, and offset moves by the
                // slot width whatever the encoded length. Text longer than its slot (100, 20, 20
                // or 16 bytes) is cut to fit.
                MyBitConvert.GB2312InBytes(UploadName, buffer, offset, 100);
                offset += 100;
                MyBitConvert.GB2312InBytes(InistID, buffer, offset, 20);
                offset += 20;
                MyBitConvert.GB2312InBytes(LiuID, buffer, offset, 20);
                offset += 20;
                // Positions are written as 8-byte doubles whatever the version, so this block
                // matches ReadFile only when fileVer is 3 or more.
                MyBitConvert.DoubleInBytes(PosX, buffer, offset);
                offset += 8; 
                MyBitConvert.DoubleInBytes(PosY, buffer, offset);
                offset += 8;
                MyBitConvert.GB2312InBytes(SGZH, buffer, offset, 16);
                offset += 16;
                MyBitConvert.Int32InBytes(UploadData,buffer,offset);
                offset+=4;
                MyBitConvert.Int32InBytes(UploadDataTmp,buffer,offset);
                offset+=4;
                MyBitConvert.Int32InBytes(UploadLog,buffer,offset);
                offset+=4;
                MyBitConvert.Int32InBytes(UploadPara,buffer,offset);
                offset+=4;
            }
            catch (Exception ex)
            {
                // On failure a modal message box shows the error and false is returned; bytes
                // already written stay in the buffer.
                EvMessageBox dlg = new EvMessageBox("上传相关参数！" + ex.Message, 0);
                dlg.ShowDialog();
                bRet = false;
            }
            return bRet;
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
