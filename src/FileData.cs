/*
 * Converts test records and logs between lists held in memory and a binary byte buffer. Two
 * layouts are handled: a newer one stored row by row and an older one stored column by column.
 * ReadFile, WriteDataFile and WriteLogFile use the newer layout, with fixed-width GB2312 text
 * slots and four-byte numbers. ReadOld parses the older layout, works out a reading interval for
 * each reading, rebuilds times, and reads optional trailing blocks depending on the version
 * string. Both readers append to three record lists and one log list on the instance, and read
 * settings from the shared CProjectInfo or write settings back into it. Every read and write
 * method moves the caller's offset, so the caller can see where it stopped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.ComponentModel;
namespace TELVILIA
{
    /// <summary>
    /// Holds the parsed records of one test together with the CProjectInfo they belong to. The read
    /// methods of this class append to the lists and never clear them.
    /// </summary>
    [Serializable]
    public class FileData : INotifyPropertyChanged
    {
        /////////////////////////////////////////////////// 成员变量
        // 测试信息
        public CProjectInfo M_proInfo { get; set; }
        // 数据
        public List<Data_Struct> M_FileDataStructYuYa { get; set; }
        /// <summary>
        /// Main record list. It is filled from the second section of the newer layout or from the
        /// column blocks of the older one. WriteDataFile writes it, possibly with extra rows
        /// inserted.
        /// </summary>
        public List<Data_Struct> M_FileDataStruct { get; set; }
        /// <summary>
        /// Third record list. Each of its records also carries the level and row numbers (mLevel,
        /// mRow), which are read and written with it.
        /// </summary>
        public List<Data_Struct> M_FileDataStructTemp { get; set; }
        // 日志
        public List<Log_Struct> M_Log { get; set; }
        ///////////////////////////////////////////////////
        // 构造函数
        public FileData(CProjectInfo proInfo)
        {
            // Keeps a reference to the shared project info. ReadFile takes its data and log
            // positions from it, and ReadOld both reads its settings and writes TestMethod,
            // CycleNum and conversion factors back into it.
            M_proInfo = proInfo;

            // The lists start empty and nothing in this class clears them, so calling a read
            // method twice on one instance appends the second file's records after the first.
            M_FileDataStructYuYa = new List<Data_Struct>();
            M_FileDataStruct = new List<Data_Struct>();
            M_FileDataStructTemp = new List<Data_Struct>();

            M_Log = new List<Log_Struct>();
        }
        ///////////////////////////////////////////////////
        /// <summary>
        /// 读取文件数据
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool ReadFile(byte[] buffer, ref int offset)
        {
            // Any exception inside the try, such as reading past the end of a buffer that is too
            // short, is caught and becomes a false result. Records parsed before the failure stay
            // in the lists.
            bool bRet = true;

            // The value of offset passed in is ignored. Reading starts at the stored data
            // position, and the log section is later found at its own stored position, not after
            // the last record.
            try
            {
                // 偏移量赋值
                offset = M_proInfo.m_Args.DataPos;

                // 判断是否显示参照点读数
                JudgeType();

                // 预压数据
                Int32 dataCount = BitConverter.ToInt32(buffer, offset);

                // A negative count rejects the file. A count of zero skips this section and moves
                // on to the next count.
                if (dataCount < 0)
                {
                    bRet = false;

                    return bRet;
                }

                // The offset moves past the count only after the sign check, so on rejection
                // offset still points at the count.
                offset += 4;

                // Each record of this first section is 127 bytes: Kongzai 4, time text 19, Hezai
                // 4, eight load floats 32, YouYa 4, and sixteen pile floats 64.
                for (int index = 0; index < dataCount; ++index)
                {
                    Data_Struct data = new Data_Struct();
                    // The arrays are sized here, so every parsed record has 16 pile channels and 8
                    // load channels, matching the fixed counts the writers emit.
                    data.Pile = new float[16];
                    data.LoadArray = new float[8];

                    data.Kongzai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    // The time is a fixed 19-byte GB2312 slot, the length of yyyy-MM-dd HH:mm:ss.
                    // NUL padding becomes spaces and is trimmed, so a short slot gives a shorter
                    // string and an all-NUL slot gives an empty one.
                    data.StrTime = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0',' ').Trim();

                    offset += 19;

                    // 校验荷载
                    data.Hezai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    for (int i = 0; i < 8; ++i)
                    {
                        data.LoadArray[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    data.YouYa = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    for (int i = 0; i < 16; ++i)
                    {
                        data.Pile[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    // Records are appended in file order, so a list index equals the record's
                    // position in this section.
                    M_FileDataStructYuYa.Add(data);
                }

                // 实验数据
                dataCount = BitConverter.ToInt32(buffer, offset);

                if (dataCount < 0)
                {
                    bRet = false;

                    return bRet;
                }

                offset += 4;

                // Records of this second section are 135 bytes: the 127-byte layout plus Interval
                // and CycleNum, stored as two Int32 values between YouYa and the pile channels.
                for (int index = 0; index < dataCount; ++index)
                {
                    Data_Struct data = new Data_Struct();
                    data.Pile = new float[16];
                    data.LoadArray = new float[8];

                    // 空载数据
                    data.Kongzai = BitConverter.ToSingle(buffer, offset);

                    // 空载等于0.01（经验判定空载文件）
                    if(data.Kongzai < 0.01f)
                    {
                        // Any value below 0.01, negatives included, is stored as 0. For example,
                        // 0.004 and -0.2 both become 0, while 0.01 is kept.
                        data.Kongzai = 0;
                    }

                    offset += 4;
                    // 时间
                    data.StrTime = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();

                    offset += 19;

                    // 校验荷载
                    data.Hezai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    for (int i = 0; i < 8; ++i)
                    {
                        data.LoadArray[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    data.YouYa = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    // 间隔时间
                    data.Interval = BitConverter.ToInt32(buffer, offset);

                    offset += 4;

                    // 基桩循环次数
                    data.CycleNum = BitConverter.ToInt32(buffer, offset);

                    offset += 4;

                    for (int i = 0; i < 16; ++i)
                    {
                        data.Pile[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    // The starting value of date is overwritten by TryParse and never used. Only
                    // the success flag matters.
                    DateTime date = DateTime.Now;

                    // When the stored time text does not parse, a time is rebuilt from the
                    // previous record's time plus this record's Interval in minutes. For example,
                    // 10:00:00 with Interval 5 gives 10:05:00. The first record uses the test
                    // start date and time from the project settings instead.
                    if (!DateTime.TryParse(data.StrTime, out date))
                    {
                        if (index > 0 && M_FileDataStruct.Count > 0)
                        {
                            DateTime dt = Convert.ToDateTime(M_FileDataStruct[M_FileDataStruct.Count - 1].StrTime);

                            // The rebuilt text uses the same 19-character format as the file slot,
                            // so a later record can parse it when it falls back to this one.
                            data.StrTime = dt.AddMinutes(data.Interval).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else if (index == 0)
                        {
                            DateTime dt = Convert.ToDateTime(M_proInfo.m_ParaSetInit.ExpDate + " " + M_proInfo.m_ParaSetInit.ExpTime);

                            data.StrTime = dt.AddMinutes(data.Interval).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    // The record is appended after its time is repaired, so the next record's
                    // fallback builds on the repaired value.
                    M_FileDataStruct.Add(data);
                }

                // 实验温度
                dataCount = BitConverter.ToInt32(buffer, offset);

                if (dataCount < 0)
                {
                    bRet = false;

                    return bRet;
                }

                offset += 4;

                // Third-section records are also 135 bytes: the 127-byte layout followed by Int32
                // level and row numbers. This section stores no Interval or CycleNum.
                for (int index = 0; index < dataCount; ++index)
                {
                    Data_Struct data = new Data_Struct();
                    data.Pile = new float[16];
                    data.LoadArray = new float[8];

                    // 空载数据
                    data.Kongzai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    data.StrTime = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();

                    offset += 19;

                    // 校验荷载
                    data.Hezai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    for (int i = 0; i < 8; ++i)
                    {
                        data.LoadArray[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    data.YouYa = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    for (int i = 0; i < 16; ++i)
                    {
                        data.Pile[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    // 层号
                    data.mLevel = BitConverter.ToInt32(buffer, offset);

                    offset += 4;

                    // 行号
                    data.mRow = BitConverter.ToInt32(buffer, offset);

                    offset += 4;

                    DateTime date = DateTime.Now;

                    if (!DateTime.TryParse(data.StrTime, out date))
                    {
                        // The fallback takes its base time from the last record of the main list
                        // filled above, not from this section's own records.
                        if (index > 0 && M_FileDataStruct.Count > 0)
                        {
                            DateTime dt = Convert.ToDateTime(M_FileDataStruct[M_FileDataStruct.Count - 1].StrTime);

                            data.StrTime = dt.AddMinutes(data.Interval).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        else if (index == 0)
                        {
                            DateTime dt = Convert.ToDateTime(M_proInfo.m_ParaSetInit.ExpDate + " " + M_proInfo.m_ParaSetInit.ExpTime);

                            data.StrTime = dt.AddMinutes(data.Interval).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }

                    M_FileDataStructTemp.Add(data);
                }

                // 更新偏移量
                offset = M_proInfo.m_Args.LogPos;
                // 日志结构体数量
                Int32 logCount = BitConverter.ToInt32(buffer, offset);

                // The log count is read at the stored log position, so any bytes between the end
                // of the third section and that position are skipped.
                if (logCount < 0)
                {
                    bRet = false;

                    return bRet;
                }


                offset += 4;

                // Each log record is 58 bytes: one type byte, 30 bytes of content text, 19 bytes
                // of time text, then two floats for the old and new values.
                for (int index = 0; index < logCount; ++index)
                {
                    Log_Struct log = new Log_Struct();

                    // Ids are 1-based positions in the file. For example, the third log record
                    // gets Id 3.
                    log.Id = index + 1;
                    // The type is a single unsigned byte, so values 0 to 255 reach JudgeLogType,
                    // where anything above 3 maps to the generic label.
                    log.Type = buffer[offset];

                    offset += 1;

                    log.StrType = JudgeLogType(log.Type);

                    log.Content = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 30).Replace('\0', ' ').Trim();

                    offset += 30;

                    log.Time = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();

                    // 新民规2014规范，结构体变为19个字节，时间变化是不一样的
                    offset += 19;

                    // 2.27日修改，新2014规范不生成此格式时间
                    DateTime date = DateTime.Now;
                    // An unparsable log time is replaced by one minute after the time of the last
                    // main record, so a last record at 10:05:00 gives 10:06:00. This needs at
                    // least one main record; with none, the index throws and the catch returns
                    // false.
                    if (!DateTime.TryParse(log.Time, out date))
                    {
                        DateTime dt = Convert.ToDateTime(M_FileDataStruct[M_FileDataStruct.Count - 1].StrTime);

                        log.Time = dt.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // The old and new values follow the time slot directly, so the 19-byte advance
                    // above must happen before these reads.
                    log.OrgData = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    log.NewData = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    // Logs are kept here in file order and without filtering, unlike ReadOld,
                    // which drops some entries.
                    M_Log.Add(log);
                }
            }
            catch (Exception)
            {
                bRet = false;
            }

            return bRet;
        }
        /// <summary>
        /// 读取旧文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool ReadOld(byte[] buffer, ref int offset)
        {
            // Unlike ReadFile, parsing starts at the offset the caller passes in. The older layout
            // stores each field as a column: all Kongzai values, then all times, all Hezai values,
            // all YouYa values, then the pile channels one channel at a time.
            bool bRet = true;

            try
            {
                // 判断是否显示参照点读数
                JudgeType();

                int dataCount = BitConverter.ToInt32(buffer, offset);

                // The count bytes are consumed before the sign check, so a rejected file leaves
                // offset four bytes further on.
                offset += 4;

                // 负值为上传标志
                if (dataCount < 0)
                {
                    return false;
                }

                // This first column creates the records. Every later column fills the same records
                // by index, so the order of these loops must follow the file order.
                for (int index = 0; index < dataCount; ++index)
                {
                    Data_Struct data = new Data_Struct();
                    data.Pile = new float[16];
                    data.LoadArray = new float[8];

                    // 荷载
                    data.Kongzai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;

                    M_FileDataStruct.Add(data);
                }

                // kongzai数据非常相近就认为是同一级数据，所以kongzai数据要加强精度
                // 获取级数
                float load = M_FileDataStruct[0].Kongzai;
                // Grouping pass. A reading more than 0.01 away from the current level's first
                // value starts a new level and gets Interval 0. A reading within 0.01 gets an
                // interval from the standard's tables, chosen by how far into the level it is.
                int step = 0;
                // isChange tracks the direction. A rise of more than 0.1 marks loading and a fall
                // of more than 0.1 marks unloading. A change between 0.01 and 0.1 starts a new
                // level but keeps the previous direction.
                bool isChange = true;   // 判断是否上汤

                for (int index = 0; index < dataCount; ++index)
                {
                    // Example with Kongzai 0, 0, 10, 10, 10, 5, 5 and MaxLoad above 10. Index 0
                    // starts a level. Index 1 gets LoadTime[0]. Index 2 starts a loading level,
                    // and indexes 3 and 4 get LoadTime[0] and LoadTime[1]. Index 5 starts an
                    // unloading level, and index 6 gets UnloadTime[0].
                    if (index == 0 || Math.Abs((M_FileDataStruct[index].Kongzai - load)) > 0.01f)
                    {
                        step = 0;

                        M_FileDataStruct[index].Interval = 0;

                        if (M_FileDataStruct[index].Kongzai - load > 0.1)
                        {
                            isChange = true;
                        }
                        else if (load - M_FileDataStruct[index].Kongzai > 0.1)
                        {
                            isChange = false;
                        }

                        load = M_FileDataStruct[index].Kongzai;
                    }
                    else
                    {
                        if (isChange)
                        {
                            M_FileDataStruct[index].Interval = M_proInfo.m_ParaSetStandard.LoadTime[step];

                            // A reading at the first load entry's MaxLoad, or within 0.0005 below
                            // it, takes its interval from LoadMaxTime instead. With MaxLoad 10, a
                            // reading of 9.9996 already counts as maximum.
                            if ((M_FileDataStruct[index].Kongzai + 0.0005f) > M_proInfo.m_ParaSetData.fLoad[0].MaxLoad)
                            {
                                M_FileDataStruct[index].Interval = M_proInfo.m_ParaSetStandard.LoadMaxTime[step];
                            }
                        }
                        else
                        {
                            M_FileDataStruct[index].Interval = M_proInfo.m_ParaSetStandard.UnloadTime[step];
                        }

                        // The table position stops at 19, so the 21st and later readings after a
                        // level's first reading all use entry 19.
                        step = (step >= 19) ? 19 : (step + 1);
                    }
                }

                // 判断文件版本
                bool bIs2_3or4_3 = false;
                // The version string is split on dots and each part is converted to an integer. A
                // non-numeric part makes Convert.ToInt32 throw, and the catch returns false.
                string[] allVer = M_proInfo.m_FileHeader.FileVersion.Split('.');
                // bIs2_3or4_3 chooses 19-byte full time fields over 8-byte clock-only fields. It
                // is true for 2.3 and later within major 2, and for 4.2.8 or 4.3 and later within
                // major 4. For major 3 it is true only with the open type checked below. For
                // example, 4.2.7 gives false and 4.2.8 gives true.
                if (Convert.ToInt32(allVer[0]) == 2)
                {
                    if (Convert.ToInt32(allVer[1]) >= 3)
                    {
                        bIs2_3or4_3 = true;
                    }
                    else
                    {
                        bIs2_3or4_3 = false;
                    }
                }
                else if (Convert.ToInt32(allVer[0]) == 4)
                {
                    if ((Convert.ToInt32(allVer[1]) == 2 && Convert.ToInt32(allVer[2]) >= 8) || Convert.ToInt32(allVer[1]) >= 3)
                    {
                        bIs2_3or4_3 = true;
                    }
                    else
                    {
                        bIs2_3or4_3 = false;
                    }
                }
                else if (Convert.ToInt32(allVer[0]) == 3)
                {
                    // 旧的RSM会出现保存为3.1.1或者3.1.2.二进制
                    if (M_proInfo.m_OpenFileType == OpenFileType.OldIXREMEX)
                    {
                        // Within major 3 the same thresholds as for major 4 apply.
                        if ((Convert.ToInt32(allVer[1]) == 2 && Convert.ToInt32(allVer[2]) >= 8) || Convert.ToInt32(allVer[1]) >= 3)
                        {
                            bIs2_3or4_3 = true;
                        }
                        else
                        {
                            bIs2_3or4_3 = false;
                        }
                    }
                }

                // 往后是时间
                string strTime = M_proInfo.m_ParaSetInit.ExpDate + " ";
                string tempStrTime = string.Empty;
                string strPreTime = string.Empty;

                // Clock-only times get a date part added. The first takes the test date. Each
                // later one takes the first 11 characters of the previous full time, meaning its
                // date and the following space.
                if (bIs2_3or4_3 == false)
                {
                    for (int index = 0; index < dataCount; ++index)
                    {
                        if (index > 0)
                        {
                            // Substring(0, 11) takes the date and space from the previous result,
                            // which carries forward any day change JudgeTime introduced.
                            tempStrTime = strPreTime.Substring(0, 11);
                        }
                        else
                        {
                            tempStrTime = strTime;
                        }

                        tempStrTime += System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 8).Replace('\0', ' ').Trim();

                        if (index > 0)
                        {
                            // JudgeTime moves the date forward one day when the clock value is
                            // earlier than the previous reading. So 23:58:00 followed by 00:02:00
                            // lands the second reading on the following day.
                            tempStrTime = JudgeTime(tempStrTime, strPreTime);
                        }

                        strPreTime = tempStrTime;

                        M_FileDataStruct[index].StrTime = tempStrTime;

                        offset += 8;
                    }
                }
                else
                {
                    // Newer versions store the full 19-character date and time for each reading.
                    // It is used as read, with no rollover check.
                    for (int index = 0; index < dataCount; ++index)
                    {
                        tempStrTime = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();
                        M_FileDataStruct[index].StrTime = tempStrTime;

                        offset += 19;
                    }
                }

                // 校验荷载
                for (int index = 0; index < dataCount; ++index)
                {
                    // Hezai and YouYa each take one float column of dataCount entries, so together
                    // they advance offset by 8 × dataCount bytes.
                    M_FileDataStruct[index].Hezai = BitConverter.ToSingle(buffer, offset);

                    offset += 4;
                }

                // 油压
                for (int index = 0; index < dataCount; ++index)
                {
                    M_FileDataStruct[index].YouYa = BitConverter.ToSingle(buffer, offset);

                    offset += 4;
                }

                // 永远补偿补充
                if (dataCount > 0)
                {
                    // If every YouYa value lies within 0.000001 of the first, the whole column is
                    // replaced by -1. With one record the comparison loop does not run, so a
                    // single reading is also set to -1.
                    bool isNoYYBC = true;

                    float youYa = M_FileDataStruct[0].YouYa;

                    // 补充永远补偿补充   7.2.23
                    for (int index = 1; index < dataCount; ++index)
                    {
                        if (M_FileDataStruct[index].YouYa > youYa + 0.000001 || M_FileDataStruct[index].YouYa < youYa - 0.000001)
                        {
                            isNoYYBC = false;
                        }
                    }

                    if (isNoYYBC)
                    {
                        for (int index = 0; index < dataCount; ++index)
                        {
                            M_FileDataStruct[index].YouYa = -1;
                        }
                    }
                }

                // 传感器数据
                for (int j = 0; j < 16; j++)
                {
                    // Pile data is stored channel by channel: all readings of channel 0, then
                    // channel 1, and so on. Value j of reading index sits 4 × (j × dataCount +
                    // index) bytes after the start of the column block.
                    for (int index = 0; index < dataCount; ++index)
                    {
                        M_FileDataStruct[index].Pile[j] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }
                }

                // 通过canshu获取循环次数
                var temp = new List<float>();

                // 基桩静载修改
                if (M_proInfo.m_TestType == TestType.HorizontalStaticLoad)
                {
                    // Cycle detection runs only for horizontal static load tests whose TestMethod
                    // is outside 0 and 1. It then settles TestMethod to 0 or 1 in the shared
                    // settings.
                    if (M_proInfo.m_ParaSetStandard.TestMethod < 0 || M_proInfo.m_ParaSetStandard.TestMethod > 1)
                    {
                        // 基桩静载，当不是普通慢速循环维持，跳过
                        float org = M_FileDataStruct[0].Kongzai;
                        // Collects Kongzai values from the start until one exceeds the first value
                        // by more than 1, so only the opening stretch of readings near the
                        // starting load is examined.
                        for (int index = 0; index < dataCount; ++index)
                        {
                            if (M_FileDataStruct[index].Kongzai - org > 1)
                            {
                                break;
                            }
                            temp.Add(M_FileDataStruct[index].Kongzai);
                        }

                        int iCycle = 0;
                        // Counts falls of more than 1 between neighbouring collected values. With
                        // a first value of 5 and collected values 5, 5.8, 4.5, there is one fall
                        // (1.3), so iCycle is 1.
                        for (int index = 0; index < temp.Count - 1; index++)
                        {
                            if (temp[index] - temp[index + 1] > 1)
                                iCycle += 1;
                        }
                        // No fall sets TestMethod to 1. At least one fall sets it to 0, and
                        // CycleNum takes the counted falls only when its stored value is outside 1
                        // to 5, so a stored value in that range is kept.
                        if (iCycle <= 0)
                        {
                            M_proInfo.m_ParaSetStandard.TestMethod = 1;
                        }
                        else
                        {
                            M_proInfo.m_ParaSetStandard.TestMethod = 0;
                            if (M_proInfo.m_ParaSetStandard.CycleNum <= 0 || M_proInfo.m_ParaSetStandard.CycleNum > 5)
                            {
                                M_proInfo.m_ParaSetStandard.CycleNum = iCycle;
                            }
                        }
                    }
                }

                // 日志结构体数量
                Int32 logCount = BitConverter.ToInt32(buffer, offset);

                offset += 4;

                // A negative log count is treated as no logs. A count above 99999999 returns
                // false, with the count bytes already consumed.
                if (logCount < 0)
                {
                    logCount = 0;
                }
                else
                {
                    // 解决硬件上传导致二进制文件解析出错
                    if (logCount > 99999999)
                    {
                        return false;
                    }
                }

                // 防止结构体数据量超过文件大小
                bool isLog = true;
                // A count of zero or above 99999 skips log parsing, and the else branch further
                // down then moves past the log block by arithmetic instead.
                if (logCount <= 0 || logCount > 99999)
                {
                    isLog = false;
                }

                if (isLog)
                {
                    // Logs are also stored in columns: all type bytes, all 30-byte contents, all
                    // times, all old values, all new values. Each column is read only if enough
                    // bytes remain. Once one column fails, isLog stays false, and the later
                    // columns are skipped without moving offset.
                    List<Log_Struct> tempLog = new List<Log_Struct>();
                    // 日志
                    if (buffer.Length - offset >= logCount)
                    {
                        // The type column comes first. Its length check allows one byte per entry.
                        for (int index = 0; index < logCount; ++index)
                        {
                            Log_Struct log = new Log_Struct();

                            log.Id = index + 1;

                            log.Type = buffer[offset];

                            offset += 1;

                            log.StrType = JudgeLogType(log.Type);

                            tempLog.Add(log);
                        }
                    }
                    else
                    {
                        isLog = false;
                    }

                    if (isLog && buffer.Length - offset >= logCount * 30)
                    {
                        for (int index = 0; index < logCount; ++index)
                        {
                            // Contents fill the log records created above by index, so this column
                            // depends on the type column having been read.
                            tempLog[index].Content = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 30).Replace('\0', ' ').Trim();

                            offset += 30;
                        }
                    }
                    else
                    {
                        isLog = false;
                    }

                    // Resets the date prefix for clock-only log times, which are completed the
                    // same way as reading times.
                    strTime = M_proInfo.m_ParaSetInit.ExpDate + " ";

                    if (bIs2_3or4_3)
                    {
                        if (isLog && buffer.Length - offset >= logCount * 19)
                        {
                            for (int index = 0; index < logCount; ++index)
                            {
                                tempLog[index].Time = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();

                                offset += 19;
                            }
                        }
                        else
                        {
                            isLog = false;
                        }
                    }
                    else if (isLog && buffer.Length - offset >= logCount * 8)
                    {
                        for (int index = 0; index < logCount; ++index)
                        {
                            if (index > 0)
                            {
                                // A later log time takes its date prefix from the previous log's
                                // time, minus its last 8 characters, so a prefix ending in a space
                                // keeps that space.
                                tempStrTime = tempLog[index - 1].Time.Substring(0, tempLog[index - 1].Time.Length - 8);
                            }
                            else
                            {
                                tempStrTime = strTime;
                            }

                            string strPreTime1 = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 8).Replace('\0', ' ').Trim();

                            tempStrTime += strPreTime1;

                            DateTime date = DateTime.Now;
                            // A parsable time is checked against the previous log time for a day
                            // rollover. An unparsable time after the first is replaced by a copy
                            // of the previous log's time. An unparsable first entry is kept as
                            // read.
                            if (index > 0 && DateTime.TryParse(tempStrTime, out date))
                            {
                                strPreTime = tempLog[index - 1].Time;
                                tempStrTime = JudgeTime(tempStrTime, strPreTime);
                            }
                            else if (index > 0)
                            {
                                tempStrTime = tempLog[index - 1].Time;
                            }

                            tempLog[index].Time = tempStrTime;

                            offset += 8;
                        }
                    }
                    else
                    {
                        isLog = false;
                    }

                    if (isLog && buffer.Length - offset >= logCount * 4)
                    {
                        for (int index = 0; index < logCount; ++index)
                        {
                            // Old and new values are two further float columns of logCount entries
                            // each, checked and read one after the other.
                            tempLog[index].OrgData = BitConverter.ToSingle(buffer, offset);

                            offset += 4;
                        }
                    }
                    else
                    {
                        isLog = false;
                    }

                    if (isLog && buffer.Length - offset >= logCount * 4)
                    {
                        for (int index = 0; index < logCount; ++index)
                        {
                            tempLog[index].NewData = BitConverter.ToSingle(buffer, offset);

                            offset += 4;
                        }
                    }
                    else
                    {
                        isLog = false;
                    }

                    // Only fully read logs are kept. Of those, entries whose content equals
                    // L-WeiYi or C-WeiYi, or contains 自动结束, State: or Size:, are dropped. Ids were
                    // assigned before this filter, so kept entries can have gaps, such as 1, 2, 4.
                    if (isLog)
                    {
                        for (int i = 0; i < logCount; ++i)
                        {
                            // 左右位移日志不记录
                            if (tempLog[i].Content == "L-WeiYi" || tempLog[i].Content == "C-WeiYi")
                            {
                            }
                            else
                            {
                                string strCon = tempLog[i].Content;

                                // 2.27定！不记录自动结束日志2015-02-27 和 2015-02-28
                                if (strCon.Contains("自动结束") || strCon.Contains("State:") || strCon.Contains("Size:"))
                                {

                                }
                                else
                                {
                                    M_Log.Add(tempLog[i]);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Skips 58 bytes per log entry (1 + 30 + 19 + 4 + 4). With a count of zero
                    // nothing is skipped.
                    offset += logCount + logCount * 30 + logCount * 19 + logCount * 4 * 2;
                }

                // The trailing parameter blocks are read for 2.1.1 and 2.2 or later within major
                // 2, and for 4.2.7 and 4.3 or later within major 4. For example, 4.2.6 gives
                // false. Other majors never read them.
                bool bReadOtherPara = false;
                // 文件版本的判定
                if (Convert.ToInt32(allVer[0]) == 2)
                {
                    if ((Convert.ToInt32(allVer[1]) == 1 && Convert.ToInt32(allVer[2]) >= 1) || Convert.ToInt32(allVer[1]) >= 2)
                    {
                        bReadOtherPara = true;
                    }
                }
                else if (Convert.ToInt32(allVer[0]) == 4)
                {
                    if ((Convert.ToInt32(allVer[1]) == 2 && Convert.ToInt32(allVer[2]) > 6) || Convert.ToInt32(allVer[1]) >= 3)
                    {
                        bReadOtherPara = true;
                    }
                }

                // A failed log read turns off the trailing blocks as well.
                if (isLog == false)
                {
                    bReadOtherPara = false;
                }

                // 多功分荷载
                if (bReadOtherPara && buffer.Length - offset > 0)
                {
                    for (int i = 0; i < 8; ++i)
                    {
                        for (int j = 0; j < dataCount; ++j)
                        {
                            // Load channel i of record j sits at position i × dataCount + j within
                            // this column block.
                            M_FileDataStruct[j].LoadArray[i] = BitConverter.ToSingle(buffer, offset);

                            offset += 4;
                        }
                    }

                    // 多功分荷载系数
                    for (int i = 0; i < 8; ++i)
                    {
                        M_proInfo.m_ParaSetConversion.MultiLoadFactor[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    // 多功分荷载量程
                    for (int i = 0; i < 8; ++i)
                    {
                        M_proInfo.m_ParaSetConversion.MultiLoadRange[i] = BitConverter.ToSingle(buffer, offset);

                        offset += 4;
                    }

                    offset += 200;
                }

                if (bReadOtherPara)
                {
                    // 16位保留
                    short temp16 = BitConverter.ToInt16(buffer, offset);

                    // Two reserved bytes follow. The value read into temp16 is not used.
                    offset += 2;

                    // 备压补充层特有的数据
                    if (buffer.Length - offset > 0)
                    {
                        // This block's count reuses dataCount. The main records are complete by
                        // now, so only this block uses the new value.
                        dataCount = BitConverter.ToInt32(buffer, offset);

                        offset += 4;

                        // The block is read only for counts from 1 to 99999999 whose byte need, by
                        // the size sum in this expression, fits in the rest of the buffer.
                        // Otherwise offset stays just after the count.
                        if (dataCount > 0 && dataCount <= 99999999 && (buffer.Length - offset >= (4 + 19 + 4 + 4 + 4 * 16 + 4 * 8 + 4) * dataCount))
                        {
                            // 空载
                            for (int index = 0; index < dataCount; ++index)
                            {
                                // These records are appended to the third list in the same column
                                // order as the main records, ending with Int32 level and row
                                // columns.
                                Data_Struct data = new Data_Struct();
                                data.Pile = new float[16];
                                data.LoadArray = new float[8];

                                // 空载
                                data.Kongzai = BitConverter.ToSingle(buffer, offset);

                                offset += 4;

                                M_FileDataStructTemp.Add(data);
                            }

                            for (int index = 0; index < dataCount; ++index)
                            {
                                // 时间
                                M_FileDataStructTemp[index].StrTime = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();

                                offset += 19;
                            }

                            for (int index = 0; index < dataCount; ++index)
                            {
                                // 校验荷载
                                M_FileDataStructTemp[index].Hezai = BitConverter.ToSingle(buffer, offset);

                                offset += 4;
                            }

                            for (int index = 0; index < dataCount; ++index)
                            {
                                M_FileDataStructTemp[index].YouYa = BitConverter.ToSingle(buffer, offset);

                                offset += 4;
                            }

                            for (int j = 0; j < 16; j++)
                            {
                                for (int index = 0; index < dataCount; ++index)
                                {

                                    M_FileDataStructTemp[index].Pile[j] = BitConverter.ToSingle(buffer, offset);

                                    offset += 4;
                                }
                            }

                            for (int i = 0; i < 8; ++i)
                            {
                                for (int j = 0; j < dataCount; ++j)
                                {
                                    M_FileDataStructTemp[j].LoadArray[i] = BitConverter.ToSingle(buffer, offset);

                                    offset += 4;
                                }
                            }

                            for (int index = 0; index < dataCount; ++index)
                            {
                                // 层号
                                M_FileDataStructTemp[index].mLevel = BitConverter.ToInt32(buffer, offset);

                                offset += 4;
                            }

                            for (int index = 0; index < dataCount; ++index)
                            {
                                // 行号
                                M_FileDataStructTemp[index].mRow = BitConverter.ToInt32(buffer, offset);

                                offset += 4;
                            }
                        }
                    }

                    // 备压补充独有的数据
                    if ((Convert.ToInt32(allVer[0]) == 2 && (Convert.ToInt32(allVer[1]) >= 2 || Convert.ToInt32(allVer[2]) >= 2)) ||
                        (Convert.ToInt32(allVer[0]) == 4 && (Convert.ToInt32(allVer[1]) >= 3 || Convert.ToInt32(allVer[2]) >= 7)))
                    {
                        // Read only when the major is 2 and the minor or patch is at least 2, or
                        // the major is 4 with minor at least 3 or patch at least 7. For example,
                        // 2.1.2 qualifies through its patch number and 4.2.6 does not. A nonzero
                        // flag announces extra records for the first list.
                        short bIsTrueYuYa = BitConverter.ToInt16(buffer, offset);

                        offset += 2;

                        if (bIsTrueYuYa != 0)
                        {
                            int nEvenSize = BitConverter.ToInt32(buffer, offset);

                            offset += 4;

                            // Accepts sizes from 1 to 99 except exactly 10. Any other size skips
                            // the block, leaving offset just after the size.
                            if (nEvenSize > 0 && nEvenSize != 10 && nEvenSize < 100)
                            {
                                // Records are added to the first list column by column: Kongzai,
                                // time, Hezai, YouYa, 16 pile channels, then 8 load channels.
                                for (int index = 0; index < nEvenSize; ++index)
                                {
                                    Data_Struct data = new Data_Struct();
                                    data.Pile = new float[16];
                                    data.LoadArray = new float[8];

                                    // 预压补充中回空载读数
                                    data.Kongzai = BitConverter.ToSingle(buffer, offset);

                                    offset += 4;

                                    M_FileDataStructYuYa.Add(data);
                                }

                                for (int index = 0; index < nEvenSize; ++index)
                                {
                                    // 预压补充中回空载时间
                                    M_FileDataStructYuYa[index].StrTime = System.Text.Encoding.GetEncoding("GB2312").GetString(buffer, offset, 19).Replace('\0', ' ').Trim();

                                    offset += 19;
                                }

                                for (int index = 0; index < nEvenSize; ++index)
                                {
                                    // 预压补充中回空载荷载
                                    M_FileDataStructYuYa[index].Hezai = BitConverter.ToSingle(buffer, offset);

                                    offset += 19;
                                }

                                for (int index = 0; index < nEvenSize; ++index)
                                {
                                    // 预压补充中回空载油压
                                    M_FileDataStructYuYa[index].YouYa = BitConverter.ToSingle(buffer, offset);

                                    offset += 19;
                                }

                                for (int j = 0; j < 16; j++)
                                {
                                    for (int index = 0; index < nEvenSize; ++index)
                                    {


                                        M_FileDataStructYuYa[index].Pile[j] = BitConverter.ToSingle(buffer, offset);

                                        offset += 4;
                                    }
                                }

                                for (int i = 0; i < 8; ++i)
                                {
                                    for (int j = 0; j < nEvenSize; ++j)
                                    {
                                        M_FileDataStructYuYa[j].LoadArray[i] = BitConverter.ToSingle(buffer, offset);

                                        offset += 4;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                bRet = false;
            }

            return bRet;
        }
        /// <summary>
        /// 写入数据文件
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool WriteDataFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;

            // Writes the first, second and third lists in the newer row layout that ReadFile
            // parses, starting at the caller's offset. Any exception while writing is shown in a
            // dialog and turns into false.
            try
            {
                // First section: the count, then 127-byte records with no Interval or CycleNum,
                // matching the first section ReadFile reads.
                MyBitConvert.Int32InBytes(M_FileDataStructYuYa.Count, buffer, offset);

                offset += 4;

                // 预压 
                for (int index = 0; index < M_FileDataStructYuYa.Count; ++index)
                {
                    Data_Struct data = M_FileDataStructYuYa[index];

                    MyBitConvert.SingleInBytes(data.Kongzai, buffer, offset);

                    offset += 4;

                    // Only StrTime.Length bytes are written into the 19-byte slot, and offset then
                    // moves a full 19. Bytes left over in a shorter slot keep whatever the buffer
                    // held.
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(data.StrTime, 0, data.StrTime.Length, buffer, offset);

                    offset += 19;

                    MyBitConvert.SingleInBytes(data.Hezai, buffer, offset);

                    offset += 4;

                    for (int j = 0; j < 8; ++j)
                    {
                        MyBitConvert.SingleInBytes(data.LoadArray[j], buffer, offset);

                        offset += 4;
                    }

                    MyBitConvert.SingleInBytes(data.YouYa, buffer, offset);

                    offset += 4;

                    for (int j = 0; j < 16; ++j)
                    {
                        MyBitConvert.SingleInBytes(data.Pile[j], buffer, offset);

                        offset += 4;
                    }
                }

                // billData is a separate list holding the same record objects, so the insertions
                // below leave M_FileDataStruct itself unchanged.
                List<Data_Struct> billData = new List<Data_Struct>(M_FileDataStruct.ToList());

                // When IsHideZero is true, an extra record is inserted before the first reading of
                // each level. A level starts at index 0, or wherever Kongzai differs from the
                // previous reading by more than 0.1.
                if (M_proInfo.m_ParaSetStandard.IsHideZero())
                {
                    bool bIsHaveHeZai = false;

                    int insertIndex = 0;

                    Data_Struct dataTemp = new Data_Struct();

                    for (int i = 0; i < M_FileDataStruct.Count; i++)
                    {
                        if (i == 0 || Math.Abs(M_FileDataStruct[i].Kongzai - M_FileDataStruct[i - 1].Kongzai) > 0.1)
                        {
                            bIsHaveHeZai = false;
                            // The inserted record is taken from M_structOrg: among records whose
                            // Kongzai matches within 0.0001, the first one that begins a level
                            // there. When no record matches, the level's own first reading is
                            // repeated.
                            for (int k = 0; k < M_proInfo.m_data.M_structOrg.Count; ++k)
                            {
                                if (Math.Abs(M_proInfo.m_data.M_structOrg[k].Kongzai - M_FileDataStruct[i].Kongzai) < 0.0001)
                                {
                                    bIsHaveHeZai = true;

                                    break;
                                }
                            }

                            if (bIsHaveHeZai)
                            {
                                for (int k = 0; k < M_proInfo.m_data.M_structOrg.Count; ++k)
                                {
                                    if (Math.Abs(M_proInfo.m_data.M_structOrg[k].Kongzai - M_FileDataStruct[i].Kongzai) < 0.0001)
                                    {
                                        if (k == 0 ||
                                            (k > 0 && Math.Abs(M_proInfo.m_data.M_structOrg[k].Kongzai - M_proInfo.m_data.M_structOrg[k - 1].Kongzai) > 0.1))
                                        {
                                            dataTemp = M_proInfo.m_data.M_structOrg[k];
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                dataTemp = M_FileDataStruct[i];
                            }

                            // insertIndex counts earlier insertions so positions stay aligned as
                            // billData grows. Kongzai 0, 0, 10, 10 gets insertions at 0 and 3,
                            // giving six rows: extra, 0, 0, extra, 10, 10.
                            billData.Insert(i + insertIndex, dataTemp);

                            insertIndex++;
                        }
                    }
                }

                // The count written is the expanded count, so a reader sees the inserted rows as
                // ordinary records.
                MyBitConvert.Int32InBytes(billData.Count, buffer, offset);

                offset += 4;


                // 实验
                for (int i = 0; i < billData.Count; ++i)
                {
                    Data_Struct data = billData[i];

                    MyBitConvert.SingleInBytes(data.Kongzai, buffer, offset);

                    offset += 4;

                    // 修改为新格式时间
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(data.StrTime, 0, data.StrTime.Length, buffer, offset);

                    offset += 19;

                    MyBitConvert.SingleInBytes(data.Hezai, buffer, offset);

                    offset += 4;

                    for (int j = 0; j < 8; ++j)
                    {
                        MyBitConvert.SingleInBytes(data.LoadArray[j], buffer, offset);

                        offset += 4;
                    }

                    MyBitConvert.SingleInBytes(data.YouYa, buffer, offset);

                    offset += 4;

                    // Interval and CycleNum are written as Int32 between YouYa and the pile
                    // values, forming the 135-byte record ReadFile expects in this section.
                    MyBitConvert.Int32InBytes(data.Interval, buffer, offset);

                    offset += 4;

                    // 基桩循环次数
                    MyBitConvert.Int32InBytes(data.CycleNum, buffer, offset);

                    offset += 4;

                    for (int j = 0; j < 16; ++j)
                    {
                        // Pile channels whose SensorUsed flag is false are written as 0, so values
                        // in unused channels do not reach the file even if the records hold them.
                        if (M_proInfo.m_ParaSetSensor.SensorUsed[j] == true)
                        {
                            MyBitConvert.SingleInBytes(data.Pile[j], buffer, offset);

                            offset += 4;
                        }
                        else
                        {
                            // 不用通道的数值归0
                            MyBitConvert.SingleInBytes(0, buffer, offset);

                            offset += 4;
                        }
                    }
                }

                // 实验温度
                MyBitConvert.Int32InBytes(M_FileDataStructTemp.Count, buffer, offset);

                offset += 4;

                // Third section: the 127-byte base record plus level and row, 135 bytes per
                // record.
                for (int index = 0; index < M_FileDataStructTemp.Count; ++index)
                {
                    Data_Struct data = M_FileDataStructTemp[index];

                    MyBitConvert.SingleInBytes(data.Kongzai, buffer, offset);

                    offset += 4;

                    // 修改为新格式时间
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(data.StrTime, 0, data.StrTime.Length, buffer, offset);

                    offset += 19;

                    MyBitConvert.SingleInBytes(data.Hezai, buffer, offset);

                    offset += 4;

                    for (int j = 0; j < 8; ++j)
                    {
                        MyBitConvert.SingleInBytes(data.LoadArray[j], buffer, offset);

                        offset += 4;
                    }

                    MyBitConvert.SingleInBytes(data.YouYa, buffer, offset);

                    offset += 4;

                    for (int j = 0; j < 16; ++j)
                    {
                        MyBitConvert.SingleInBytes(data.Pile[j], buffer, offset);

                        offset += 4;
                    }

                    // Level and row are written as Int32, matching the reader.
                    MyBitConvert.Int32InBytes(data.mLevel, buffer, offset);

                    offset += 4;

                    MyBitConvert.Int32InBytes(data.mRow, buffer, offset);

                    offset += 4;
                }

            }
            catch (Exception e)
            {
                // On failure a modal dialog shows the exception message. Offset stays wherever
                // writing stopped.
                EvMessageBox evmb = new EvMessageBox("试验数据！" + e.Message, 0);
                evmb.ShowDialog();
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 写入日志文件,2015规范修改
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public bool WriteLogFile(byte[] buffer, ref int offset)
        {
            bool bRet = true;

            try
            {
                // Writes the log list in the 58-byte row layout that ReadFile reads at the log
                // position: type byte, 30-byte content, 19-byte time, two floats.
                MyBitConvert.Int32InBytes(M_Log.Count, buffer, offset);

                offset += 4;

                for (int i = 0; i < M_Log.Count; ++i)
                {
                    // Convert.ToByte throws an OverflowException for a type outside 0 to 255. The
                    // catch reports it and returns false.
                    Log_Struct log = M_Log[i];

                    // 修改大于255所带来的bug
                    buffer[offset] = Convert.ToByte(log.Type);

                    offset += 1;

                    MyBitConvert.GB2312InBytes(log.Content, buffer, offset, 30);

                    // Content takes a fixed 30-byte slot, and time takes 19 bytes. Longer content
                    // is cut to its slot.
                    offset += 30;

                    // As with record times, only the string's own bytes are written, and the slot
                    // advance is 19 regardless of length.
                    System.Text.Encoding.GetEncoding("GB2312").GetBytes(log.Time, 0, log.Time.Length, buffer, offset);

                    offset += 19;

                    MyBitConvert.SingleInBytes(log.OrgData, buffer, offset);

                    offset += 4;

                    MyBitConvert.SingleInBytes(log.NewData, buffer, offset);

                    offset += 4;
                }
            }
            catch (Exception e)
            {
                EvMessageBox evmb = new EvMessageBox("试验日志！" + e.Message, 0);
                evmb.ShowDialog();
                bRet = false;
            }
            return bRet;
        }
        /// <summary>
        /// 判定是否显示0.5级读数
        /// </summary>
        public void JudgeType()
        {
            // 判定是否显示参照点读数
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                // The prompt appears only for the cyclic horizontal specification. Both read
                // methods call this before parsing, so the question is asked once per read.
                var myBox = new EvMessageBox("是否显示加/卸载到后第0分钟读数？", 1);

                bool? x = myBox.ShowDialog();

                // ShowDialog returns a nullable bool. bShowZero changes only when it returns true,
                // and then follows isYes, so a dialog closed another way leaves the previous
                // setting.
                if (x == true)
                {
                    if (myBox.isYes)
                    {
                        M_proInfo.bShowZero = true;
                    }
                    else
                    {
                        M_proInfo.bShowZero = false;
                    }
                }
            }
        }
        /// <summary>
        /// 矫正时间
        /// </summary>
        /// <param name="stopTime"></param>
        /// <param name="startTime"></param>
        /// <returns></returns>
        public string JudgeTime(string stopTime, string startTime)
        {
            string strDateT = string.Empty;

            // Both arguments must be parsable by Convert.ToDateTime, or it throws. Inside ReadOld
            // the catch then fails the read.
            DateTime st = Convert.ToDateTime(stopTime);
            DateTime sp = Convert.ToDateTime(startTime);

            // If the current reading's time is earlier than the previous one, its clock is moved
            // to the day after the previous date. For example, previous day D 23:59:30 and current
            // day D 00:00:10 give day D+1 00:00:10.
            if ((st - sp).TotalSeconds < 0)
            {
                strDateT = sp.AddDays(1).ToString("yyyy-MM-dd");

                strDateT += " " + st.ToString("HH:mm:ss");
            }
            else
            {
                // A time that is the same or later is only reformatted to yyyy-MM-dd HH:mm:ss,
                // which also turns clock-only input into the full format.
                strDateT = st.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return strDateT;
        }
        /// <summary>
        /// 判定日志类型
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string JudgeLogType(int type)
        {
            string judgeString = string.Empty;

            // Maps the log type to a label: 0 control, 1 parameter, 2 data, 3 status, anything
            // else other.
            switch (type)
            {
                case 0:
                    judgeString = "控制";
                    break;
                case 1:
                    judgeString = "参数";
                    break;
                case 2:
                    judgeString = "数据";
                    break;
                case 3:
                    judgeString = "状态";
                    break;
                default:
                    judgeString = "其他";
                    break;
            }


            return judgeString;
        }

        /////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// 通知事件,通知主窗口刷新状态
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 通知主窗口刷新状态
        /// </summary>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local first, so a subscriber removed between the null
            // check and the call cannot make the call throw.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
