/*
 * Doit reads the current project's loading scheme and standard and builds all readings in a local
 * list. Horizontal cyclic tests go through BuildCycleLevels; every other test adds loading levels
 * and then unloading levels through AddLevel. A single DateTime is passed by ref through the
 * levels so each level continues from the previous one's last timestamp. ReadingCount and
 * GetInterval turn the standard's interval arrays into reading counts and per-reading minutes.
 * Rows are appended to the file data only at the end, followed by Pretreatment, so any early
 * return leaves the project untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TELVILIA
{
    /// <summary>
    /// 手动记录“开始生成”：按当前工程的试验参数生成还没有读数的手动记录的读数行。
    /// 加载级取加载方案 fLoad[0].Jia，卸载级取 fLoad[0].Xie（末级为 0），每级读数个数和间隔取规范的
    /// 读数间隔（LoadTime、LoadMaxTime、UnloadTime）与每级时间（非最大级/最大级最快稳定时间、非末级/末级卸载时间）；
    /// 水平循环试验按循环方式生成。位移读数为 0，由用户在明细表中录入。
    /// 读数写入 m_FileData.M_FileDataStruct，再像打开文件一样经 Pretreatment 提取。
    /// </summary>
    public class HandleMenual
    {
        private CProjectInfo m_proInfo;

        /// <summary>
        /// One shared generator supplies the random jitter added at each level change.
        /// </summary>
        private Random m_random = new Random();

        public HandleMenual()
        {
            // The project is captured at construction, so Doit works on this one even if the
            // current file changes afterwards.
            m_proInfo = App.AppFile.curProInfo;
        }

        /// <summary>
        /// 开始生成
        /// </summary>
        public void Doit()
        {
            if (m_proInfo == null)
            {
                return;
            }
            // 只对没有读数的记录生成，已有读数时不覆盖
            if (m_proInfo.m_data.M_struct.Count > 0 || m_proInfo.m_FileData.M_FileDataStruct.Count > 0)
            {
                EvMessageBox msg = new EvMessageBox("当前记录已有数据，不能重新生成！", 0);
                msg.ShowDialog();
                return;
            }

            // Only the first loading scheme is used.
            Load_Struct loadScheme = m_proInfo.m_ParaSetData.fLoad[0];
            // 加载级：方案中大于 0 的值（-1 为未用）
            List<float> loadList = loadScheme.Jia.Where(v => v > 0).ToList();
            if (loadList.Count == 0)
            {
                EvMessageBox msg = new EvMessageBox("加载分级为空，请先在参数设置中设置加载分级！", 0);
                msg.ShowDialog();
                return;
            }

            List<Data_Struct> rows = new List<Data_Struct>();
            DateTime time;
            // 第一个读数取检测日期和开始时间
            if (!DateTime.TryParse(m_proInfo.m_ParaSetInit.ExpDate + " " + m_proInfo.m_ParaSetInit.ExpTime, out time))
            {
                time = DateTime.Now;
            }

            // Only the cyclic horizontal method takes this path; maintained-load horizontal tests
            // and all other test types use the level path below.
            if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                BuildCycleLevels(rows, loadList, time);
            }
            else
            {
                ParaSetStandard standard = m_proInfo.m_ParaSetStandard;
                float maxLoad = loadList.Max();
                // 最大级未设置读数间隔时沿用加载间隔
                int[] maxTimes = standard.LoadMaxTime != null && standard.LoadMaxTime.Length > 0 && standard.LoadMaxTime[0] > 0 ? standard.LoadMaxTime : standard.LoadTime;

                for (int i = 0; i < loadList.Count; i++)
                {
                    // 最大一级用最大级的读数间隔和最快稳定时间
                    bool isMax = loadList[i] + 0.005f >= maxLoad;
                    if (isMax)
                    {
                        // The 8 is the fallback reading count for a level whose time is 0 or whose
                        // intervals are unusable.
                        AddLevel(rows, loadList[i], maxTimes, standard.MaxFastTime, 8, ref time);
                    }
                    else
                    {
                        AddLevel(rows, loadList[i], standard.LoadTime, standard.NonMaxFastTime, 8, ref time);
                    }
                }

                // Unloading starts below the last loading level in list order.
                List<float> unloadList = GetUnloadLevels(loadScheme, loadList[loadList.Count - 1]);
                for (int i = 0; i < unloadList.Count; i++)
                {
                    // 末级（卸到 0）用末级卸载时间，其余用非末级卸载时间
                    int levelTime = i == unloadList.Count - 1 ? standard.LastTime : standard.PerUnloadTime;
                    AddLevel(rows, unloadList[i], standard.UnloadTime, levelTime, 4, ref time);
                }
            }

            // Appended in one step only after all rows exist.
            m_proInfo.m_FileData.M_FileDataStruct.AddRange(rows);
            // 与打开文件相同的预处理：M_struct 指向文件数据、备份原始数据、隐藏零点、提取数据
            m_proInfo.m_data.Pretreatment();
        }

        /// <summary>
        /// 卸载级：方案中第一个 -1 之前的值，只取低于上一级的值，末级补到 0。
        /// 例：最后加载 1000，方案 800、600、400、200、0 得到这五级。
        /// </summary>
        private List<float> GetUnloadLevels(Load_Struct loadScheme, float lastLoad)
        {
            List<float> unloadList = new List<float>();
            float prev = lastLoad;
            for (int i = 0; i < loadScheme.Xie.Length; i++)
            {
                if (loadScheme.Xie[i] < 0)
                {
                    // A -1 marks the end of the unloading scheme; values after it are ignored.
                    break;
                }
                // Values not strictly below the previous level are skipped: after a last load of
                // 1000, the scheme 1000, 600 yields only 600.
                if (loadScheme.Xie[i] < prev - 0.0001f)
                {
                    unloadList.Add(loadScheme.Xie[i]);
                    prev = loadScheme.Xie[i];
                }
            }
            // Ensures the list ends at 0, so 800, 400 becomes 800, 400, 0, and an empty or fully
            // skipped scheme becomes just 0.
            if (unloadList.Count == 0 || unloadList[unloadList.Count - 1] > 0.0001f)
            {
                unloadList.Add(0.0f);
            }
            return unloadList;
        }

        /// <summary>
        /// 添加一级读数：第一个读数间隔为 0，之后依次取读数间隔，直到累计时间达到本级时间。
        /// 例：间隔 5、10、15、15、15、30、30，本级 120 分钟，共 8 个读数。
        /// 本级时间为 0 时用固定个数 fixedCount。时间规则同 Data.UpdateTime：
        /// 本次读数在上次之后加本次间隔分钟，换级时再加 0~2 分钟和 3~62 秒。
        /// </summary>
        private void AddLevel(List<Data_Struct> rows, float load, int[] intervals, int levelTime, int fixedCount, ref DateTime time)
        {
            int count = ReadingCount(intervals, levelTime, fixedCount);
            for (int j = 0; j < count; j++)
            {
                // Reading j uses interval j-1, so the first reading of every level has interval 0.
                int interval = j == 0 ? 0 : GetInterval(intervals, j - 1);
                // The very first reading of the whole record keeps the start time unchanged.
                if (rows.Count > 0)
                {
                    if (j == 0)
                    {
                        // Jitter is applied only at the first reading of each later level, not
                        // between readings inside a level.
                        time = time.AddMinutes(m_random.Next(3)).AddSeconds(m_random.Next(60) + 3);
                    }
                    // Because time is passed by ref, the next level continues from this level's
                    // last timestamp.
                    time = time.AddMinutes(interval);
                }
                rows.Add(NewReading(load, interval, time));
            }
        }

        /// <summary>
        /// 水平循环试验：每级在该级荷载下的读数之后卸到 0 读数。快速循环为 CycleNum 个循环，
        /// 每个循环 2 个加载读数和 2 个卸载读数；慢速为一个循环，加载读数到维荷时间、卸载读数到非末级卸载时间。
        /// 读数间隔同 Data.UpdateTime 的循环规则，每个读数在上一个之后 30 秒。
        /// </summary>
        private void BuildCycleLevels(List<Data_Struct> rows, List<float> loadList, DateTime time)
        {
            ParaSetStandard standard = m_proInfo.m_ParaSetStandard;
            for (int i = 0; i < loadList.Count; i++)
            {
                if (standard.FastLoad)
                {
                    // A CycleNum of 0 or less still yields one cycle.
                    int cycles = Math.Max(1, standard.CycleNum);
                    for (int j = 0; j < cycles * 4; j++)
                    {
                        // Within each block of four readings, positions 0 and 1 carry the load and
                        // positions 2 and 3 are zero, so two cycles give L, L, 0, 0, L, L, 0, 0.
                        float load = j % 4 < 2 ? loadList[i] : 0.0f;
                        if (rows.Count > 0)
                        {
                            time = time.AddSeconds(30);
                        }
                        rows.Add(NewReading(load, 0, time));
                    }
                }
                else
                {
                    // The loading part runs up to the maintain time, and the unloading part up to
                    // the non-final unload time.
                    int upCount = ReadingCount(standard.LoadTime, standard.MaintainTime, 8);
                    int downCount = ReadingCount(standard.UnloadTime, standard.PerUnloadTime, 4);
                    for (int j = 0; j < upCount + downCount; j++)
                    {
                        bool isUp = j < upCount;
                        // k restarts at 0 for the unloading part, so its first reading also has
                        // interval 0.
                        int k = isUp ? j : j - upCount;
                        int interval = k == 0 ? 0 : GetInterval(isUp ? standard.LoadTime : standard.UnloadTime, k - 1);
                        if (rows.Count > 0)
                        {
                            time = time.AddSeconds(30);
                        }
                        rows.Add(NewReading(isUp ? loadList[i] : 0.0f, interval, time));
                    }
                }
            }
        }

        /// <summary>
        /// 一级的读数个数：达到本级时间所需的间隔个数加 1（本级第一个读数）。
        /// 本级时间或间隔无效时返回 fixedCount。
        /// </summary>
        private int ReadingCount(int[] intervals, int levelTime, int fixedCount)
        {
            if (levelTime <= 0 || intervals == null || intervals.Length == 0)
            {
                // Without a level time or intervals, the fixed count is used.
                return fixedCount;
            }
            int sum = 0;
            int count = 0;
            // 上限 100 个间隔，防止间隔全为 0 时不结束
            while (sum < levelTime && count < 100)
            {
                int interval = GetInterval(intervals, count);
                if (interval <= 0)
                {
                    // Because GetInterval carries positive values forward, this stops the loop
                    // only when no positive interval exists up to this index.
                    break;
                }
                sum += interval;
                count++;
            }
            // For example, intervals {15} with a level time of 60 give sums 15, 30, 45, 60, so
            // count is 4 and 5 readings result.
            return count == 0 ? fixedCount : count + 1;
        }

        /// <summary>
        /// 第 index 个读数间隔：超出数组时取最后一项，为 0 的项沿用前一项（同卸载窗口的规则）。
        /// </summary>
        private int GetInterval(int[] intervals, int index)
        {
            if (intervals == null || intervals.Length == 0)
            {
                return 0;
            }
            // Indices past the end are clamped to the last element.
            int last = Math.Min(index, intervals.Length - 1);
            int value = 0;
            // Scanning up to the clamped index keeps the latest positive value: for {5, 10, 0, 0},
            // indices 3 and 9 both give 10.
            for (int i = 0; i <= last; i++)
            {
                if (intervals[i] > 0)
                {
                    value = intervals[i];
                }
            }
            // Returns 0 when no element up to the index is positive.
            return value;
        }

        /// <summary>
        /// 新读数：控载与荷载相同，多荷重时荷载平均分到使用的千斤顶（同 Data.PressureCalibration），位移为 0。
        /// 油压在提取数据时按千斤顶方程计算。
        /// </summary>
        private Data_Struct NewReading(float load, int interval, DateTime time)
        {
            Data_Struct data = new Data_Struct();
            data.Kongzai = load;
            data.Hezai = load;
            data.Interval = interval;
            // Time is stored as text in this format.
            data.StrTime = time.ToString("yyyy-MM-dd HH:mm:ss");
            // Only for multi-sensor loading are the per-jack values filled; otherwise LoadArray is
            // left as constructed.
            if (m_proInfo.MultiLoad)
            {
                int usedNum = m_proInfo.m_ParaSetExpPara.LoadUsed.Count(v => v);
                for (int j = 0; j < data.LoadArray.Length && j < m_proInfo.m_ParaSetExpPara.LoadUsed.Length; j++)
                {
                    if (m_proInfo.m_ParaSetExpPara.LoadUsed[j])
                    {
                        // For example, a load of 900 with three sensors used gives 300 to each
                        // used slot; unused slots are not written.
                        data.LoadArray[j] = load / usedNum;
                    }
                }
            }
            return data;
        }
    }
}
