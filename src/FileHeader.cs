/*
 * Reads and writes the text header at the start of a project's binary data, moving a caller-owned
 * offset past it so the next section can carry on from there. ReadFile takes its field width and
 * any extra skipped bytes from the open-file type and version numbers of the CProjectInfo given to
 * the constructor, then splits the text into version and date. WriteFile ignores what was read and
 * builds a fresh header from the application version and today's date.
 */
using System;
using System.Text;

namespace TELVILIA
{
    /// <summary>
    /// 文件头
    /// </summary>
    [Serializable]
    public class FileHeader
    {
        //##### Private property variables #####//
        private string fileheader = string.Empty;

        private string fileversion = string.Empty;

        private string fileDate = string.Empty;
        /// <summary>
        /// Supplies the open-file type and version numbers that pick the layout ReadFile parses; if
        /// it is null, ReadFile returns false.
        /// </summary>
        private CProjectInfo m_proInfo;
        public FileHeader(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
        }


        //##### Public property accessor methods #####//
        public string HeaderData
        {
            get { return fileheader; }
            set { fileheader = value; }
        }

        public string FileVersion
        {
            get { return fileversion; }
            set { fileversion = value; }
        }

        public string VersionDate
        {
            get { return fileDate; }
            set { fileDate = value; }
        }
        //##### Public methods #####//
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;

            try
            {
                // Both new file types hold an 80-byte GB2312 field; NUL padding becomes spaces
                // that Trim then removes, so "ABC" followed by 77 NULs reads as "ABC".
                if (m_proInfo.m_OpenFileType == OpenFileType.NewJC6Basic || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
                {
                    HeaderData = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 80).Replace('\0', ' ').Trim();
                    offset += 80;
                }

                // For a type that matches none of these branches, offset stays put and the split
                // below runs on whatever HeaderData already held; an empty header gives one part
                // and so returns false.
                if (m_proInfo.m_OpenFileType == OpenFileType.OldORG || m_proInfo.m_OpenFileType == OpenFileType.OldIXREMEX)
                {
                    HeaderData = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 40).Replace('\0', ' ').Trim();
                    offset += 40;
                }
                if (m_proInfo.m_OpenFileType == OpenFileType.OldIXREMEX)
                {
                    // Old IXREMEX files at versions 3.x or 4.x, from x.2.9 on, have 14 more header
                    // bytes, which are skipped here.
                    if (m_proInfo.FileVar1 == 4 || m_proInfo.FileVar1 == 3)
                    {
                        // Version 3.2.8 skips nothing, while 3.2.9 and 4.3.0 both skip.
                        if ((m_proInfo.FileVar2 == 2 && m_proInfo.FileVar3 >= 9) || m_proInfo.FileVar2 >= 3)
                        {
                            offset += 14;
                        }

                    }
                }

                // The header is dash-separated, for example "IXREMEX-JC6C-<version>-20240101". Element
                // 2 is the version and element 3 is the date. With fewer than 4 parts this throws
                // and returns false.
                String[] _strs = HeaderData.Split(new char[] { '-' });
                FileVersion = _strs[2];
                VersionDate = _strs[3];
            }
            catch (Exception ex)
            {
                // Offset is not rewound, so after a failed split it already sits past the header
                // bytes.
                bRet = false;
            }
            return bRet;
        }

        public bool WriteFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;
            try
            {
                // As long as the version text holds no dash, this keeps the four-part layout, so
                // ReadFile finds the version at index 2 and the yyyyMMdd date at index 3.
                HeaderData = string.Format("IXREMEX-JC6C-{0}-{1}", myAppVersionInfo.AppVersion, DateTime.Now.ToString("yyyyMMdd"));

                // Only the encoded bytes are written; the rest of the 80-byte slot keeps whatever
                // the buffer held, and offset still moves a full 80. GetBytes throws if there is
                // too little room from offset to the end of the buffer.
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(HeaderData, 0, HeaderData.Length, buffer, offset);

                offset += 80;
            }
            catch (Exception ex)
            {
                // On failure a modal message box shows the error, and false is returned without
                // advancing offset.
                EvMessageBox dlg = new EvMessageBox("文件头！" + ex.Message, 0);
                dlg.ShowDialog();
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 文件头文件，现在不需要写任何东西
        /// </summary>
        /// <returns></returns>
        public bool ClearData()
        {
            // Only the text is cleared; FileVersion and VersionDate keep their values.
            HeaderData = string.Empty;
            return true;
        }
    }
}
