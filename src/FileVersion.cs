/*
 * Holds the version fields read from, and written to, a 40-byte UTF-8 header of the form
 * company-machine-version-date. ParseFileVersion checks the first two parts against szCompany and
 * szMachine, then fills the version string, its three numeric parts and the date. GetVersionBytes
 * writes GenerateNewVersion's string into a caller's buffer, and that string is built from
 * myAppVersionInfo rather than these fields. Default puts every field back to the values the
 * initializers give.
 */
using System;
using System.Text;

namespace TELVILIA
{
    [Serializable]
    public class FileVersion
    {
        #region 变量定义
        private string szCompany = "IXREMEX";
        private string szMachine = "PST";
        private string szVersion = "5.0.0";
        private string szDate = "20160901";
        private byte _importantNum = 0;
        private byte _minorNum = 0;
        private byte _fileSourceNum = 5;
        #endregion

        #region 成员函数
        public FileVersion() { }
        //分析文件版本信息
        public bool ParseFileVersion(byte[] bytes, int bytelen = 40)
        {
            // Decodes exactly 40 bytes from the start, so bytes must hold at least that many.
            string temp = Encoding.UTF8.GetString(bytes, 0, 40);
            char[] split = { '-', '-', '-' };
            // With a limit of 4 parts, any further '-' stays in the last part. Example:
            // IXREMEX-PST-5.1.2-20160901 gives the parts IXREMEX, PST, 5.1.2 and 20160901 followed
            // by NUL padding.
            string[] strSplitresult = temp.Split(split, 4);
            if (strSplitresult == null || strSplitresult.Length < 4)
            {
                return false;
            }

            if (strSplitresult[0].CompareTo(this.szCompany) != 0)//软件公司是否相同
            {
                return false;
            }
            if (strSplitresult[1].CompareTo(this.szMachine) != 0)//软件型号是否相同
            {
                return false;
            }
            split[0] = '.';
            split[1] = '.';
            split[2] = '.';
            string[] versions = strSplitresult[2].Split(split, 3);
            if (versions == null || versions.Length < 3)
            {
                return false;
            }
            // Nothing is stored until both checks and the three-part split succeed, so a false
            // return leaves the fields unchanged. For 5.1.2 this sets FileSourceNum 5,
            // ImportantNum 1 and MinorNum 2. byte.Parse throws on any part that is not a number
            // from 0 to 255.
            this.szVersion = strSplitresult[2];
            this._fileSourceNum = byte.Parse(versions[0]);
            this._importantNum = byte.Parse(versions[1]);
            this._minorNum = byte.Parse(versions[2]);
            // Strips the NUL padding left over from the fixed 40-byte field.
            this.szDate = strSplitresult[3].TrimEnd((char)0);
            return true;
        }

        public void GetVersionBytes(ref byte[] bytes, int bytelen)
        {
            if (bytelen < 40)
            {
                return;
            }
            // ShareElement.memset is applied to the first 40 bytes before the text is copied in at
            // offset 0.
            ShareElement.memset(bytes, 0, 40);
            string str = this.GenerateNewVersion();
            Encoding.UTF8.GetBytes(str, 0, str.Length, bytes, 0);
        }

        public string GenerateNewVersion()
        {
            string fileVersion = "IXREMEX" + "-" + "PST" + "-" + myAppVersionInfo.AppVersion
                + "-" + myAppVersionInfo.AppVersionDate;
            return fileVersion;
        }

        public void Default()
        {
            this.szCompany = "IXREMEX";
            this.szMachine = "PST";
            this.szVersion = "5.0.0";
            this.szDate = "20160901";
            this._fileSourceNum = 5;
            this._importantNum = 0;
            this._minorNum = 0;
        }
        #endregion

        #region 属性
        public string VersionString
        {
            get
            {
                return this.szVersion;
            }
        }

        public string DateString
        {
            get
            {
                return this.szDate;
            }
        }

        public byte FileSourceNum
        {
            get
            {
                return this._fileSourceNum;
            }
        }
        public byte ImportantNum
        {
            get
            {
                return this._importantNum;
            }
        }
        public byte MinorNum
        {
            get
            {
                return this._minorNum;
            }
        }
        #endregion
    }
}
