/*
 * Reads saved project files into CProjectInfo objects, keeps the list of open projects and the
 * current one, writes the current project back in three binary layouts, mirrors settings to an ini
 * file, and imports standard definitions into App.FileProject. OpenFile reads the whole file, asks
 * GetFileType to pick a layout from the header text and the extension, then lets each parameter
 * section read itself in a fixed order through one shared index. On success the new project
 * becomes curProInfo, is prepared, added to ProInfos and copied to the ini. SaveCommand and
 * OnSaveAs choose a target path and route to SaveFile, SaveJC6 or SaveORG, and all three write
 * only curProInfo, so it must already be the project the user means to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;
using System.IO;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Windows.Documents;

namespace TELVILIA
{
    /// <summary>
    /// Shared state for the open projects. OpenFile both replaces curProInfo and appends to
    /// ProInfos, while every save method and OnSaveAs's name check read them; code that switches
    /// between open projects has to keep curProInfo pointing at the one being edited before any
    /// save is triggered.
    /// </summary>
    public class CAppFile : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing value for IsOpen. OpenFile sets it true after any non-Error parse that produced
        /// section results, including a parse where a section reported failure and the file was
        /// rejected, so it means "an open was attempted on a recognised file" rather than "a
        /// project is loaded".
        /// </summary>
        private bool _bIsOpen;
        public bool bParaSave = false;


        #region 属性区

        public int Index { get; set; }

        /// <summary>
        /// Every project accepted by OpenFile is appended here, and nothing in this class removes
        /// entries. Opening the same path twice adds two entries. OnSaveAs compares its chosen path
        /// against the strPath of each entry to refuse a name that is already open.
        /// </summary>
        public List<CProjectInfo> ProInfos { get; set; }

        /// <summary>
        /// The project every save routine writes. It starts as a fresh CProjectInfo so save code
        /// always has an object to read; SaveCommand decides between saving in place and Save As by
        /// whether strPath is null on this object.
        /// </summary>
        public CProjectInfo curProInfo { get; set; }

        /// <summary>
        /// Created empty and not filled by this class; LoadStandard puts imported standards into
        /// App.FileProject.Exps instead of this list.
        /// </summary>
        public List<GuiFan> m_GuiFanList { get; set; }
        #endregion

        /// <summary>
        /// Gives both lists and a blank current project at construction, so the open and save paths
        /// can dereference them without null checks even before any file is loaded.
        /// </summary>
        public CAppFile()
        {
            ProInfos = new List<CProjectInfo>();
            ProInfos.Clear();

            this.curProInfo = new CProjectInfo();

            m_GuiFanList = new List<GuiFan>();
            m_GuiFanList.Clear();
        }

        /// <summary>
        /// 项目文件是否已打开
        /// </summary>
        public bool IsOpen
        {
            // Once App.IsTrialTimeOut is true the getter reports false whatever was stored, so
            // callers that gate on IsOpen treat the project as closed; the setter still records
            // the value, and it is reported again if that flag turns false.
            get { return (!App.IsTrialTimeOut) ? _bIsOpen : false; }
            set
            {
                _bIsOpen = value;
            }
        }


        #region 项目文件操作函数

        /// <summary>
        /// Returns false for a blank or whitespace path, a missing file, a file GetFileType
        /// classifies as Error, or any section whose reader returns false; otherwise true. Only a
        /// fully read file changes curProInfo and ProInfos, and the two failure branches each show
        /// their own message box before returning.
        /// </summary>
        public bool OpenFile(string filePath)//打开文件
        {
            bool retVal = true;

            if (filePath == null || filePath.Trim() == "")
            {
                retVal = false;
            }
            else if (!File.Exists(filePath))
            {
                retVal = false;
            }
            else
            {
                CProjectInfo tmpProInfo = new CProjectInfo();
                tmpProInfo.m_OpenFileType = OpenFileType.JC6;
                tmpProInfo.strPath = filePath;

                // The whole file is loaded into memory at once and every section reader then works
                // on this array. The length is cast to int, so the buffer size equals the file
                // size in bytes.
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                int fileLen = (int)fs.Length;
                byte[] buffer = new byte[fileLen];
                fs.Read(buffer, 0, fileLen);
                fs.Close();

                // GetFileType returns the layout and also fills version fields on tmpProInfo, so
                // it has to run before any section reads; the JC6 value set just above is only a
                // starting value and is always replaced here.
                tmpProInfo.m_OpenFileType = GetFileType(buffer,filePath,tmpProInfo);

                // buffIndex is passed by ref through every reader, so each section starts where
                // the previous one stopped. The order of the reads below matches the order in
                // which SaveFile fills its buffers: header, Args, then Init, InitBalance,
                // Standard, Data, Conversion, Sensor, ExpPara, GPRS, then file data and
                // supplement. Reordering either side breaks round trips.
                int buffIndex = 0;
                List<bool> retList = new List<bool>();

                switch (tmpProInfo.m_OpenFileType)
                {
                    case OpenFileType.JC6:
                    case OpenFileType.NewJC6BasicOld:

                        #region JC6
                        // The newer layouts set Dot to 1 and the old ones to 0; other code reads
                        // this flag, and this method only chooses it by layout.
                        tmpProInfo.Dot = 1;
                        retList.Add(tmpProInfo.m_FileHeader.ReadFile(buffer, ref buffIndex));

                        retList.Add(tmpProInfo.m_Args.ReadFile(buffer, ref buffIndex));

                        retList.Add(tmpProInfo.m_ParaSetInit.ReadFile(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetInitBalance.ReadFile(buffer, ref buffIndex));

                        retList.Add(tmpProInfo.m_ParaSetStandard.ReadFile(buffer, ref buffIndex));

                        retList.Add(tmpProInfo.m_ParaSetData.ReadFile(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetConversion.ReadFile(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetSensor.ReadFile(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetExpPara.ReadFile(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetGPRS.ReadFile(buffer, ref buffIndex));

                        retList.Add(tmpProInfo.m_FileData.ReadFile(buffer, ref buffIndex));

                        retList.Add(tmpProInfo.m_ParaSupplement.ReadFile(buffer, ref buffIndex));
                        #endregion
                        break;
                    case OpenFileType.OldORG:
                    case OpenFileType.OldIXREMEX:
                        #region orgOrIxremex
                        // The old layouts use the ReadOld variants, read no Args block and no
                        // supplement, and read ParaSetData before ParaSetStandard, the reverse of
                        // the newer order. That order is fixed by how old files were written and
                        // must not be aligned with the JC6 branch.
                        tmpProInfo.Dot = 0;
                        retList.Add(tmpProInfo.m_FileHeader.ReadFile(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetInit.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetInitBalance.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetData.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetStandard.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetConversion.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetSensor.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetExpPara.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_ParaSetGPRS.ReadOld(buffer, ref buffIndex));
                        retList.Add(tmpProInfo.m_FileData.ReadOld(buffer, ref buffIndex));
                        #endregion
                        break;
                    // An Error layout reads nothing, so retList stays empty and the block below is
                    // skipped; the user sees this message, IsOpen is left as it was and the method
                    // returns false.
                    case OpenFileType.Error:
                        #region Error
                        EvMessageBox msgg = new EvMessageBox("打开文件失败！", 0);
                        bool? resultt = msgg.ShowDialog();
                        retVal = false;
                        #endregion
                        break;
                }

                // Both conditions keep the error message and the IsOpen update off the Error path.
                // For a recognised layout retList always has entries, because each branch adds one
                // result per section.
                if (tmpProInfo.m_OpenFileType != OpenFileType.Error&& retList.Count > 0)
                {
                    // A single false from any section rejects the whole file: the message is shown
                    // and tmpProInfo is discarded without touching curProInfo or ProInfos,
                    // although IsOpen below is still set true.
                    if (retList.Where(v => v == false).ToList().Count > 0)
                    {
                        EvMessageBox msg = new EvMessageBox("文件格式错误！", 0);
                        bool? result = msg.ShowDialog();
                        retVal = false;
                    }
                    else
                    {
                        // curProInfo is switched before Pretreatment and the later steps run, so
                        // code reached from those calls through curProInfo already sees the newly
                        // loaded project.
                        curProInfo = tmpProInfo;
                        tmpProInfo.m_data.Pretreatment();
                        // A file saved before its first reading gets the initial data, as after
                        // the parameter wizard.
                        if (tmpProInfo.m_data.M_struct.Count == 0)
                        {
                            tmpProInfo.m_data.GetInitData();
                        }
                        // Header template and channel states are set before the project is added
                        // to ProInfos, so listeners of the list see a prepared project.
                        InitProInfo(tmpProInfo);
                        ProInfos.Add(tmpProInfo);
                        // SaveIni copies settings only for the JC6 layouts, so opening an
                        // old-format file leaves the ini unchanged.
                        SaveIni(tmpProInfo);
                    }

                    IsOpen = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// 新加入的工程（打开的文件或手动记录）：表头模板与各通道状态
        /// </summary>
        public void InitProInfo(CProjectInfo proInfo)
        {
            // Lets the shared table header model pick up the header information it needs from this
            // project before the project is shown.
            App.PrintPageInfo.TableHeaderModel.GetModelInfo(proInfo);
            // All 16 sensor channels are rebuilt so SensorState equals SensorUsed: a used channel
            // becomes active and every other channel inactive. Both arrays must hold at least 16
            // entries or this loop throws.
            for (int i = 0; i < 16; i++)
            {
                proInfo.m_ParaSetSensor.SensorState[i] = false;
                if (proInfo.m_ParaSetSensor.SensorUsed[i])
                {
                    proInfo.m_ParaSetSensor.SensorState[i] = true;
                }
            }
        }

        /// <summary>
        /// Returns the result of SaveFile or OnSaveAs, or true when the overwrite prompt is closed
        /// without an answer, in which case nothing is written. With no path yet, the user is sent
        /// to Save As.
        /// </summary>
        public bool SaveCommand()//保存
        {
            bool retVal = true;
            if (curProInfo.strPath != null)
            {
                // Save always targets a .IXREMEX file next to the current path. An opened .org file is
                // therefore saved as a new .IXREMEX beside it and is not overwritten.
                string filePath = Path.GetDirectoryName(curProInfo.strPath) + "\\"
                    + Path.GetFileNameWithoutExtension(curProInfo.strPath) + ".IXREMEX";
                // An existing target triggers a yes/no prompt: yes overwrites through SaveFile, no
                // falls back to Save As so the user can pick another name. A target that does not
                // exist is written straight away with no prompt.
                if (File.Exists(filePath))
                {
                    EvMessageBox msg = new EvMessageBox(string.Format("是否要覆盖文件{0}？", filePath), 1);
                    bool? result = msg.ShowDialog();
                    if (result == true)
                    {
                        if (msg.isYes)
                        {
                            retVal = SaveFile(filePath);
                        }
                        else
                        {
                            retVal = OnSaveAs();
                        }
                    }
                }
                else
                {
                    retVal = SaveFile(filePath);
                }
            }
            else
            {
                retVal = OnSaveAs();
            }
            return retVal;
        }

        /// <summary>
        /// Opens a save dialog, refuses any name already used by an open project, then writes the
        /// current project: an .org name goes through SaveJC6 or SaveORG depending on the user's
        /// answer, any other name through SaveFile.
        /// </summary>
        public bool OnSaveAs()//另存为
        {
            bool retVal = true;
            SaveFileDialog sfg = new SaveFileDialog();
            sfg.Title = "保存JC6静载文件";
            // The suggested file name is the pile number of the current project, so an empty
            // PileNo gives an empty suggestion.
            sfg.FileName = curProInfo.m_ParaSetInit.PileNo;
            // The .org filter is offered only when App.FileProject.SaveOrg is set; otherwise the
            // user can only pick the analysis format in this dialog.
            if (App.FileProject.SaveOrg)
            {
                sfg.Filter = "静载分析文件(*.IXREMEX)|*.IXREMEX|静载原始文件(*.org)|*.org";
            }
            else
            {
                sfg.Filter = "静载分析文件(*.IXREMEX)|*.IXREMEX";
            }
            sfg.AddExtension = true;
            sfg.RestoreDirectory = true;

            bool? result = sfg.ShowDialog();

            if (result == true)
            {
                string filePath = sfg.FileName.ToString();

                // Exact, case-sensitive comparison against the stored paths of all open projects;
                // a path that differs only in letter case is not caught by this check.
                if (ProInfos.Select(v => v.strPath).ToList().Contains(filePath))
                {
                    EvMessageBox msg = new EvMessageBox("同名文件已打开，无法保存为此文件名！", 0);
                    bool? msgResult = msg.ShowDialog();
                    retVal = false;
                }
                else
                {
                    // The test is a case-sensitive substring search that must not start at index
                    // 0, so "C:\\a\\pile.org" matches while "pile.ORG" does not and is written by
                    // SaveFile. A folder name containing ".org" also matches.
                    if (filePath.IndexOf(".org") > 0)
                    {
                        // For an .org target the user picks the byte layout: yes writes the newer
                        // layout through SaveJC6, no writes the old layout through SaveORG.
                        // Closing the prompt writes nothing.
                        EvMessageBox msgConfirm = new EvMessageBox("是否保存为JC6数据？", 1);
                        result = msgConfirm.ShowDialog();
                        if (result == true)
                        {
                            if (msgConfirm.isYes)
                            {
                                SaveJC6(filePath);
                            }
                            else
                            {
                                SaveORG(filePath);
                            }
                        }
                    }
                    else
                    {
                        SaveFile(filePath);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Builds the whole file in memory and writes it in one go. A fixed 120-byte prefix holds
        /// the header followed by the Args offset table, and the parameter, data, log and
        /// supplement blocks follow in that order. Each block is first serialised into its own
        /// scratch buffer, and the index each writer leaves behind is that block's length.
        /// </summary>
        public bool SaveFile(string strPath)
        {
            bool retVal = true;

            CProjectInfo curFile = curProInfo;
            List<bool> retList = new List<bool>();

            // Scratch sizes are fixed: one million bytes each for parameters, data and log, and
            // one hundred thousand for the supplement. The final file uses only the lengths
            // actually written, not these capacities.
            byte[] parabuffer = new byte[1000000];
            int parabuffIndex = 0;

            retList.Add(curFile.m_ParaSetInit.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetInitBalance.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetStandard.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetData.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetConversion.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetSensor.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetExpPara.WriteFile(parabuffer, ref parabuffIndex));
            retList.Add(curFile.m_ParaSetGPRS.WriteFile(parabuffer, ref parabuffIndex));

            byte[] databuffer = new byte[1000000];
            int databuffIndex = 0;
            retList.Add(curFile.m_FileData.WriteDataFile(databuffer, ref databuffIndex));

            byte[] logbuffer = new byte[1000000];
            int logbuffIndex = 0;
            retList.Add(curFile.m_FileData.WriteLogFile(logbuffer, ref logbuffIndex));

            byte[] supplebuffer = new byte[100000];
            int suppleIndex = 0;
            retList.Add(curFile.m_ParaSupplement.WriteFile(supplebuffer, ref suppleIndex));


            // Total length is the 120-byte prefix plus the four block lengths. Example: parameters
            // 3000, data 5000, log 200, supplement 50 give a 8370-byte file.
            byte[] buffer = new byte[120 + parabuffIndex + databuffIndex + logbuffIndex + suppleIndex];
            int buffIndex = 0;
            // Header and Args are written from index 0 into the same prefix; together they must
            // fit in the first 120 bytes, because the parameter block is copied to offset 120 and
            // would overwrite their tail.
            retList.Add(curFile.m_FileHeader.WriteFile(buffer, ref buffIndex));

            // Offsets are set before Args.WriteFile so the table written into the prefix points at
            // the blocks. With the lengths above, ParaPos is 120, DataPos 3120, LogPos 8120 and
            // SupplePos 8320.
            curFile.m_Args.ParaPos = 120;
            curFile.m_Args.DataPos = curFile.m_Args.ParaPos + parabuffIndex;
            curFile.m_Args.LogPos = curFile.m_Args.DataPos + databuffIndex;
            curFile.m_Args.SupplePos = curFile.m_Args.LogPos + logbuffIndex;

            retList.Add(curFile.m_Args.WriteFile(buffer, ref buffIndex));

            // The four copies place each scratch buffer at its recorded offset; the loops copy
            // only the used length of each block, so the unused scratch space is never written to
            // disk.
            for (int i = 0; i < parabuffIndex; i++)
            {
                buffer[curFile.m_Args.ParaPos + i] = parabuffer[i];
            }
            for (int i = 0; i < databuffIndex; i++)
            {
                buffer[curFile.m_Args.DataPos + i] = databuffer[i];
            }
            for (int i = 0; i < logbuffIndex; i++)
            {
                buffer[curFile.m_Args.LogPos + i] = logbuffer[i];
            }
             for (int i = 0; i < suppleIndex; i++)
            {
                buffer[curFile.m_Args.SupplePos + i] = supplebuffer[i];
            }

            #region 判断保存是否出现错误
            // Errors are checked only after the whole buffer has been assembled. Any false result
            // shows a message and returns false before the file is opened, so an existing file on
            // disk is left untouched.
            if (retList.Count > 0)
            {
                if (retList.Where(v => v == false).ToList().Count > 0)
                {
                    EvMessageBox msg = new EvMessageBox("保存文件错误！", 0);
                    bool? result = msg.ShowDialog();
                    retVal = false;
                    return retVal;
                }
            }
            #endregion
            #region try-catch块-文件保存
            try
            {
                // GetAttributes returns flags whose string form lists names such as "ReadOnly";
                // when that name is present the attributes are reset to Normal so FileMode.Create
                // below can open the file for writing. Resetting to Normal also clears any other
                // attributes the file had.
                if (File.Exists(strPath))
                {
                    if (File.GetAttributes(strPath).ToString().IndexOf("ReadOnly") != -1)
                    {
                        File.SetAttributes(strPath, FileAttributes.Normal);
                    }
                }
                // FileMode.Create truncates an existing file, so a new save shorter than the old
                // file leaves no stale bytes at the end.
                FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write);
                fs.Write(buffer, 0, buffer.Length);
                fs.Close();
                // After a successful write the current project gets a new undo object, so edits
                // made before this save are no longer offered for undo.
                curProInfo.m_dataUndo = new Data_Undo();
            }
            catch (Exception eee)
            {
                // The exception text is shown to the user; retVal is not changed in this block.
                EvMessageBox msg = new EvMessageBox(eee.Message, 0);
                msg.ShowDialog();
            }
            #endregion
            return retVal;
        }

        /// <summary>
        /// Prepends the local time in yyyy-MM-dd HH:mm:ss form directly to the text with no
        /// separator and writes it as one line. FileMode.Append creates the file when it does not
        /// exist.
        /// </summary>
        public void AppendFile(string path, string str)//日志追加文件
        {
            str = DateTime.Now.ToString(@"yyyy-MM-dd HH:mm:ss") + str;
            FileStream fs = new FileStream(path, FileMode.Append);
            StreamWriter sw = new StreamWriter(fs);
            sw.WriteLine(str);
            sw.Flush();
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Writes the current project in the old field-by-field layout straight to the stream:
        /// numbers through MyBitConvert into the start of a 180-byte scratch buffer, text as GB2312
        /// in fixed-width zero-padded slots, and reserved gaps skipped with Seek. Row data is
        /// stored column by column. It always returns 0.
        /// </summary>
        public int SaveORG(string strPath)         //另存为org文件
        {
            int num, childNum, i;
            // One 180-byte scratch buffer serves every field. Each write sends only the first N
            // bytes, so a text slot never exceeds 180, and an encoded string longer than 180 bytes
            // makes GetBytes throw.
            byte[] buffer = new byte[180];
            string version = "IXREMEX-JC5A-2.3.0-20130618-2.3.60222BG";
            // FileMode.Create truncates, so an existing longer file leaves no bytes at the end.
            FileStream fs = System.IO.File.Open(strPath, System.IO.FileMode.Create);
            // The version text fills the first 40-byte slot. The buffer is still all zeros at this
            // point, so the rest of the slot after the encoded text is zero.
            System.Text.Encoding.GetEncoding("GB2312").GetBytes(version, 0, version.Length, buffer, 0);
            fs.Write(buffer, 0, 40);
            // Each numeric field is converted into the start of the scratch buffer, and only as
            // many bytes as the layout allots for that field are written.
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetInit.ExpType, buffer, 0);
            fs.Write(buffer, 0, 4);
            // The buffer is cleared before every text field so the slot is padded with zeros
            // rather than with bytes left from the previous number or string. A string whose
            // encoding is longer than the slot width is cut at the slot boundary.
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.ProName, 0,
                    curProInfo.m_ParaSetInit.ProName.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.PileNo, 0,
                    curProInfo.m_ParaSetInit.PileNo.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            MyBitConvert.DoubleInBytes(curProInfo.m_ParaSetGPRS.PosX, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.DoubleInBytes(curProInfo.m_ParaSetGPRS.PosY, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.Capacity, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.PileLen, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.PileDia, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetInit.BoardShape, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.BoardArea, buffer, 0);
            fs.Write(buffer, 0, 4);
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.JackNo, 0,
                    curProInfo.m_ParaSetInit.JackNo.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.DisNo, 0,
                    curProInfo.m_ParaSetInit.DisNo.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.PressureNo, 0,
                    curProInfo.m_ParaSetInit.PressureNo.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.CheckCompany, 0,
                    curProInfo.m_ParaSetInit.CheckCompany.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.CheckCompany, 0,
                    curProInfo.m_ParaSetInit.CheckCompany.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                // Dashes are removed so a value in "YYYY-MM-DD" form becomes eight characters and
                // fits the eight-byte date slot; a date stored in another form is written as it
                // is, cut at eight bytes.
                string strExpDate = curProInfo.m_ParaSetInit.ExpDate.Replace("-", "");
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(strExpDate, 0,
                    strExpDate.Length, buffer, 0);
                fs.Write(buffer, 0, 8);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.ExpTime, 0,
                    curProInfo.m_ParaSetInit.ExpTime.Length, buffer, 0);
                fs.Write(buffer, 0, 8);
            }
            // Reserved gaps in this layout are skipped with Seek instead of written; the gap
            // widths fix the offsets of every later field, so they must stay exactly as they are
            // for files to stay readable.
            fs.Seek(20, System.IO.SeekOrigin.Current);


            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.UpPileLen, buffer, 0);
            fs.Write(buffer, 0, 4);

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.PileMod, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.PegDensity, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.PileDrag, buffer, 0);
            fs.Write(buffer, 0, 4);


            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.MidPileLen, buffer, 0);
            fs.Write(buffer, 0, 4);


            fs.Seek(10, System.IO.SeekOrigin.Current);


            // Data parameters follow in the order the old reader expects: the subside values, then
            // the load limits, then the grade counts as Int32.
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.SubsideMultiply, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.SubsideAllow, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.MaxLoadTime, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.MaxSubside, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.MaxLoad, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.FirstLoad, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.AllowDrop, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.LoadGrade, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.UnloadGrade, buffer, 0);
            fs.Write(buffer, 0, 4);


            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.Standard, buffer, 0);
            fs.Write(buffer, 0, 4);

            for (i = 0; i < 9; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.LoadTime[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.LoadTime[10], buffer, 0);
            fs.Write(buffer, 0, 4);

            for (i = 0; i < 9; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.UnloadTime[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.UnloadTime[10], buffer, 0);
            fs.Write(buffer, 0, 4);


            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.PerUnloadTime, buffer, 0);
            fs.Write(buffer, 0, 4);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.LastTime, buffer, 0);
            fs.Write(buffer, 0, 4);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.DecideNum, buffer, 0);
            fs.Write(buffer, 0, 4);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.DecideTime, buffer, 0);
            fs.Write(buffer, 0, 4);

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetStandard.StopSubside, buffer, 0);
            fs.Write(buffer, 0, 4);

            // Booleans take one byte each in this layout, while Int32 and single fields take four.
            MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetStandard.FastLoad, buffer, 0);
            fs.Write(buffer, 0, 1);


            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.MaintainTime, buffer, 0);
            fs.Write(buffer, 0, 4);

            // A false byte and a zero single fill slots for which this writer has no project
            // value; newNum stays 0 and is reused below as the zero padding value.
            MyBitConvert.BooleanInBytes(false, buffer, 0);
            fs.Write(buffer, 0, 1);

            Single newNum = 0;
            MyBitConvert.SingleInBytes(newNum, buffer, 0);
            fs.Write(buffer, 0, 4);

            MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetData.CustomSetJia, buffer, 0);
            fs.Write(buffer, 0, 1);


            // This layout holds a single load set, so only fLoad[0] is written, with 20 entries
            // each from Jia and Xie; SaveJC6 stores all ten sets with more entries.
            for (i = 0; i < 20; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[0].Jia[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 20; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[0].Xie[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.PressureSensorPara, buffer, 0);
            fs.Write(buffer, 0, 4);


            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.NADH, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.NADL, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.SensorStress, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.JackStress, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.JackPress, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.JackNum, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.FA, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.FB, buffer, 0);
            fs.Write(buffer, 0, 4);

            for (i = 0; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.Pa[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.Stress[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            // The old layout has ten-slot blocks for these arrays; each block gets the first five
            // project values followed by five zero singles.
            for (i = 0; i < 5; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.StandardA[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 5; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(newNum, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 5; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.StandardB[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 5; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(newNum, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 5; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.JackPress, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 5; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(newNum, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 5; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.CheckValue[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 5; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(newNum, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 5; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.ShowValue[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 5; i < 10; i++)
            {
                MyBitConvert.SingleInBytes(newNum, buffer, 0);
                fs.Write(buffer, 0, 4);
            }

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.Conversion, buffer, 0);
            fs.Write(buffer, 0, 4);

            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetStandard.StandardName, 0,
                    curProInfo.m_ParaSetStandard.StandardName.Length, buffer, 0);
                fs.Write(buffer, 0, 40);
            }
            // Stored value is the first load set's MaxLoad divided by LoadGrade; for example a
            // MaxLoad of 4000 with 10 grades writes 400.
            MyBitConvert.SingleInBytes((curProInfo.m_ParaSetData.fLoad[0].MaxLoad / curProInfo.m_ParaSetData.LoadGrade), buffer, 0);
            fs.Write(buffer, 0, 4);

            // ExpUnit is stored one higher in this layout, so 0 is written as 1; SaveJC6 writes it
            // without the offset. Only the first byte placed in the buffer reaches the file.
            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetInit.ExpUnit + 1, buffer, 0);
            fs.Write(buffer, 0, 1);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.WeiShu, buffer, 0);
            fs.Write(buffer, 0, 1);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.TestMethod, buffer, 0);
            fs.Write(buffer, 0, 1);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.CycleNum, buffer, 0);
            fs.Write(buffer, 0, 1);

            // Four bytes are skipped before the load-box flag and 39 after the eight LoadUsed
            // flags; these fixed gaps keep the sensor block at the offset the old reader expects.
            fs.Seek(4, System.IO.SeekOrigin.Current);
            MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetExpPara.LoadBox, buffer, 0);//加载仪关机
            fs.Write(buffer, 0, 1);

            for (i = 0; i < 8; i++)
            {
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetExpPara.LoadUsed[i], buffer, 0);
                fs.Write(buffer, 0, 1);
            }

            fs.Seek(39, System.IO.SeekOrigin.Current);
            // Sensor data for 16 channels is written as four separate arrays, used flags,
            // directions, states and corrections, each finished before the next begins; channel
            // count and order must match the reader.
            for (i = 0; i < 16; i++)
            {
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetSensor.SensorUsed[i], buffer, 0);
                fs.Write(buffer, 0, 1);
            }

            for (i = 0; i < 16; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetSensor.SensorDirection[i], buffer, 0);
                fs.Write(buffer, 0, 1);
            }
            for (i = 0; i < 16; i++)
            {
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetSensor.SensorState[i], buffer, 0);
                fs.Write(buffer, 0, 1);
            }
            for (i = 0; i < 16; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetSensor.ValueRevision[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetSensor.SensorMax, buffer, 0);
            fs.Write(buffer, 0, 4);

            // Two reserved bytes sit between SensorMax and the sensor types, and 78 bytes after
            // Distance; both keep the following fields at fixed positions.
            fs.Seek(2, System.IO.SeekOrigin.Current);
            for (i = 0; i < 16; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetSensor.SensorType[i], buffer, 0);
                fs.Write(buffer, 0, 1);
            }

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetSensor.Distance, buffer, 0);
            fs.Write(buffer, 0, 4);


            fs.Seek(78, System.IO.SeekOrigin.Current);


            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.ExpSendType, buffer, 0);
            fs.Write(buffer, 0, 1);


            // Sixteen base values follow the send type byte, then the protection and auto flags as
            // single bytes and two speeds as singles.
            for (i = 0; i < 16; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.Basev[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.Protected, buffer, 0);
            fs.Write(buffer, 0, 1);

            MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.Auto, buffer, 0);
            fs.Write(buffer, 0, 1);

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.SpeedJiaZai, buffer, 0);//加载加荷速度
            fs.Write(buffer, 0, 4);

            MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.SpeedBuZai, buffer, 0);//加载加荷速度
            fs.Write(buffer, 0, 4);


            fs.Seek(3, System.IO.SeekOrigin.Current);

            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                // The two GPRS identifiers each take a 20-byte zero-padded slot, followed by a
                // seven-byte gap before the row data begins.
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetGPRS.InistID, 0,
                    curProInfo.m_ParaSetGPRS.InistID.Length, buffer, 0);
                fs.Write(buffer, 0, 20);
            }
            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetGPRS.LiuID, 0,
                    curProInfo.m_ParaSetGPRS.LiuID.Length, buffer, 0);
                fs.Write(buffer, 0, 20);
            }

            fs.Seek(7, System.IO.SeekOrigin.Current);




            // Main rows are stored column-wise: the count, then every Kongzai, every 19-byte time,
            // every Hezai, every YouYa, then channel by channel all Pile values. With 3 rows that
            // is 12, 57, 12 and 12 bytes, then 16 × 3 × 4 = 192 bytes of Pile data.
            List<Data_Struct> tmpStruct = curProInfo.m_FileData.M_FileDataStruct;

            num = tmpStruct.Count();//数据行

            MyBitConvert.Int32InBytes(num, buffer, 0);
            fs.Write(buffer, 0, 4);

            for (i = 0; i < num; i++)
            {
                MyBitConvert.SingleInBytes(tmpStruct[i].Kongzai, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < num; i++)
            {
                for (int n = 0; n < 180; n++)
                {
                    buffer[n] = 0;
                }
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(tmpStruct[i].StrTime, 0,
                    tmpStruct[i].StrTime.Length, buffer, 0);
                fs.Write(buffer, 0, 19);
            }
            for (i = 0; i < num; i++)
            {
                MyBitConvert.SingleInBytes(tmpStruct[i].Hezai, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < num; i++)
            {
                MyBitConvert.SingleInBytes(tmpStruct[i].YouYa, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 16; i++)
            {
                for (int j = 0; j < num; j++)
                {
                    MyBitConvert.SingleInBytes(tmpStruct[j].Pile[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
            }

            // Log entries follow the same columnar pattern: the count, all types as one byte each,
            // all contents in 30-byte slots, all times in 19-byte slots, then the old and new
            // values as singles.
            childNum = curProInfo.m_FileData.M_Log.Count();

            MyBitConvert.Int32InBytes(childNum, buffer, 0);
            fs.Write(buffer, 0, 4);

            for (i = 0; i < childNum; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_Log[i].Type, buffer, 0);
                fs.Write(buffer, 0, 1);

            }
            for (i = 0; i < childNum; i++)
            {
                for (int j = 0; j < 180; j++)
                {
                    buffer[j] = 0;
                }
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_Log[i].Content, 0,
                    curProInfo.m_FileData.M_Log[i].Content.Length, buffer, 0);
                fs.Write(buffer, 0, 30);
            }
            for (i = 0; i < childNum; i++)
            {
                for (int j = 0; j < 180; j++)
                {
                    buffer[j] = 0;
                }
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_Log[i].Time, 0,
                    curProInfo.m_FileData.M_Log[i].Time.Length, buffer, 0);
                fs.Write(buffer, 0, 19);
            }
            for (i = 0; i < childNum; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_Log[i].OrgData, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < childNum; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_Log[i].NewData, buffer, 0);
                fs.Write(buffer, 0, 4);
            }

            // Eight LoadArray columns follow, each holding one single per main row, and then the
            // eight multi-load factors and eight ranges.
            for (int j = 0; j < 8; j++)
            {
                for (i = 0; i < num && i < tmpStruct.Count(); i++)
                {
                    MyBitConvert.SingleInBytes(tmpStruct[i].LoadArray[j], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
            }

            for (i = 0; i < 8; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.MultiLoadFactor[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 8; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.MultiLoadRange[i], buffer, 0);
                fs.Write(buffer, 0, 4);
            }

            // A 200-byte gap and a two-byte zero precede the temp rows; childNum is set to 0 here
            // only so that this marker and the one after the temp rows are written as zero.
            fs.Seek(200, System.IO.SeekOrigin.Current);



            childNum = 0;
            MyBitConvert.Int32InBytes(childNum, buffer, 0);
            fs.Write(buffer, 0, 2);

            // Temp rows use the columnar pattern of the main rows plus two extra Int32 columns,
            // mLevel and mRow, at the end.
            num = curProInfo.m_FileData.M_FileDataStructTemp.Count();
            MyBitConvert.Int32InBytes(num, buffer, 0);
            fs.Write(buffer, 0, 4);
            for (i = 0; i < num; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].Kongzai, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < num; i++)
            {
                for (int n = 0; n < 180; n++)
                {
                    buffer[n] = 0;
                }
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].StrTime, 0,
                    curProInfo.m_FileData.M_FileDataStructTemp[i].StrTime.Length, buffer, 0);
                fs.Write(buffer, 0, 19);
            }
            for (i = 0; i < num; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].Hezai, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < num; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].YouYa, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 16; i++)
            {
                for (int j = 0; j < num; j++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[j].Pile[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
            }

            for (int j = 0; j < 8; j++)
            {
                for (i = 0; i < num; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].LoadArray[j], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
            }
            for(i=0; i<num; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].mLevel, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for(i=0; i<num; i++)
            {
                MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_FileDataStructTemp[i].mRow, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            MyBitConvert.Int32InBytes(childNum, buffer, 0);
            fs.Write(buffer, 0, 2);


            // YuYa rows repeat the columnar pattern without the level and row columns and end the
            // file, which stream Close then flushes.
            childNum = curProInfo.m_FileData.M_FileDataStructYuYa.Count();
            MyBitConvert.Int32InBytes(childNum, buffer, 0);
            fs.Write(buffer, 0, 4);
            for (i = 0; i < childNum; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[i].Kongzai, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < childNum; i++)
            {
                for (int n = 0; n < 180; n++)
                {
                    buffer[n] = 0;
                }
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_FileDataStructYuYa[i].StrTime, 0,
                    curProInfo.m_FileData.M_FileDataStructYuYa[i].StrTime.Length, buffer, 0);
                fs.Write(buffer, 0, 19);
            }
            for (i = 0; i < childNum; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[i].Hezai, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < childNum; i++)
            {
                MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[i].YouYa, buffer, 0);
                fs.Write(buffer, 0, 4);
            }
            for (i = 0; i < 16; i++)
            {
                for (int j = 0; j < childNum; j++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[j].Pile[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
            }
            for (int j = 0; j < 8; j++)
            {
                for (i = 0; i < childNum; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[i].LoadArray[j], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
            }
            fs.Close();
            return 0;
        }

        /// <summary>
        /// Writes the current project in the newer sequential layout. An 80-byte version text and a
        /// 40-byte reserved area come first, then all parameters, then YuYa, main and temp rows,
        /// then the log. Each record is written whole, unlike SaveORG's columns. Three stream
        /// positions recorded on the way are patched into bytes 80–91 at the end, and the method
        /// always returns 0.
        /// </summary>
        public int SaveJC6(string strPath)          //另存为JC6文件
        {
            // FileMode.Create truncates, so an existing longer file leaves no bytes at the end.
            FileStream fs = System.IO.File.Open(strPath, System.IO.FileMode.Create);
            int num, i, j;
            byte[] buffer = new byte[180];
            string date = "20210225";
            string JC6Num = "2.0.4";

            // The version text is built from hyphen-separated parts because GetFileType splits on
            // '-'. Part 1 contains JC6, so the file is read back as OpenFileType.JC6, and part 2
            // loses its dots to become 204, giving fileVer 4 when the path ends in .org.
            string jc6BBH = "IXREMEX";
            jc6BBH += "-";
            jc6BBH += "JC6C";
            jc6BBH += "-";
            jc6BBH += JC6Num;
            jc6BBH += "-";
            jc6BBH += date;
            jc6BBH += "-";
            jc6BBH += "2.0.230505";


            for (i = 0; i < 180; i++)
            {
                buffer[i] = 0;
            }
            {
                System.Text.Encoding.GetEncoding("GB2312").GetBytes(jc6BBH, 0, jc6BBH.Length, buffer, 0);
                fs.Write(buffer, 0, 80);
            }

            // Skips the rest of the 120-byte prefix; its first 12 bytes are filled with the
            // section offsets once they are known at the end.
            fs.Seek(40, System.IO.SeekOrigin.Current);//预留给文件头的信息

            int preLength = 0;
            int batLength = 0;
            int amdLength = 0;

                // Position after the prefix, so preLength is always 120; it marks where the
                // parameter block starts.
                preLength = (int)fs.Position;
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetInit.ExpType, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetInit.ExpUnit, buffer, 0);
                fs.Write(buffer, 0, 1);
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.PileNo, 0,
                        curProInfo.m_ParaSetInit.PileNo.Length, buffer, 0);
                    fs.Write(buffer, 0, 80);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.ProName, 0,
                        curProInfo.m_ParaSetInit.ProName.Length, buffer, 0);
                    fs.Write(buffer, 0, 80);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.CheckCompany, 0,
                        curProInfo.m_ParaSetInit.CheckCompany.Length, buffer, 0);
                    fs.Write(buffer, 0, 80);
                }
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.PileLen, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.PileDia, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetInit.BoardShape, buffer, 0);
                fs.Write(buffer, 0, 4);

                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.BoltLen, buffer, 0);
                fs.Write(buffer, 0, 4);

                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.BoardArea, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInit.Capacity, buffer, 0);
                fs.Write(buffer, 0, 4);
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.JackNo, 0, curProInfo.m_ParaSetInit.JackNo.Length, buffer, 0);
                    fs.Write(buffer, 0, 80);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.PressureNo, 0, curProInfo.m_ParaSetInit.PressureNo.Length, buffer, 0);
                    fs.Write(buffer, 0, 80);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.DisNo, 0, curProInfo.m_ParaSetInit.DisNo.Length, buffer, 0);
                    fs.Write(buffer, 0, 80);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    // Unlike SaveORG, the date keeps its dashes and gets a ten-byte slot, followed
                    // by an eight-byte time slot.
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.ExpDate, 0, curProInfo.m_ParaSetInit.ExpDate.Length, buffer, 0);
                    fs.Write(buffer, 0, 10);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetInit.ExpTime, 0, curProInfo.m_ParaSetInit.ExpTime.Length, buffer, 0);
                    fs.Write(buffer, 0, 8);
                }

                // Eighty reserved bytes separate the basic text fields from the balance
                // parameters.
                fs.Seek(80, System.IO.SeekOrigin.Current);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.UpPileLen, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.PileMod, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.PegDensity, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.PileDrag, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.MidPileLen, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetInitBalance.Add, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.Standard, buffer, 0);
                fs.Write(buffer, 0, 4);

                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetStandard.StandardName, 0,
                        curProInfo.m_ParaSetStandard.StandardName.Length, buffer, 0);
                    fs.Write(buffer, 0, 40);
                }

                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.TestMethod, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.CycleNum, buffer, 0);
                // CycleNum takes four bytes in this layout where SaveORG gives it one; each writer
                // sizes its fields for its own reader, so the two cannot share field code.
                fs.Write(buffer, 0, 4);
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetStandard.FastLoad, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.MaintainTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.PerUnloadTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.LastTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetStandard.IsConvergence, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.DecideNum, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.DecideTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetStandard.StopSubside, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.NonMaxStartTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.NonMaxFastTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.MaxStartTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.MaxFastTime, buffer, 0);
                fs.Write(buffer, 0, 4);

                // This layout stores 20 load times, 20 maximum load times and 20 unload times, all
                // as Int32.
                for (i = 0; i < 20; i++)
                {
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.LoadTime[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 20; i++)
                {
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.LoadMaxTime[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 20; i++)
                {
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetStandard.UnloadTime[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetStandard.IsImportStandard, buffer, 0);
                fs.Write(buffer, 0, 4);

                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.SubsideMultiply, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.SubsideAllow, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.MaxLoadTime, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.MaxSubside, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.LoadPressureValue, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.UnloadPressureValue, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.UpLift, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.Amend, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.PressureSensorPara, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.WeiShu, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.InitLoad, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetData.CustomSetJia, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetData.CustomSetXie, buffer, 0);
                fs.Write(buffer, 0, 1);

                // Ten load sets are written, each holding five scalars, 50 Jia values and 25 Xie
                // values: 20 + 200 + 100 = 320 bytes per set and 3200 bytes in all. fLoad must
                // hold ten sets with arrays of at least those lengths.
                for (i = 0; i < 10; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[i].MaxLoad, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[i].FirstLoad, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[i].AllowDrop, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.fLoad[i].LoadGrade, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.fLoad[i].UnloadGrade, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    for (j = 0; j < 50; j++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[i].Jia[j], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }
                    for (j = 0; j < 25; j++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_ParaSetData.fLoad[i].Xie[j], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }
                }

                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetData.ConversionType, buffer, 0);
                fs.Write(buffer, 0, 4);

                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.Conversion, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.NADH, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.NADL, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.SensorStress, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.JackStress, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.JackPress, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.JackNum, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.FA, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.FB, buffer, 0);
                fs.Write(buffer, 0, 4);
                for (i = 0; i < 10; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.Pa[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 10; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.Stress[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.StandardA[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.StandardB[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                // The Formula flag is written as a four-byte integer, 1 for true and 0 for false,
                // followed by the jack inner diameter and a 12-byte gap.
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetConversion.Formula ? 1 : 0, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.JackInnerDiameter, buffer, 0);
                fs.Write(buffer, 0, 4);
                fs.Seek(12, System.IO.SeekOrigin.Current);
                for (i = 0; i < 5; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.CheckValue[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 5; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.ShowValue[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.SingleLoadRange, buffer, 0);
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.SingleLoadFactor, buffer, 0);
                fs.Write(buffer, 0, 4);
                for (i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.MultiLoadRange[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetConversion.MultiLoadFactor[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 16; i++)
                {
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetSensor.SensorDirection[i], buffer, 0);
                    fs.Write(buffer, 0, 1);
                }
                for (i = 0; i < 16; i++)
                {
                    MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetSensor.SensorUsed[i], buffer, 0);
                    fs.Write(buffer, 0, 1);
                }
                for (i = 0; i < 16; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetSensor.ValueRevision[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetSensor.SensorMax, buffer, 0);
                fs.Write(buffer, 0, 4);

                // The 16 PanWen flags are packed into two bytes: bit i of the first for channels
                // 0–7, bit i−8 of the second for channels 8–15. Example: channels 0 and 3 set give
                // 1 | 8 = 9; channel 9 alone gives 2 in the second byte.
                num = 0;
                for (i = 0; i < 8; i++)
                {
                    if (curProInfo.m_ParaSetSensor.PanWen[i])
                    {
                        num = num | (1 << i);
                    }
                }
                MyBitConvert.Int32InBytes(num, buffer, 0);
                fs.Write(buffer, 0, 1);


                num = 0;
                for (i = 8; i < 16; i++)
                {
                    if (curProInfo.m_ParaSetSensor.PanWen[i])
                    {
                        num = num | (1 << (i - 8));
                    }
                }
                MyBitConvert.Int32InBytes(num, buffer, 0);
                fs.Write(buffer, 0, 1);

                for (i = 0; i < 16; i++)
                {
                    MyBitConvert.Int32InBytes(curProInfo.m_ParaSetSensor.SensorType[i], buffer, 0);
                    fs.Write(buffer, 0, 1);
                }
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetSensor.Distance, buffer, 0);
                fs.Write(buffer, 0, 4);
                // Each of the 16 sensor IDs gets a ten-byte zero-padded slot; SensorID must hold
                // 16 strings.
                for (i = 0; i < 16; i++)
                {
                    for (j = 0; j < 180; j++)
                    {
                        buffer[j] = 0;
                    }
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetSensor.SensorID[i], 0,
                        curProInfo.m_ParaSetSensor.SensorID[i].Length, buffer, 0);
                    fs.Write(buffer, 0, 10);
                }
                MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetExpPara.LoadBox, buffer, 0);
                fs.Write(buffer, 0, 1);

                for (i = 0; i < 8; i++)
                {
                    MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetExpPara.LoadUsed[i], buffer, 0);
                    fs.Write(buffer, 0, 1);
                }

                for (i = 0; i < 16; i++)
                {
                    MyBitConvert.BooleanInBytes(curProInfo.m_ParaSetExpPara.BaseStat[i], buffer, 0);
                    fs.Write(buffer, 0, 1);
                }
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.LiZeroYali, buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 8; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.LiZero[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                for (i = 0; i < 16; i++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.Basev[i], buffer, 0);
                    fs.Write(buffer, 0, 4);
                }
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.Auto, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.ExpSendType, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.Protected, buffer, 0);
                fs.Write(buffer, 0, 1);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.SpeedJiaZai, buffer, 0);//加载加荷速度
                fs.Write(buffer, 0, 4);
                MyBitConvert.SingleInBytes(curProInfo.m_ParaSetExpPara.SpeedBuZai, buffer, 0);//加载加荷速度
                fs.Write(buffer, 0, 4);
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetExpPara.ConnectType, buffer, 0);
                fs.Write(buffer, 0, 1);
                // GPRS data follows: a standard number, a 100-byte name, two 20-byte IDs, two
                // doubles of eight bytes each, a 16-byte slot, then a 16-byte gap.
                MyBitConvert.Int32InBytes(curProInfo.m_ParaSetGPRS.BiaoZhun, buffer, 0);
                fs.Write(buffer, 0, 4);

                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetGPRS.UploadName, 0,
                        curProInfo.m_ParaSetGPRS.UploadName.Length, buffer, 0);
                    fs.Write(buffer, 0, 100);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetGPRS.InistID, 0,
                        curProInfo.m_ParaSetGPRS.InistID.Length, buffer, 0);
                    fs.Write(buffer, 0, 20);
                }
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetGPRS.LiuID, 0,
                        curProInfo.m_ParaSetGPRS.LiuID.Length, buffer, 0);
                    fs.Write(buffer, 0, 20);
                }
                MyBitConvert.DoubleInBytes(curProInfo.m_ParaSetGPRS.PosX, buffer, 0);
                fs.Write(buffer, 0, 8);
                MyBitConvert.DoubleInBytes(curProInfo.m_ParaSetGPRS.PosY, buffer, 0);
                fs.Write(buffer, 0, 8);
                for (i = 0; i < 180; i++)
                {
                    buffer[i] = 0;
                }
                {
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_ParaSetGPRS.SGZH, 0,
                        curProInfo.m_ParaSetGPRS.SGZH.Length, buffer, 0);
                    fs.Write(buffer, 0, 16);
                }
                fs.Seek(16, System.IO.SeekOrigin.Current);

                // The position of the YuYa row count; it is stored as the second offset so a
                // reader can jump straight to the row blocks.
                batLength = (int)fs.Position;

                // Each YuYa record is 4 + 19 + 4 + 32 + 4 + 64 = 127 bytes: Kongzai, time, Hezai,
                // eight LoadArray values, YouYa and 16 Pile values, with the count written first.
                int yayaNum = curProInfo.m_FileData.M_FileDataStructYuYa.Count();
                MyBitConvert.Int32InBytes(yayaNum, buffer, 0);
                fs.Write(buffer, 0, 4);
                for (int n = 0; n < yayaNum; n++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[n].Kongzai, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    for (i = 0; i < 180; i++)
                    {
                        buffer[i] = 0;
                    }
                    {
                        System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_FileDataStructYuYa[n].StrTime, 0,
                            curProInfo.m_FileData.M_FileDataStructYuYa[n].StrTime.Length, buffer, 0);
                        fs.Write(buffer, 0, 19);
                    }

                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[n].Hezai, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    for (int m = 0; m < 8; m++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[n].LoadArray[m], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }

                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[n].YouYa, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    for (int m = 0; m < 16; m++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructYuYa[n].Pile[m], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }
                }

                // Main records add Interval and CycleNum between YouYa and the Pile values, making
                // 135 bytes each.
                num = curProInfo.m_FileData.M_FileDataStruct.Count;
                MyBitConvert.Int32InBytes(num, buffer, 0);
                fs.Write(buffer, 0, 4);
                for (int n = 0; n < num; n++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStruct[n].Kongzai, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    for (i = 0; i < 180; i++)
                    {
                        buffer[i] = 0;
                    }
                    {
                        System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_FileDataStruct[n].StrTime, 0,
                            curProInfo.m_FileData.M_FileDataStruct[n].StrTime.Length, buffer, 0);
                        fs.Write(buffer, 0, 19);
                    }

                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStruct[n].Hezai, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    for (int m = 0; m < 8; m++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStruct[n].LoadArray[m], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStruct[n].YouYa, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_FileDataStruct[n].Interval, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_FileDataStruct[n].CycleNum, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    for (int m = 0; m < 16; m++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStruct[n].Pile[m], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }
                }

                // Temp records keep the YuYa order and append mLevel and mRow after the Pile
                // values, also 135 bytes each.
                num = curProInfo.m_FileData.M_FileDataStructTemp.Count;
                MyBitConvert.Int32InBytes(num, buffer, 0);
                fs.Write(buffer, 0, 4);
                for (int n = 0; n < num; n++)
                {
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].Kongzai, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    for (i = 0; i < 180; i++)
                    {
                        buffer[i] = 0;
                    }
                    {
                        System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].StrTime, 0,
                            curProInfo.m_FileData.M_FileDataStructTemp[n].StrTime.Length, buffer, 0);
                        fs.Write(buffer, 0, 19);
                    }

                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].Hezai, buffer, 0);
                    fs.Write(buffer, 0, 4);
                    for (int m = 0; m < 8; m++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].LoadArray[m], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].YouYa, buffer, 0);
                    fs.Write(buffer, 0, 4);

                  

                    for (int m = 0; m < 16; m++)
                    {
                        MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].Pile[m], buffer, 0);
                        fs.Write(buffer, 0, 4);
                    }

                    MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].mLevel, buffer, 0);
                    fs.Write(buffer, 0, 4);

                    MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_FileDataStructTemp[n].mRow, buffer, 0);
                    fs.Write(buffer, 0, 4);
                }

                // The position of the log count becomes the third offset.
                amdLength = (int)fs.Position;
                int logNum = 0;
                logNum = curProInfo.m_FileData.M_Log.Count();

                MyBitConvert.Int32InBytes(logNum, buffer, 0);
                fs.Write(buffer, 0, 4);
                // Each log record is 69 bytes: a one-byte type, a 30-byte content slot, a 30-byte
                // time slot and two singles. The time slot is 30 bytes here against 19 in SaveORG.
                for (int n = 0; n != logNum; n++)
                {
                    MyBitConvert.Int32InBytes(curProInfo.m_FileData.M_Log[n].Type, buffer, 0);
                    fs.Write(buffer, 0, 1);
                    for (i = 0; i < 180; i++)
                    {
                        buffer[i] = 0;
                    }
                    {
                        System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_Log[n].Content, 0,
                            curProInfo.m_FileData.M_Log[n].Content.Length, buffer, 0);
                        fs.Write(buffer, 0, 30);
                    }
                    for (i = 0; i < 180; i++)
                    {
                        buffer[i] = 0;
                    }
                    {
                        System.Text.Encoding.GetEncoding("GB2312").GetBytes(curProInfo.m_FileData.M_Log[n].Time, 0,
                            curProInfo.m_FileData.M_Log[n].Time.Length, buffer, 0);
                        fs.Write(buffer, 0, 30);
                    }
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_Log[n].OrgData, buffer, 0);//贯入度
                    fs.Write(buffer, 0, 4);
                    MyBitConvert.SingleInBytes(curProInfo.m_FileData.M_Log[n].NewData, buffer, 0);//贯入度
                    fs.Write(buffer, 0, 4);
                }


            // Returns to byte 80 and writes the three recorded positions as Int32 values at bytes
            // 80, 84 and 88. This must happen after all the sections, because their sizes are only
            // known once written.
            fs.Seek(80, System.IO.SeekOrigin.Begin);
            MyBitConvert.Int32InBytes(preLength, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(batLength, buffer, 0);
            fs.Write(buffer, 0, 4);
            MyBitConvert.Int32InBytes(amdLength, buffer, 0);
            fs.Write(buffer, 0, 4);

            fs.Close();
            return 0;
        }

        /// <summary>
        /// Decides the layout from the file header and the extension and records version details on
        /// m_proInfo as a side effect. An empty file or an unrecognised header gives Error.
        /// </summary>
        private OpenFileType GetFileType(byte[] buffer, string filePath, CProjectInfo m_proInfo)
        {
            string extension = Path.GetExtension(filePath);
            OpenFileType retFileType = OpenFileType.Error;
            // The extension comparison is case-insensitive here, unlike the substring test in
            // OnSaveAs.
            bool isOrg = (extension.ToUpper() == ".ORG");

            if (buffer.Length != 0)
            {
                {
                    string[] info;
                    // The first 80 bytes are decoded as GB2312, NULs are turned into spaces, and
                    // the text is split on '-'. A file shorter than 80 bytes is decoded up to
                    // its own length.
                    info = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, 0, Math.Min(80, buffer.Length))
                        .Replace('\0', ' ').Trim().Split('-');
                    // At least four parts are required before part 1 and part 3 are read; part 1
                    // must contain JC6 for the newer layouts.
                    if (info.Count() >= 4 && info[1].Contains("JC6"))
                    {
                        #region JC6
                        // A part 3 containing BasicOld selects NewJC6BasicOld; both values are
                        // read with the same section order in OpenFile.
                        if (info[3].Contains("BasicOld"))
                        {
                            retFileType = OpenFileType.NewJC6BasicOld;
                        }
                        else
                        {
                            retFileType = OpenFileType.JC6;
                        }

                        if (isOrg)
                        {
                            // The version number is part 2 with its dots removed. For .org files
                            // 200 is subtracted, so "2.0.4" gives 204 and fileVer 4; for other
                            // files 500 is subtracted and 3 added, so "5.1.2" gives 15. A
                            // non-numeric part throws FormatException, which OpenFile does not
                            // catch.
                            int tmpVer = Convert.ToInt32(info[2].Replace(".", ""));
                            m_proInfo.fileVer = tmpVer - 200;
                        }
                        else
                        {
                            int tmpVer = Convert.ToInt32(info[2].Replace(".", ""));
                            m_proInfo.fileVer = tmpVer - 500 + 3;
                            // Part 3 is kept as FileTime only for the non-.org branch.
                            m_proInfo.FileTime = info[3];
                        }
                        #endregion
                    }
                    else
                    {
                        // A header that is not the newer kind is decoded again from its first 40
                        // bytes only, the width of the old version slot that SaveORG writes.
                        info = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, 0, Math.Min(40, buffer.Length))
                        .Replace('\0', ' ').Trim().Split('-');
                        if (info[0].CompareTo("JCIV") == 0 || info[0].CompareTo("jciv") == 0
                            || info[0].CompareTo("JCIII") == 0 || info[0].CompareTo("jciii") == 0)
                        {
                            // These prefixes only produce a message; the type stays Error, so
                            // OpenFile then shows its own open-failure message as well.
                            MessageBox.Show("数据无效！此数据为调试版本的采集软件保存的文件!");
                        }
                        else if (info[0] == "IXREMEX" || info[0] == "ixremex" || info[0] == "BAD")
                        {
                            // Part 2 must have at least three dot-separated numeric pieces; fewer
                            // throws IndexOutOfRangeException and a non-number throws
                            // FormatException.
                            string[] ver = info[2].Split('.');//分离软件版本号
                            m_proInfo.FileVar1 = Convert.ToInt32(ver[0]);
                            m_proInfo.FileVar2 = Convert.ToInt32(ver[1]);
                            m_proInfo.FileVar3 = Convert.ToInt32(ver[2]);
                            // The type comes from the extension and not from the header. .IXREMEX
                            // gives OldIXREMEX, .org in any case gives OldORG, and anything else gives
                            // Error even when the header is valid.
                            retFileType = (extension.ToUpper() == ".IXREMEX") ? OpenFileType.OldIXREMEX
                                : (isOrg ? OpenFileType.OldORG : OpenFileType.Error);

                            if (ver[0] == "3")
                            {
                                m_proInfo.isDownloadFile = true;
                            }
                            else
                            {
                                m_proInfo.isDownloadFile = false;
                            }

                            if (ver[0] == "6")
                            {
                                m_proInfo.isDownloadFile = true;
                            }
                            else
                            {
                                m_proInfo.isDownloadFile = false;
                            }
                        }
                    }
                }
            }
            return retFileType;
        }

        //from ini file
        public void LoadIni(CProjectInfo proFile)
        {
            // Loads the saved settings into proFile from the ini file in the application directory
            // and marks it as a JC6 project. Only the seven parameter sections read here are
            // filled, with no GPRS or data sections.
            string strIniPath = App.AppDirectory + "IXREMEX_INFO.ini";

            proFile.m_OpenFileType = OpenFileType.JC6;

            proFile.m_ParaSetInit.ReadSetInfo(strIniPath);
            proFile.m_ParaSetInitBalance.ReadSetInfo(strIniPath);
            proFile.m_ParaSetStandard.ReadSetInfo(strIniPath);
            proFile.m_ParaSetData.ReadSetInfo(strIniPath);
            proFile.m_ParaSetConversion.ReadSetInfo(strIniPath);
            proFile.m_ParaSetSensor.ReadSetInfo(strIniPath);
            proFile.m_ParaSetExpPara.ReadSetInfo(strIniPath);

            // A standard index beyond the list of standards for this experiment type is reset to
            // 0, so a stale ini cannot point past the end of the list. A negative index is not
            // changed.
            if (proFile.m_ParaSetStandard.Standard >= App.FileProject.Exps[proFile.m_ParaSetInit.ExpType].m_GuiFan.Count)
            {
                proFile.m_ParaSetStandard.Standard = 0;
            }
        }

        //save to ini file
        public void SaveIni(CProjectInfo proFile)
        {
            // Only the JC6 layouts are written to the ini, so settings from old-format files never
            // replace the stored defaults.
            if (proFile.m_OpenFileType == OpenFileType.JC6 || proFile.m_OpenFileType == OpenFileType.NewJC6BasicOld)
            {
                string strIniPath = App.AppDirectory + "IXREMEX_INFO.ini";
                proFile.m_ParaSetInit.SaveSetInfo(strIniPath);
                proFile.m_ParaSetInitBalance.SaveSetInfo(strIniPath);
                proFile.m_ParaSetStandard.SaveSetInfo(strIniPath);
                proFile.m_ParaSetData.SaveSetInfo(strIniPath);
                proFile.m_ParaSetConversion.SaveSetInfo(strIniPath);
                proFile.m_ParaSetSensor.SaveSetInfo(strIniPath);
                proFile.m_ParaSetExpPara.SaveSetInfo(strIniPath);
            }
        }

        //读取标准文件
        public bool LoadStandard(string strPath)
        {
            // Imports standard definitions from a binary file. After a five-byte version text and
            // an Int32 count, each record takes 587 bytes: type 4, name 40, two Int32 counts 8,
            // load and unload times 160, fast flag 4, four convergence blocks of 28 bytes, and 259
            // skipped bytes. Returns false for a blank or missing path or when any step throws.
            if (strPath == "" || !File.Exists(strPath))
            {
                return false;
            }

            try
            {
                byte[] tmpVer = new byte[4];
                byte[] tmpFileVer = new byte[200];

                FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                int fileLen = (int)fs.Length;
                byte[] buffer = new byte[fileLen];
                fs.Read(buffer, 0, fileLen);
                fs.Close();

                int buffIndex = 0;
                string strVer;
                // The version text is read and then left unused; only the index moves past it.
                strVer = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, buffIndex, 5).Replace('\0', ' ').Trim();
                {
                    buffIndex += 5;
                }
                int nCount;
                nCount = BitConverter.ToInt32(buffer, buffIndex);
                {
                    buffIndex += 4;
                }

                for (int i = 0; i < nCount; i++)
                {
                    GuiFan guiInfo;
                    guiInfo = new GuiFan();
                    guiInfo.LoadTime = new int[20];
                    guiInfo.UnloadTime = new int[20];
                    guiInfo.LoadCon = new Convergent[4];
                    for (int j = 0; j < 4; j++)
                    {
                        guiInfo.LoadCon[j] = default(Convergent);
                    }

                    // m_nSelectType chooses which entry of App.FileProject.Exps receives this
                    // standard, so it must be a valid index there.
                    guiInfo.m_nSelectType = BitConverter.ToInt32(buffer, buffIndex);
                    {
                        buffIndex += 4;
                    }
                    guiInfo.m_strGuiFan = System.Text.Encoding.GetEncoding("gb2312").GetString(buffer, buffIndex, 40).Replace('\0', ' ').Trim();
                    {
                        buffIndex += 40;
                    }
                    guiInfo.m_iLevelCycles = BitConverter.ToInt32(buffer, buffIndex);
                    {
                        buffIndex += 4;
                    }
                    guiInfo.m_iExpCycles = BitConverter.ToInt32(buffer, buffIndex);
                    {
                        buffIndex += 4;
                    }

                    for (int j = 0; j < 20; j++)
                    {
                        guiInfo.LoadTime[j] = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                    }
                    for (int j = 0; j < 20; j++)
                    {
                        guiInfo.UnloadTime[j] = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                    }

                    guiInfo.m_bFast = BitConverter.ToInt32(buffer, buffIndex);
                    {
                        buffIndex += 4;
                    }

                    for (int j = 0; j < 4; j++)
                    {
                        guiInfo.LoadCon[j].iSteadyType = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                        guiInfo.LoadCon[j].iConvergentType = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                        guiInfo.LoadCon[j].iPWCS = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                        guiInfo.LoadCon[j].iPWSJ = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                        guiInfo.LoadCon[j].iStartPWSJ = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                        guiInfo.LoadCon[j].iFastTime = BitConverter.ToInt32(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                        guiInfo.LoadCon[j].fPWBZ = BitConverter.ToSingle(buffer, buffIndex);
                        {
                            buffIndex += 4;
                        }
                    }

                    // The last 259 bytes of each record are skipped without being read.
                    buffIndex += 259;



                    // The new standard goes in before the current last entry. Example: with
                    // entries with IDs 0, 1 and 2, count is 2, the new one gets ID 2 and is placed
                    // at index 2, and the old last entry moves to index 3 and is given ID 3. An
                    // empty list makes count −1, the insert throws, and the catch returns false.
                    int count = App.FileProject.Exps[guiInfo.m_nSelectType].m_GuiFan.Count - 1;
                    CExpGuiFan expPara = new CExpGuiFan();
                    expPara.SetDefault();
                    expPara.ID = count;

                    expPara.StrName = guiInfo.m_strGuiFan;

                    // A fast flag of 0 fills the table form and 1 the fast form; any other value
                    // adds an entry with only SetDefault values and neither flag set.
                    if (guiInfo.m_bFast == 0)
                    {
                        expPara.isHasBiao = true;
                        // In both branches the first argument selects the direction: 1 receives
                        // the 20 load times and 0 the 20 unload times.
                        expPara.M_GuiFanBiao.SetExpTime(1,
                                                       guiInfo.LoadTime[0],
                                                       guiInfo.LoadTime[1],
                                                       guiInfo.LoadTime[2],
                                                       guiInfo.LoadTime[3],
                                                       guiInfo.LoadTime[4],
                                                       guiInfo.LoadTime[5],
                                                       guiInfo.LoadTime[6],
                                                       guiInfo.LoadTime[7],
                                                       guiInfo.LoadTime[8],
                                                       guiInfo.LoadTime[9],
                                                       guiInfo.LoadTime[10],
                                                       guiInfo.LoadTime[11],
                                                       guiInfo.LoadTime[12],
                                                       guiInfo.LoadTime[13],
                                                       guiInfo.LoadTime[14],
                                                       guiInfo.LoadTime[15],
                                                       guiInfo.LoadTime[16],
                                                       guiInfo.LoadTime[17],
                                                       guiInfo.LoadTime[18],
                                                       guiInfo.LoadTime[19]);
                        expPara.M_GuiFanBiao.SetExpTime(0,
                                                       guiInfo.UnloadTime[0],
                                                       guiInfo.UnloadTime[1],
                                                       guiInfo.UnloadTime[2],
                                                       guiInfo.UnloadTime[3],
                                                       guiInfo.UnloadTime[4],
                                                       guiInfo.UnloadTime[5],
                                                       guiInfo.UnloadTime[6],
                                                       guiInfo.UnloadTime[7],
                                                       guiInfo.UnloadTime[8],
                                                       guiInfo.UnloadTime[9],
                                                       guiInfo.UnloadTime[10],
                                                       guiInfo.UnloadTime[11],
                                                       guiInfo.UnloadTime[12],
                                                       guiInfo.UnloadTime[13],
                                                       guiInfo.UnloadTime[14],
                                                       guiInfo.UnloadTime[15],
                                                       guiInfo.UnloadTime[16],
                                                       guiInfo.UnloadTime[17],
                                                       guiInfo.UnloadTime[18],
                                                       guiInfo.UnloadTime[19]);

                        expPara.SetExpPara(0, guiInfo.LoadCon[0].fPWBZ, guiInfo.LoadCon[0].iPWCS, guiInfo.LoadCon[0].iPWSJ, guiInfo.LoadCon[0].iStartPWSJ,
                            guiInfo.LoadCon[0].iFastTime, guiInfo.LoadCon[1].iStartPWSJ, guiInfo.LoadCon[1].iFastTime, guiInfo.LoadCon[2].iFastTime,
                            guiInfo.LoadCon[3].iFastTime,guiInfo.LoadCon[0].iFastTime);
                    }

                    if (guiInfo.m_bFast == 1)
                    {
                        expPara.isHasFast = true;

                        // Convergence is switched on for the fast form only when the first
                        // convergence block has a steady type of 0.
                        expPara.M_GuiFanFast.bconvergence = (guiInfo.LoadCon[0].iSteadyType == 0) ? true : false;

                        expPara.M_GuiFanFast.SetExpTime(1,
                                                       guiInfo.LoadTime[0],
                                                       guiInfo.LoadTime[1],
                                                       guiInfo.LoadTime[2],
                                                       guiInfo.LoadTime[3],
                                                       guiInfo.LoadTime[4],
                                                       guiInfo.LoadTime[5],
                                                       guiInfo.LoadTime[6],
                                                       guiInfo.LoadTime[7],
                                                       guiInfo.LoadTime[8],
                                                       guiInfo.LoadTime[9],
                                                       guiInfo.LoadTime[10],
                                                       guiInfo.LoadTime[11],
                                                       guiInfo.LoadTime[12],
                                                       guiInfo.LoadTime[13],
                                                       guiInfo.LoadTime[14],
                                                       guiInfo.LoadTime[15],
                                                       guiInfo.LoadTime[16],
                                                       guiInfo.LoadTime[17],
                                                       guiInfo.LoadTime[18],
                                                       guiInfo.LoadTime[19]);
                        expPara.M_GuiFanFast.SetExpTime(0,
                                                       guiInfo.UnloadTime[0],
                                                       guiInfo.UnloadTime[1],
                                                       guiInfo.UnloadTime[2],
                                                       guiInfo.UnloadTime[3],
                                                       guiInfo.UnloadTime[4],
                                                       guiInfo.UnloadTime[5],
                                                       guiInfo.UnloadTime[6],
                                                       guiInfo.UnloadTime[7],
                                                       guiInfo.UnloadTime[8],
                                                       guiInfo.UnloadTime[9],
                                                       guiInfo.UnloadTime[10],
                                                       guiInfo.UnloadTime[11],
                                                       guiInfo.UnloadTime[12],
                                                       guiInfo.UnloadTime[13],
                                                       guiInfo.UnloadTime[14],
                                                       guiInfo.UnloadTime[15],
                                                       guiInfo.UnloadTime[16],
                                                       guiInfo.UnloadTime[17],
                                                       guiInfo.UnloadTime[18],
                                                       guiInfo.UnloadTime[19]);

                        expPara.SetExpPara(1, guiInfo.LoadCon[0].fPWBZ, guiInfo.LoadCon[0].iPWCS, guiInfo.LoadCon[0].iPWSJ, guiInfo.LoadCon[0].iStartPWSJ,
                            guiInfo.LoadCon[0].iFastTime, guiInfo.LoadCon[1].iStartPWSJ, guiInfo.LoadCon[1].iFastTime, guiInfo.LoadCon[2].iFastTime,
                            guiInfo.LoadCon[3].iFastTime,guiInfo.LoadCon[0].iFastTime);
                    }
                    // The new entry is inserted first and then the entry now at the end gets its
                    // new ID; reversing the two steps would renumber the wrong entry.
                    App.FileProject.Exps[guiInfo.m_nSelectType].m_GuiFan.Insert(count, expPara);
                    App.FileProject.Exps[guiInfo.m_nSelectType].m_GuiFan[App.FileProject.Exps[guiInfo.m_nSelectType].m_GuiFan.Count - 1].ID = count + 1;
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a file shorter than its count says or an index that Exps
                // does not hold, ends the import with false. Standards already inserted by earlier
                // records stay in App.FileProject.
                return false;
            }

            return true;
        }
        #endregion

        #region NotificationObject 实现
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

}
