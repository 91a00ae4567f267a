/*
 * Turns one project's stored readings into everything the viewer and report show. From the
 * readings it derives per-reading averages of the up, down and top gauges, and their per-reading
 * and per-level changes. It also builds the detail, summary and original table rows, the graph
 * list, the table header layouts and the header values. Pretreatment takes the file's readings
 * into M_struct and calls ExtractData, which clears the derived lists, recomputes them and hands
 * off to SelfCirculationFillData for the Cycle horizontal specification or to FillData otherwise.
 * Every editing method first pushes a snapshot through SaveOperation onto M_proInfo.m_dataUndo,
 * changes M_struct and then calls ExtractData so the derived lists match again, and UndoOperation
 * pops the newest snapshot. The edits find a level's readings by summing levelKongzaiAllCount over
 * ReferenceInfoList, so that list must come from the latest ExtractData run.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;

namespace TELVILIA
{
    /// <summary>
    /// 数据类
    /// </summary>
   [Serializable]
    public class Data : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Set by Pretreatment from the standard settings. When true, Pretreatment keeps only
        /// readings whose Kongzai repeats the previous one, plus the last reading. FillData then
        /// starts a level's duration from that reading's own Interval instead of 0, and UpdateTime
        /// indexes the interval tables from the level's first reading. The insert-level methods
        /// also refilter M_struct to the readings with a positive Interval.
        /// </summary>
        public bool bIsHideZero = new bool();
        /// <summary>
        /// 绘图列表
        /// </summary>
        public List<TabGraphItemModel> GraphItems = null;
        /*******************************************************************/
        /// <summary>
        /// 项目信息
        /// </summary>
        public CProjectInfo M_proInfo { get; set; }
        /// <summary>
        /// 采集数据
        /// </summary>
        public List<Data_Struct> M_struct { get; set; }
        /// <summary>
        /// 采集数据-备份
        /// </summary>
        public List<Data_Struct> M_structOrg { get; set; }
        /// <summary>
        /// 采集数据-历时-累计
        /// </summary>
        public List<float> TotalDown { get; set; }
        /// <summary>
        /// 采集数据-历时-累计
        /// </summary>
        public List<float> TotalUp { get; set; }
        /// <summary>
        /// 采集数据-历时-累计
        /// </summary>
        public List<float> TotalTop { get; set; }
        /// <summary>
        /// 采集数据-历时-本次
        /// </summary>
        public List<float> TimeDown { get; set; }
        /// <summary>
        /// 采集数据-历时-本次
        /// </summary>
        public List<float> TimeUp { get; set; }
        /// <summary>
        /// 采集数据-历时-本次
        /// </summary>
        public List<float> TimeTop { get; set; }
        /// <summary>
        /// 采集数据-历时-本级
        /// </summary>
        public List<float> LevelDown { get; set; }
        /// <summary>
        /// 采集数据-历时-本级
        /// </summary>
        public List<float> LevelUp { get; set; }
        /// <summary>
        /// 采集数据-历时-本级
        /// </summary>
        public List<float> LevelTop { get; set; }
        /// <summary>
        /// One entry per level in table order, built by the fill methods. Each entry holds the
        /// level's control value, its shown-row count, its reading count and a load flag. Editing
        /// methods sum levelKongzaiAllCount over the entries before a level to get the M_struct
        /// index where that level's readings start, so this list must match the current M_struct.
        /// </summary>
        public List<ReferenceInfo> ReferenceInfoList { get; set; }

        /// <summary>
        /// One row per shown reading. DetailDataModel.Index holds the M_struct index the row came
        /// from. Edits go through Index because, in the cyclic path without shown zeros, some
        /// readings have no row and row numbers no longer equal reading numbers.
        /// </summary>
        public List<DetailDataModel> DetailList { get; set; }

        /// <summary>
        /// One row per level, in the same order as ReferenceInfoList and as the control values the
        /// fill methods find; summary edits use a row number here directly as a level number.
        /// </summary>
        public List<SummaryDataModel> SummaryList { get; set; }

        /// <summary>
        /// Text lines giving the largest up or down total, its rebound and the rebound percentage.
        /// Only FillData adds to this list, and only for tests other than horizontal static load;
        /// the cyclic path leaves it empty.
        /// </summary>
        public List<string> SummaryLastInfo { get; set; }


        /********************************************************/

        /// <summary>
        /// 试验详情列表
        /// </summary>
        public List<sTableItem> DetailHeaders = null;
        /// <summary>
        /// 试验汇总列表
        /// </summary>
        public List<sTableItem> SummaryHeaders = null;
        /// <summary>
        /// 试验原始数据
        /// </summary>
        public List<sTableItem> OriginalHeaders = null;
        /// <summary>
        /// 试验打印绘图
        /// </summary>
        public List<sTableItem> PrintCurveItems = null;

        /// <summary>
        /// Built as a new list over the same DetailDataModel objects as DetailList, so the
        /// RealInterval and Remark values set through it are also seen through DetailList.
        /// </summary>
        public List<DetailDataModel> OriginalList { get; set; }

        /// <summary>
        /// The three column counts are each the largest ColIndex plus ColSpan among the items of
        /// their header layout, and each header builder recomputes its own count from zero.
        /// </summary>
        public int detailChanCount = 0;

        public int summaryChanCount = 0;

        public int originalChanCount = 0;
        /**********************************************************/

        /// <summary>
        /// 横向静载-详细数据表头
        /// </summary>
        public List<sTableItem> HorizontalDetailHeaders = null;
        /// <summary>
        /// Rows built by GetHorizontalDetailTableHeaderAndInfo, one for each pair of a loaded run
        /// end and the following unloaded run end.
        /// </summary>
        public List<HorizontalDataModel> HorizontalDetailList { get; set; }
        /// <summary>
        /// Column count of HorizontalDetailHeaders, computed the same way as the other column
        /// counts.
        /// </summary>
        public int horizontalDetailChanCount = 0;

        /// <summary>
        /// Running load-or-unload state of the cyclic summary scan in SelfCirculationFillData,
        /// which resets it to true before each scan; the state at a level's last reading sets that
        /// summary row's ExpState.
        /// </summary>
        public bool bLoadState = true;

        /// <summary>
        /// Sets only the project and an empty reading list; the derived lists, header lists and
        /// graph list stay null until GetInitData, Pretreatment or ExtractData runs.
        /// </summary>
        public Data(CProjectInfo proInfo)
        {
            this.M_proInfo = proInfo;
            this.M_struct = new List<Data_Struct>();
        }

        /// <summary>
        /// Every extraction path calls this first, so the nine per-reading lists start empty and
        /// their indexes line up with M_struct again. ReferenceInfoList is emptied here too,
        /// because the fill methods only ever append to it.
        /// </summary>
        private void ClearValue()
        {
            this.TotalDown = new List<float>();
            this.TotalUp = new List<float>();
            this.TotalTop = new List<float>();
            this.TimeDown = new List<float>();
            this.TimeUp = new List<float>();
            this.TimeTop = new List<float>();
            this.LevelDown = new List<float>();
            this.LevelUp = new List<float>();
            this.LevelTop = new List<float>();


            this.ReferenceInfoList = new List<ReferenceInfo>();

        }

        /// <summary>
        /// 获取初始数据
        /// </summary>
        public void GetInitData()
        {
            // Prepares settings, the graph list and the headers without touching any readings, so
            // the per-reading lists emptied here stay empty until Pretreatment or ExtractData
            // runs.
            ClearValue();
            // MultiLoad ends up true only when the conversion type is Load and LoadBox is false;
            // every other combination gives false. The fill methods and header builders choose
            // between a single load column and per-channel LoadArray columns on this flag.
            if(M_proInfo.m_ParaSetData.ConversionType==CConversionType.Load)
            {
                if(!M_proInfo.m_ParaSetExpPara.LoadBox)
                {
                    M_proInfo.MultiLoad = true;
                }
                else
                {
                    M_proInfo.MultiLoad = false;
                }
            }
            else
            {
                M_proInfo.MultiLoad = false;
            }

            M_proInfo.m_ParaSetExpPara.GetLoadArray();
         
            // The specification stays Other unless the test is horizontal static load. In that
            // case TestMethod 1 selects MaintenanceLoad and any other value selects Cycle, which
            // sends extraction to SelfCirculationFillData. GetGraph, by contrast, splits
            // horizontal graphs on TestMethod 0.
            M_proInfo.m_horizontalSpecification = HorizontalSpecification.Other;
            if(M_proInfo.m_TestType==TestType.HorizontalStaticLoad)
            {
                if(M_proInfo.m_ParaSetStandard.TestMethod == 1)
                {
                    M_proInfo.m_horizontalSpecification = HorizontalSpecification.MaintenanceLoad;
                }
                else
                {
                    M_proInfo.m_horizontalSpecification = HorizontalSpecification.Cycle;
                }
            }
            // Runs before GetGraph and the header builders below, which read the sensor direction
            // settings.
            M_proInfo.m_ParaSetSensor.SetDirection();
            GetGraph();

            GetDetailTableHeader();
            GetSummaryTableHeader();
            GetOriginalTableHeader();

            HeaderValuesFromFile();
        }

        //预处理
        public void Pretreatment()
        {
            // Readings are taken from the file, optionally filtered, and extracted. The table head
            // selection is corrected first so it points at a head that matches the project's
            // experiment type.
            ClearValue();
            // Tests opened as NewJC6 or NewJC6BasicOld use App.FileProject.Exps, and all other
            // tests use OldExps; the same split picks the JC6 or JC5 head list below.
            var exp = M_proInfo.m_OpenFileType == OpenFileType.NewJC6 || M_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld ? App.FileProject.Exps : App.FileProject.OldExps;
            if (M_proInfo.m_OpenFileType == OpenFileType.NewJC6 || M_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
            {
                // An in-range TableHeadSelect is replaced by ExpType when its head name differs
                // from the name of the project's experiment type. An index at or past the end of
                // the head list falls back to 0; for example, with three heads and TableHeadSelect
                // 5 the selection becomes 0.
                if (M_proInfo.TableHeadSelect < App.PrintPageInfo.TablePartModel.TableJC6HeadList.Count)
                {
                    if (M_proInfo.TableHeadSelect < exp.Count && App.PrintPageInfo.TablePartModel.TableJC6HeadList[M_proInfo.TableHeadSelect].HeadName != exp[M_proInfo.m_ParaSetInit.ExpType].StrName)
                        M_proInfo.TableHeadSelect = M_proInfo.m_ParaSetInit.ExpType;
                }
                else
                {
                    M_proInfo.TableHeadSelect = 0;
                }
            }
            else
            {
                if (M_proInfo.TableHeadSelect < App.PrintPageInfo.TablePartModel.TableJC5HeadList.Count)
                {
                    if (M_proInfo.TableHeadSelect < exp.Count && App.PrintPageInfo.TablePartModel.TableJC5HeadList[M_proInfo.TableHeadSelect].HeadName != exp[M_proInfo.m_ParaSetInit.ExpType].StrName)
                        M_proInfo.TableHeadSelect = M_proInfo.m_ParaSetInit.ExpType;
                }
                else
                {
                    M_proInfo.TableHeadSelect = 0;
                }
            }
            // Takes the file's list object itself rather than a copy. Clearing, inserting into or
            // removing from M_struct also changes M_proInfo.m_FileData.M_FileDataStruct, and every
            // Data_Struct is shared between the two.
            M_struct = M_proInfo.m_FileData.M_FileDataStruct;
            M_structOrg = new List<Data_Struct>(M_struct.ToArray());
            if (M_struct.Count()>0)
            {
                M_structOrg = new List<Data_Struct>(M_struct.ToArray());

                // tmp is a separate list. The filter below needs it because clearing M_struct also
                // clears the file's list that M_struct shares.
                var tmp = new List<Data_Struct>(M_struct.ToArray());

                bIsHideZero = M_proInfo.m_ParaSetStandard.IsHideZero();
                // Keeps reading i only when i > 0 and its Kongzai is within 0.01 of the previous
                // reading, plus the last reading. Example: Kongzai 0, 100, 100, 200, 200 keeps the
                // readings at indexes 2 and 4, so reading 0 and the first reading of every level
                // drop out.
                if (bIsHideZero == true)
                {
                    M_struct.Clear();
                    for (int i = 0; i < tmp.Count; i++)
                    {
                        if (i > 0 && (Math.Abs(tmp[i].Kongzai - tmp[i - 1].Kongzai) < 0.01))
                        {
                            M_struct.Add(tmp[i]);
                        }
                        else if (i == tmp.Count() - 1)
                        {
                            M_struct.Add(tmp[i]);
                        }
                    }
                }
                /*******************有正倒锚情况即需添加自平衡-两表方式******************/
                int upsensorNum, downSensorNum, topSensorNum;
                // ChanType fills the down, up and top channel counts in that order, matching the
                // out arguments here and in every other call in this class.
                M_proInfo.m_ParaSetSensor.ChanType(out downSensorNum, out upsensorNum, out topSensorNum);

                // For the Cycle specification with no down channel, the message is shown but
                // extraction still runs.
                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle && downSensorNum<=0)
                {
                    EvMessageBox ev = new EvMessageBox("当前试验没有下表，无法绘图！", 0);
                    ev.ShowDialog();
                }
                ExtractData();
            }
        }
        /// <summary>
        /// 数据提取方法-统计数据
        /// </summary>
        public void ExtractData()
        {  
            // Any exception thrown below ends extraction without a message. Lists filled before
            // the exception keep their contents, and the rest keep whatever ClearValue or an
            // earlier step left in them.
            try
            {
                ClearValue();
                // When M_struct is null or empty it falls back to the file's list. If that list is
                // empty as well, reading M_struct[0] throws and the catch ends extraction.
                if (M_struct == null || M_struct.Count <= 0)
                {
                    M_struct = M_proInfo.m_FileData.M_FileDataStruct;
                }
                float tmpK = M_struct[0].Kongzai; //初始荷载
                /*将加P算法添加到历史数据，防止千分表未归零*/
                for (int i = 0; i < M_struct.Count; i++)
                {
                    for (int j = 0; j < 16; j++)
                    {
                        // Only channels marked used are changed. The change is made in place on
                        // the Data_Struct objects that M_struct shares with the file data.
                        if (M_proInfo.m_ParaSetSensor.SensorUsed[j])
                            M_struct[i].Pile[j] += 0.0000052f;  //增加0.0000052，未做千分表返零修正时补P计算算法
                    }
                }


                /********************有正倒锚情况即需添加自平衡-两表方式******************/
                int upsensorNum, downSensorNum, topSensorNum;
                // The print flag below depends on having both up and down channels, so the counts
                // are fetched first.
                M_proInfo.m_ParaSetSensor.ChanType(out downSensorNum, out upsensorNum, out topSensorNum);

                // The print flag is set only for self-balance tests that have both up and down
                // channels; every other case clears it.
                if (M_proInfo.m_TestType == TestType.SelfBalance && upsensorNum>0 && downSensorNum>0)
                {
                    App.PrintPageInfo.TablePartModel.IsPrintCom = true;
                }
                else
                {
                    App.PrintPageInfo.TablePartModel.IsPrintCom = false;
                }

                //计算上拔量沉降量
                for (int i = 0; i < M_struct.Count; i++)
                {
                    // For each reading, the channels whose SensorCustom is Up, Down or Top are
                    // added into three sums, each value passed through MyMath.GetDotNum with
                    // WeiShu. Each sum is divided by that direction's channel count, and the
                    // average goes through GetDotNum again. Example: down channels reading 1.20
                    // and 1.30, with two down channels, give a down total of 1.25.
                    float upSum = 0.0f;
                    float downSum = 0.0f;
                    float topSum = 0.0f;
                    for (int j = 0; j < 16; j++)
                    {
                        if (M_proInfo.m_ParaSetSensor.SensorCustom[j] == DataDirection.Up)
                            upSum += MyMath.GetDotNum(M_struct[i].Pile[j], M_proInfo.m_ParaSetData.WeiShu);
                        if (M_proInfo.m_ParaSetSensor.SensorCustom[j] == DataDirection.Down)
                            downSum += MyMath.GetDotNum(M_struct[i].Pile[j], M_proInfo.m_ParaSetData.WeiShu);
                        if (M_proInfo.m_ParaSetSensor.SensorCustom[j] == DataDirection.Top)
                            topSum += MyMath.GetDotNum(M_struct[i].Pile[j], M_proInfo.m_ParaSetData.WeiShu);
                    }
                    // A direction with no channels averages to 0 instead of dividing by zero, so
                    // its lists still get one entry per reading.
                    upSum = upsensorNum != 0 ? upSum / upsensorNum : 0;
                    downSum = downSensorNum != 0 ? downSum / downSensorNum : 0;
                    topSum = topSensorNum != 0 ? topSum / topSensorNum : 0;

                    upSum = MyMath.GetDotNum(upSum, M_proInfo.m_ParaSetData.WeiShu);
                    downSum = MyMath.GetDotNum(downSum, M_proInfo.m_ParaSetData.WeiShu);
                    topSum = MyMath.GetDotNum(topSum, M_proInfo.m_ParaSetData.WeiShu);
                    TotalUp.Add(upSum);
                    TotalDown.Add(downSum);
                    TotalTop.Add(topSum);
                }
                //计算历时本次
                float prevalueDown = 0.0f;
                float prevalueUp = 0.0f;
                float prevalueTop = 0.0f;
                // Each change is the total minus the previous total, with 0 before the first
                // reading. Example: totals 0.5, 1.2, 1.4 give per-reading changes 0.5, 0.7, 0.2.
                for (int i = 0; i < TotalDown.Count; i++)
                {
                    TimeDown.Add(TotalDown[i] - prevalueDown);
                    TimeUp.Add(TotalUp[i] - prevalueUp);
                    TimeTop.Add(TotalTop[i] - prevalueTop);
                    prevalueDown = TotalDown[i];
                    prevalueUp = TotalUp[i];
                    prevalueTop = TotalTop[i];
                }
                //本级
                float prevalue_selfDown = 0.0f;
                float prevalue_selfUp = 0.0f;
                float prevalue_selfTop = 0.0f;
                // levelKongzai holds the Kongzai of the current level. When a reading crosses the
                // threshold below, it becomes the new level, and the totals of the reading just
                // before it become the baseline that level changes are measured from.
                float levelKongzai = M_struct[0].Kongzai;
                // In the Cycle specification, only a rise of more than 1 over the current level's
                // Kongzai starts a new level, so unloading and reloading to the same value stay in
                // one level. Otherwise, any change of more than 1 in either direction does.
                // Example (not Cycle): Kongzai 100, 100, 200, 200 with down totals 0.2, 0.3, 0.8,
                // 1.0 give level values 0.2, 0.3, 0.5, 0.7.
                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    for (int i = 0; i < TotalDown.Count; i++)
                    {
                        if (i > 0 && M_struct[i].Kongzai - levelKongzai > 1)
                        {
                            levelKongzai = M_struct[i].Kongzai;
                            prevalue_selfDown = TotalDown[i - 1];
                            prevalue_selfUp = TotalUp[i - 1];
                            prevalue_selfTop = TotalTop[i - 1];
                        }
                        LevelDown.Add(TotalDown[i] - prevalue_selfDown);
                        LevelUp.Add(TotalUp[i] - prevalue_selfUp);
                        LevelTop.Add(TotalTop[i] - prevalue_selfTop);
                    }
                }
                else
                {
                    for (int i = 0; i < TotalDown.Count; i++)
                    {
                        if (i > 0 && Math.Abs(M_struct[i].Kongzai - levelKongzai) > 1)
                        {
                            levelKongzai = M_struct[i].Kongzai;
                            prevalue_selfDown = TotalDown[i - 1];
                            prevalue_selfUp = TotalUp[i - 1];
                            prevalue_selfTop = TotalTop[i - 1];
                        }
                        LevelDown.Add(TotalDown[i] - prevalue_selfDown);
                        LevelUp.Add(TotalUp[i] - prevalue_selfUp);
                        LevelTop.Add(TotalTop[i] - prevalue_selfTop);
                    }
                }

                //填充数据到列表
                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    // The Cycle specification needs the cyclic level grouping with cycle numbers;
                    // every other test uses the plain level grouping in FillData.
                    SelfCirculationFillData();
                }
                else
                {
                    FillData();
                }

                /*****************************************************/
                GetGraph();

                // Headers are rebuilt after every extraction, together with the graph list,
                // because sensor, unit and load settings may have changed since the last run.
                GetDetailTableHeader();
                GetSummaryTableHeader();
                GetOriginalTableHeader();

                HeaderValuesFromFile();
            }
            catch(Exception ex)
            {
            }
        }

        //自平衡-循环
        public void SelfCirculationFillData()
        {
            // Fills the detail, summary, reference and original lists for the cyclic horizontal
            // specification. It attaches the per-reading results to each reading, then groups
            // readings into levels by control value (Kongzai divided by Area). Next it builds each
            // level's durations, cycle numbers and load or unload arrows, and picks each level's
            // load and unload displacements and rotation angle. Last, it computes real intervals
            // and log remarks for the original table.
            DetailList = new List<DetailDataModel>();

            SummaryList = new List<SummaryDataModel>();

            SummaryLastInfo = new List<string>();

            OriginalList = new List<DetailDataModel>();

            // Every control value below is Kongzai divided by this area, so level values and
            // displayed control values are per-area quantities.
            float Area = M_proInfo.m_ParaSetInit.GetArea();

            // Each reading gets new Xtable_Struct objects; detail rows later receive copies made
            // by the Xtable_Struct constructor rather than the same objects.
            for (int i = 0; i < M_struct.Count; i++)
            {
                Xtable_Struct up = new Xtable_Struct();
                Xtable_Struct down = new Xtable_Struct();
                Xtable_Struct top = new Xtable_Struct();
                down.fTime = TimeDown[i];
                down.fTotal = TotalDown[i];
                down.fLevel = LevelDown[i];

                M_struct[i].SuffixDown = down;

                up.fTime = TimeUp[i];
                up.fTotal = TotalUp[i];
                up.fLevel = LevelUp[i];
                M_struct[i].SuffixUp = up;

                top.fTime = TimeTop[i];
                top.fTotal = TotalTop[i];
                top.fLevel = LevelTop[i];
                M_struct[i].SuffixTop = top;
            }

            // control holds one value per level in order of appearance. count holds the shown rows
            // per level, allCount the readings per level, and levelState a load flag per level.
            // All four are later read index by index into ReferenceInfoList.
            List<float> control = new List<float>();
            List<int> count = new List<int>();
            List<int> allCount = new List<int>();
            List<bool> levelState = new List<bool>();
            int tagCount = 0;
            float tagKongzai = 0.0f;
            bool tagIsLoad = true;

            // Because tagKongzai starts at 0, the first reading with a positive control value
            // opens the first level. A reading whose control value is zero never opens a level; it
            // is counted into the level before it and shows that level's value.
            tagKongzai = 0;
            tagCount = 1;

            // bShowZero decides below whether every reading gets a detail row.
            bool tagIsShowZero = M_proInfo.bShowZero;

            // With zero readings shown, every reading becomes a detail row, so DetailList indexes
            // equal M_struct indexes. Otherwise, only readings whose Kongzai repeats the previous
            // reading get a row.
            if (tagIsShowZero)
            {
                for (int i = 0; i < M_struct.Count; i++)
                {
                    DetailDataModel detailModel = new DetailDataModel();
                    // StrTime must parse as a date and time. A string that does not parse makes
                    // Convert.ToDateTime throw, which ends extraction through its catch.
                    detailModel.Obversion = Convert.ToDateTime(M_struct[i].StrTime);
                  
                    // Shares the reading's Pile object, so a change made through a detail row's
                    // DisArray changes the reading itself.
                    detailModel.DisArray = M_struct[i].Pile;
                    detailModel.UpStruct = new Xtable_Struct(M_struct[i].SuffixUp);
                    detailModel.DownStruct = new Xtable_Struct(M_struct[i].SuffixDown);
                    detailModel.TopStruct = new Xtable_Struct(M_struct[i].SuffixTop);
                    detailModel.Index = i;

                    // In this method the single load is Hezai as stored. With MultiLoad, each
                    // channel's load is divided by Area and the used channels are summed into
                    // Load.
                    if (M_proInfo.MultiLoad == false)
                    {
                        detailModel.Load =M_struct[i].Hezai;
           
                    }
                    else
                    {
                        for (int p = 0; p < M_struct[i].LoadArray.Length; p++)
                        {
                            detailModel.LoadArray[p] = M_struct[i].LoadArray[p] / Area;

                            if (M_proInfo.m_ParaSetExpPara.LoadUsed[p])
                            {
                                detailModel.Load += detailModel.LoadArray[p];
                            }
                        }
                    }

                    // The pressure is a straight line in Hezai with coefficients FA and FB, and
                    // the result is written back to the reading. Anything below 0.0001, negatives
                    // included, becomes 0.
                    M_struct[i].YouYa = M_proInfo.m_ParaSetConversion.FA * M_struct[i].Hezai + M_proInfo.m_ParaSetConversion.FB;
                    if(M_struct[i].YouYa<0.0001f)
                    {
                        M_struct[i].YouYa = 0.0f;
                    }
                    detailModel.Pressure = M_struct[i].YouYa;

                    // Example: control values 50, 50, 0, 0, 80, 80 give levels 50 and 80 with
                    // counts 4 and 2; the two zero readings belong to level 50 and display 50.
                    if (M_struct[i].Kongzai/Area > 0 && Math.Abs(M_struct[i].Kongzai/Area - tagKongzai) > 0)
                    {
                        tagKongzai = M_struct[i].Kongzai/Area;
                        control.Add(tagKongzai);
                        levelState.Add(tagIsLoad);

                        detailModel.KongZai = tagKongzai;

                        // The previous level is closed only from the second reading on; the row
                        // that opens the new level starts that level's count at 1.
                        if (i != 0)
                        {
                            count.Add(tagCount);
                            tagCount = 1;

                            if (M_struct[i].Kongzai - M_struct[i - 1].Kongzai > 1)
                            {
                                tagIsLoad = true;
                            }
                            else
                            {
                                tagIsLoad = false;
                            }
                        }
                    }
                    else
                    {
                        tagCount++;
                        detailModel.KongZai = tagKongzai;
                    }
                    detailModel.ExpState = "Load";
                    
                    DetailList.Add(detailModel);
                }
                // The last level has no later change to close it, so its count is added here.
                // allCount then refers to the same list object as count, because in this branch
                // every reading is shown.
                count.Add(tagCount);
                allCount = count;
            }
            else 
            {
                // Both counters start at 0 because a level's first reading gets no row; tagCount
                // counts rows and tagAllCount counts readings.
                tagCount = 0;
                int tagAllCount = 0;
                for (int i = 0; i < M_struct.Count; i++)
                {
                    DetailDataModel detailModel = new DetailDataModel();
                    detailModel.Obversion = Convert.ToDateTime(M_struct[i].StrTime);
             
                    detailModel.DisArray = M_struct[i].Pile;
                    detailModel.UpStruct = new Xtable_Struct(M_struct[i].SuffixUp);
                    detailModel.DownStruct = new Xtable_Struct(M_struct[i].SuffixDown);
                    detailModel.TopStruct = new Xtable_Struct(M_struct[i].SuffixTop);
                    detailModel.Index = i;

                    if (M_proInfo.MultiLoad == false)
                    {
                        detailModel.Load = M_struct[i].Hezai;
                        
                    }
                    else
                    {
                        for (int p = 0; p < M_struct[i].LoadArray.Length; p++)
                        {
                            detailModel.LoadArray[p] = M_struct[i].LoadArray[p] / Area;
                            if (M_proInfo.m_ParaSetExpPara.LoadUsed[p])
                            {
                                detailModel.Load += detailModel.LoadArray[p];
                            }
                        }
                    }
                    
                    M_struct[i].YouYa = M_proInfo.m_ParaSetConversion.FA * M_struct[i].Hezai + M_proInfo.m_ParaSetConversion.FB;
                    if (M_struct[i].YouYa < 0.0001f)
                    {
                        M_struct[i].YouYa = 0.0f;
                    }
                    detailModel.Pressure = M_struct[i].YouYa;
                    if (M_struct[i].Kongzai / Area > 0 && Math.Abs(M_struct[i].Kongzai/Area - tagKongzai) > 0)
                    {
                        tagKongzai = M_struct[i].Kongzai / Area;
                        control.Add((M_struct[i].Kongzai / Area));
                        levelState.Add(tagIsLoad);
                        detailModel.KongZai = tagKongzai;
                        if (i != 0)
                        {
                            count.Add(tagCount);
                            allCount.Add(tagAllCount);
                            tagCount = 0;
                            tagAllCount = 0;
                            if (M_struct[i].Kongzai - M_struct[i - 1].Kongzai > 1)
                            {
                                tagIsLoad = true;
                            }
                            else
                            {
                                tagIsLoad = false;
                            }
                        }

                    }
                    // A reading at index 0, or whose Kongzai differs at all from the previous one,
                    // is only counted; a repeated reading is counted and also becomes a row.
                    // Example: control values 50, 50, 50, 0, 0, 80, 80 give shown counts 3 and 1
                    // and reading counts 5 and 2.
                    if (i == 0 || (i > 0 && Math.Abs(M_struct[i].Kongzai - M_struct[i - 1].Kongzai) > 0))
                    {
                        tagAllCount++;
                    }
                    else
                    {
                        tagCount++;
                        tagAllCount++;
                        detailModel.KongZai = tagKongzai;
                        detailModel.ExpState = "Load";
                        DetailList.Add(detailModel);
                    }
                   
                }
                count.Add(tagCount);
                allCount.Add(tagAllCount);
            }
            
            // count, allCount and levelState each receive one entry per level, in the same order
            // as control, and this loop pairs them up by index.
            for (int i = 0; i < control.Count(); i++)
            {
                ReferenceInfo referInfo = new ReferenceInfo();
                referInfo.levelKongzaiValue = control[i];
                referInfo.levelKongzaiCount = count[i];
                referInfo.levelKongzaiAllCount = allCount[i];
                referInfo.levelIsLoad = levelState[i];
                ReferenceInfoList.Add(referInfo);
            }

            /*********************查阅报告-汇总表**********************/

            int prevalue = 0;
            // prevalue is the running total duration and tagValue the duration inside the current
            // level. index is the reading where the scan for the next level resumes, countNum the
            // cycle number within a level, and tagIndex the position in LoadTime or UnloadTime.
            // detailIndex is the next DetailList row when rows and readings differ.
            int tagValue = 0;
            int index = 0;
            int countNum = 1;
            bLoadState = true;
            int detailIndex = 0;
            int tagIndex = 0;
            for (int i = 0; i < control.Count(); i++)
            {
                SummaryDataModel summaryModel = new SummaryDataModel();
                summaryModel.Id = i+1;
                summaryModel.Load = control[i];
                // Each level scans readings from index until a reading's control value exceeds the
                // level's value by more than 0.1. That reading closes the level with its duration
                // and cycle count, and becomes the starting point of the next level's scan.
                for (int j = index; j < M_struct.Count; j++)
                {
                    if (tagIsShowZero)
                    {
                        // j == 0 passes the test but is kept from closing a level, so only later
                        // readings can end one.
                        if (j==0||(M_struct[j].Kongzai / Area - control[i]) > 0.1)
                        {
                            if (j > 0)
                            {
                                prevalue += tagValue;
                                Xtable_Struct Hytlevel = new Xtable_Struct();
                                Hytlevel.fLevel = tagValue;
                                Hytlevel.fTotal = prevalue;
                                summaryModel.Duration = Hytlevel;
                                summaryModel.CycleNum = countNum;
                                countNum = 0;
                                index = j;
                                tagValue = 0;
                                break;
                            }
                        }

                        // countNum rises on every increase of more than 0.1 between neighbouring
                        // readings, so it counts the loadings within one level. Example: Kongzai
                        // 50, 50, 0, 0, 50, 50 label the rows 1↑, 1↑, 1↓, 1↓, 2↑, 2↑.
                        if (j > 0)
                        {
                            if (M_struct[j].Kongzai - M_struct[j - 1].Kongzai > 0.1)
                            {
                                countNum += 1;
                            }
                        }
                        


                        // A rise, or the first reading, switches the state to loading, and a fall
                        // switches it to unloading. Either change resets tagIndex, so the timing
                        // table starts again at its first entry.
                        if (j == 0 || (j > 0 && (M_struct[j].Kongzai - M_struct[j - 1].Kongzai) > 0.1))
                        {
                            bLoadState = true;
                            tagIndex = 0;
                        }
                        else if (j > 0 && (M_struct[j - 1].Kongzai - M_struct[j].Kongzai) > 0.1)
                        {
                            bLoadState = false;
                            tagIndex = 0;
                        }

                        // Only a reading that repeats the previous load adds time. FastLoad always
                        // adds the first table entry, and otherwise successive entries are added.
                        // Example with LoadTime 5, 5, 10: a loading run of four readings shows
                        // intervals 0, 5, 10, 20.
                        if (j != 0 && Math.Abs(M_struct[j].Kongzai - M_struct[j - 1].Kongzai) < 0.1)
                        {
                            if(bLoadState)
                            {
                                if (M_proInfo.m_ParaSetStandard.FastLoad == true)
                                    tagValue += M_proInfo.m_ParaSetStandard.LoadTime[0];
                                else
                                {
                                    tagValue += M_proInfo.m_ParaSetStandard.LoadTime[tagIndex];
                                    tagIndex ++;
                                }
                            }
                            else
                            {
                                if (M_proInfo.m_ParaSetStandard.FastLoad == true)
                                    tagValue += M_proInfo.m_ParaSetStandard.UnloadTime[0];
                                else
                                {
                                    tagValue += M_proInfo.m_ParaSetStandard.UnloadTime[tagIndex];
                                    tagIndex ++;
                                }
                            }
                        }
                        // Indexing DetailList by reading number works in this branch because it
                        // gives every reading a row.
                        DetailList[j].Interval = tagValue;
                        if (bLoadState)
                        {
                            DetailList[j].LoadOrUnload = string.Format("{0}↑", countNum);
                        }
                        else
                        {
                            DetailList[j].LoadOrUnload = string.Format("{0}↓", countNum);
                        }
                        
                    }
                    else
                    {
                        // Without shown zeros, rows exist only for repeated readings, so
                        // detailIndex walks DetailList separately from the reading index j.
                        if (M_proInfo.m_ParaSetStandard.FastLoad == true)
                        {
                            
                            // A reading whose Kongzai changed has no detail row, so it is skipped
                            // entirely.
                            if (j == 0 || (j > 0 && Math.Abs(M_struct[j].Kongzai - M_struct[j - 1].Kongzai) > 0))
                            {
                                continue;
                            }

                            if ((j != 1) && (M_struct[j].Kongzai/Area - control[i]) > 0.1)
                            {
                                prevalue += tagValue;
                                Xtable_Struct Hytlevel = new Xtable_Struct();
                                Hytlevel.fLevel = tagValue;
                                Hytlevel.fTotal = prevalue;
                                summaryModel.Duration = Hytlevel;
                                summaryModel.CycleNum = countNum;
                                countNum = 0;
                                index = j;
                                tagValue = 0;
                                break;
                            }

                            // Comparing with the reading two places back steps over the reading
                            // where the value changed. With two readings per state, which is how
                            // MultiInsertLevelBeforeThisLevel builds FastLoad data, that reading
                            // is the last one of the previous state.
                            if (j != 1)
                            {
                                if (M_struct[j].Kongzai - M_struct[j - 2].Kongzai > 0.1)
                                {
                                    countNum += 1;
                                }
                            }

                            if (j == 1 || (j > 0 && (M_struct[j].Kongzai - M_struct[j - 2].Kongzai) > 0.1))
                            {
                                bLoadState = true;
                            }
                            else if (j > 1 && (M_struct[j - 2].Kongzai - M_struct[j].Kongzai) > 0.1)
                            {
                                bLoadState = false;
                            }

                            // Every reading that reaches this point repeats its predecessor, so
                            // each row adds one LoadTime[0] or UnloadTime[0]. Example with
                            // LoadTime[0] = 5: two loaded rows show 5 and 10.
                            if (j != 0 && Math.Abs(M_struct[j].Kongzai - M_struct[j - 1].Kongzai) < 0.1)
                            {
                                if (bLoadState)
                                {

                                    tagValue += M_proInfo.m_ParaSetStandard.LoadTime[0];
                                }
                                else
                                {
                                    tagValue += M_proInfo.m_ParaSetStandard.UnloadTime[0];
                                }
                                DetailList[detailIndex].Interval = tagValue;
                            }
                            if (bLoadState)
                            {
                                DetailList[detailIndex].LoadOrUnload = string.Format("{0}↑", countNum);
                            }
                            else
                            {
                                DetailList[detailIndex].LoadOrUnload = string.Format("{0}↓", countNum);
                            }
                            detailIndex++;
                        }
                        else
                        {
                            // A changed reading only updates the load state and restarts the
                            // timing table; the next repeated reading then adds the table's first
                            // entry.
                            if (j == 0 || (j > 0 && Math.Abs(M_struct[j].Kongzai - M_struct[j - 1].Kongzai) > 0))
                            {
                                if (j == 0 || (j > 0 && (M_struct[j].Kongzai - M_struct[j - 1].Kongzai) > 0.1))
                                {
                                    bLoadState = true;
                                    tagIndex = 0;
                                }
                                else if (j > 0 && (M_struct[j - 1].Kongzai - M_struct[j].Kongzai) > 0.1)
                                {
                                    bLoadState = false;
                                    tagIndex = 0;
                                }
                                continue;
                            }
                            else
                            {
                                // Readings at the first level's value never close a level here,
                                // and unlike the other branches countNum is not reset when a level
                                // closes.
                                if (M_struct[j].Kongzai/Area != control[0] && (M_struct[j].Kongzai/Area - control[i]) > 0.1)
                                {
                                    prevalue += tagValue;
                                    Xtable_Struct Hytlevel = new Xtable_Struct();
                                    Hytlevel.fLevel = tagValue;
                                    Hytlevel.fTotal = prevalue;
                                    summaryModel.Duration = Hytlevel;
                                    summaryModel.CycleNum = countNum;
                                    
                                    index = j;
                                    tagValue = 0;
                                    break;
                                }


                                if (bLoadState)
                                {
                                    // Each repeated reading adds the next table entry, so the
                                    // first repeat in a state adds LoadTime[0] or UnloadTime[0]
                                    // and later repeats move along the table.
                                    tagValue += M_proInfo.m_ParaSetStandard.LoadTime[tagIndex++];
                                }
                                else
                                {
                                    tagValue += M_proInfo.m_ParaSetStandard.UnloadTime[tagIndex++];
                                }
                                DetailList[detailIndex].Interval = tagValue;
                                if (bLoadState)
                                {
                                    DetailList[detailIndex].LoadOrUnload = string.Format("{0}↑", countNum);
                                }
                                else
                                {
                                    DetailList[detailIndex].LoadOrUnload = string.Format("{0}↓", countNum);
                                }
                                detailIndex++;
                            }
                        }
                    }
                    // Each summary row's state is the one the scan was in at its last reading.
                    summaryModel.ExpState = bLoadState ? "Load" : "Unload";
                }
                SummaryList.Add(summaryModel);
            }

            // The final level is closed here because no higher reading follows it; indexing
            // SummaryList[control.Count - 1] needs at least one level.
            prevalue += tagValue;
            Xtable_Struct Hzlevel = new Xtable_Struct();
            Hzlevel.fLevel = tagValue;
            Hzlevel.fTotal = prevalue;
            SummaryList[control.Count - 1].CycleNum = countNum;
            SummaryList[control.Count - 1].Duration = Hzlevel;

            // For each level, finds the first reading at or below the level's value whose next
            // reading is above it, or the last reading if none is. It then walks back to the
            // nearest reading with a different Kongzai. The higher of the two readings supplies
            // the load displacements and the lower one the unload displacements.
            index = 0;
            for (int i = 0; i < control.Count(); i++)
            {
                for (int j = index; j < M_struct.Count; j++)
                {
                    if ((j < M_struct.Count - 1 && ((M_struct[j].Kongzai/Area <= control[i]) && (M_struct[j + 1].Kongzai/Area > control[i]))) || j == M_struct.Count - 1)
                    {
                        for (int k = j - 1; k >= 0; k--)
                        {
                            if (Math.Abs(M_struct[j].Kongzai - M_struct[k].Kongzai) > 0)
                            {
                                Data_Struct tmpMax = M_struct[j].Kongzai > M_struct[k].Kongzai ? M_struct[j] : M_struct[k];
                                Data_Struct tmpMin = M_struct[j].Kongzai < M_struct[k].Kongzai ? M_struct[j] : M_struct[k];
                                Dis_Struct upLD = new Dis_Struct();
                                upLD.UpDis = tmpMax.SuffixUp.fTotal;
                                upLD.DownDis = tmpMax.SuffixDown.fTotal;
                                Dis_Struct upND = new Dis_Struct();
                                upND.UpDis = tmpMin.SuffixUp.fTotal;
                                upND.DownDis = tmpMin.SuffixDown.fTotal;

                                Xtable_Struct hLDis = new Xtable_Struct();
                                hLDis.fLevel = tmpMax.SuffixDown.fLevel;
                                hLDis.fTotal = tmpMax.SuffixDown.fTotal;
                                Xtable_Struct hNDis = new Xtable_Struct();
                                hNDis.fLevel = tmpMin.SuffixDown.fLevel;
                                hNDis.fTotal = tmpMin.SuffixDown.fTotal;

                                SummaryList[i].LoadDis = upLD;
                                SummaryList[i].UnLoadDis = upND;
                                SummaryList[i].HorizontalLoad = hLDis;
                                SummaryList[i].HorizontalUnLoad = hNDis;
                                // Example: an up total of 2.0 and a down total of 1.5 give a
                                // difference of 0.5. With Distance 500, atan2(0.5, 500) is about
                                // 0.001, and the conversion (divide by 3.1415925, multiply by 180)
                                // gives about 0.0573 degrees.
                                float upDownDifferent = tmpMax.SuffixUp.fTotal - tmpMax.SuffixDown.fTotal;
                                SummaryList[i].UpDownDifferent = upDownDifferent;
                                SummaryList[i].Corner = (float)Math.Atan2(upDownDifferent, M_proInfo.m_ParaSetSensor.Distance)/3.1415925f *180;

                                // The scan for the next level resumes at this reading. The outer
                                // break ends the search for this level even when no reading with a
                                // different Kongzai was found.
                                index = j;
                                break;
                            }
                        }
                        break;
                    }
                }
            }

            /*************原始数据表*****************/
            OriginalList = new List<DetailDataModel>(DetailList.ToList<DetailDataModel>());
            // The first row provides the starting time, so an empty DetailList throws here;
            // OriginalList holds the same row objects as DetailList.
            DateTime tagTime = OriginalList[0].Obversion;
            for (int i = 0; i < OriginalList.Count; i++)
            {
                // RealInterval is the number of minutes since the first row with the current
                // control value, rounded by Convert.ToInt32. Example: rows at 10:00:00 and
                // 10:05:40 give 0 and 6.
                if (i == 0 || Math.Abs(OriginalList[i].KongZai - OriginalList[i - 1].KongZai) > 0)
                {
                    OriginalList[i].RealInterval = 0;
                    tagTime = OriginalList[i].Obversion;
                }
                else
                {
                    OriginalList[i].RealInterval = Convert.ToInt32((OriginalList[i].Obversion - tagTime).TotalMinutes);
                }

                // The remark is the Content of the first log entry whose Time string equals the
                // row's time written as yyyy-MM-dd HH:mm:ss; with no match the remark is empty.
                List<Log_Struct> tmp = M_proInfo.m_FileData.M_Log.Where(v => v.Time == OriginalList[i].Obversion.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                OriginalList[i].Remark = tmp.Count > 0 ? tmp[0].Content : "";
            }
        }

        /// <summary>
        /// 数据提取方法-填充历史数据详情
        /// </summary>
        public void FillData()
        {
            // Fills the lists for every specification except Cycle. Levels start at the first
            // reading and at every Kongzai change of more than 1, and every reading becomes a
            // detail row carrying its level's state. Summary durations come from the readings' own
            // Interval values, and each summary row takes its displacements from the last reading
            // of its level.
            DetailList = new List<DetailDataModel>();

            SummaryList = new List<SummaryDataModel>();

            SummaryLastInfo = new List<string>();

            OriginalList = new List<DetailDataModel>();

            float Area = M_proInfo.m_ParaSetInit.GetArea();

            for (int i = 0; i < M_struct.Count; i++)
            {
                Xtable_Struct up = new Xtable_Struct();
                Xtable_Struct down = new Xtable_Struct();
                Xtable_Struct top = new Xtable_Struct();
                down.fTime = TimeDown[i];
                down.fTotal = TotalDown[i];
                down.fLevel = LevelDown[i];

                M_struct[i].SuffixDown = down;

                up.fTime = TimeUp[i];
                up.fTotal = TotalUp[i];
                up.fLevel = LevelUp[i];
                M_struct[i].SuffixUp = up;

                top.fTime = TimeTop[i];
                top.fTotal = TotalTop[i];
                top.fLevel = LevelTop[i];
                M_struct[i].SuffixTop = top;
            }

            List<float> control = new List<float>();
            List<int> count = new List<int>();
            List<int> allCount = new List<int>();
            List<bool> levelState = new List<bool>();
            int tagCount = 0;
            bool tagIsLoad = true;

            for (int i = 0; i < M_struct.Count; i++)
            {
                DetailDataModel detailModel = new DetailDataModel();
                detailModel.Obversion = Convert.ToDateTime(M_struct[i].StrTime);
         
                detailModel.DisArray = M_struct[i].Pile;
                detailModel.UpStruct = new Xtable_Struct(M_struct[i].SuffixUp);
                detailModel.DownStruct = new Xtable_Struct(M_struct[i].SuffixDown);
                detailModel.TopStruct = new Xtable_Struct(M_struct[i].SuffixTop);

                detailModel.Index = i;
                // Unlike the cyclic path, both the control value and the single load are divided
                // by Area here.
                detailModel.KongZai = M_struct[i].Kongzai/Area;

                detailModel.ExpState = "Load";


                if (M_proInfo.MultiLoad == false)
                {

                    detailModel.Load = M_struct[i].Hezai/Area;


                }
                else
                {
                    for (int p = 0; p < M_struct[i].LoadArray.Length; p++)
                    {
                        detailModel.LoadArray[p] = M_struct[i].LoadArray[p] / Area;

                        if (M_proInfo.m_ParaSetExpPara.LoadUsed[p])
                        {
                            // Used channel loads are rounded before summing: to one decimal for
                            // NewJC6 and NewJC6BasicOld files and to whole numbers otherwise,
                            // using Math.Round's default round-to-even rule at midpoints. Example:
                            // 100.26 and 99.74 sum to 200.0 either way, as 100.3 + 99.7 or as 100
                            // + 100.
                            int digit = ((M_proInfo.m_OpenFileType == OpenFileType.NewJC6 || M_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? 1 : 0);
                            float tmpValue = (float)Math.Round(detailModel.LoadArray[p], digit);
                            detailModel.Load += tmpValue;
                        }
                    }
                }
                
                

                M_struct[i].YouYa = M_proInfo.m_ParaSetConversion.FA * M_struct[i].Hezai + M_proInfo.m_ParaSetConversion.FB;
                if (M_struct[i].YouYa < 0.0001f)
                {
                    M_struct[i].YouYa = 0.0f;
                }
                detailModel.Pressure = M_struct[i].YouYa;

                // The first reading opens the first level whatever its value, zero included, and
                // that level is always marked as loading.
                if (i == 0)
                { 
                    control.Add(M_struct[i].Kongzai/Area);
                    levelState.Add(tagIsLoad);
                }
                // A Kongzai change of more than 1 opens a new level, marked as loading for a rise
                // and unloading for a fall, after the previous level's count is stored. Example
                // with Area 1: Kongzai 0, 0, 100, 100, 100, 50 give control values 0, 100, 50,
                // counts 2, 3, 1 and states load, load, unload.
                if (i > 0 && Math.Abs(M_struct[i].Kongzai - M_struct[i - 1].Kongzai) > 1)
                {
                    if (i != 0)
                    {
                        if (M_struct[i].Kongzai - M_struct[i - 1].Kongzai > 1)
                        {
                            tagIsLoad = true;
                        }
                        else
                        {
                            tagIsLoad = false;
                        }
                        count.Add(tagCount);
                        tagCount  = 0;
                    }
                    control.Add(M_struct[i].Kongzai / Area);
                    levelState.Add(tagIsLoad);
                }
                // Each row carries the state of the level it belongs to, which is set when that
                // level opens.
                detailModel.ExpState = tagIsLoad ? "Load" : "Unload";
                DetailList.Add(detailModel);
                tagCount++;
                
            }
            count.Add(tagCount);
            // Every reading is a row here, so reading counts equal shown counts, and both names
            // refer to one list.
            allCount = count;
            for (int i = 0; i < control.Count(); i++)
            {
                ReferenceInfo referInfo = new ReferenceInfo();
                referInfo.levelKongzaiValue = control[i];
                referInfo.levelKongzaiCount = count[i];
                referInfo.levelKongzaiAllCount = allCount[i];
                referInfo.levelIsLoad = levelState[i];
                ReferenceInfoList.Add(referInfo);
            }

            /*********************查阅报告-汇总表**********************/

            int prevalue = 0;
            // tagValue carries the running duration within a level, index marks where each level's
            // scan starts, and prevalue adds the closed levels together.
            int tagValue = 0;
            int index = 0;

            for (int i = 0; i < control.Count(); i++)
            {
                SummaryDataModel summaryModel = new SummaryDataModel();
                summaryModel.Id = i+1;
                summaryModel.Load = control[i];

                    // A reading whose control value differs from the level's value by more than 1
                    // closes the level and becomes the start of the next scan. DetailList[j]
                    // matches reading j because every reading has a row in this path.
                    for (int j = index; j < M_struct.Count; j++)
                    {
                        if (Math.Abs(M_struct[j].Kongzai / Area - control[i]) > 1)
                        {
                            prevalue += tagValue;
                            Xtable_Struct Hytlevel = new Xtable_Struct();
                            Hytlevel.fLevel = tagValue;
                            Hytlevel.fTotal = prevalue;
                            summaryModel.Duration = Hytlevel;
                            index = j;
                            tagValue = 0;
                            break;
                        }

                        // A first reading at zero load always has interval 0.
                        if (j == 0 && M_struct[j].Kongzai < 0.001)
                        {
                            tagValue = 0;
                            DetailList[j].Interval = tagValue;
                        }
                        else
                        {
                            // The first reading of a new value restarts the level duration. It
                            // starts at the reading's own Interval when bIsHideZero is set, since
                            // Pretreatment's filter has dropped the level's opening reading, and
                            // at 0 otherwise; later readings add their Interval. Example without
                            // hiding: Intervals 0, 15, 15, 30 give 0, 15, 30, 60.
                            if (j == 0 || Math.Abs(M_struct[j].Kongzai - M_struct[j - 1].Kongzai) > 0.1)
                            {
                                tagValue = bIsHideZero? M_struct[j].Interval : 0; 
                            }
                            else
                            {
                                tagValue += M_struct[j].Interval;
                            }
                            DetailList[j].Interval = tagValue;
                        }
                        
                    }
                
                // The summary state compares control values: a level higher than the previous one
                // is Load, and an equal or lower one is Unload.
                if (i == 0 || control[i] > control[i - 1])
                {
                    summaryModel.ExpState = "Load";
                }
                else
                {
                    summaryModel.ExpState = "Unload";
                }
                SummaryList.Add(summaryModel);
            }
            
            // The last level is closed here, because no later reading ends it inside the loop.
            prevalue += tagValue;
            Xtable_Struct Hzlevel = new Xtable_Struct();
            Hzlevel.fLevel = tagValue;
            Hzlevel.fTotal = prevalue;
            SummaryList[control.Count - 1].Duration = Hzlevel;

            index = 0;
           
            for (int i = 0; i < M_struct.Count; i++)
            {
                // A summary row takes its values from the last reading before each level change
                // (a control change of more than 1) and from the final reading. Rows are filled
                // in order through index.
                if ((i < M_struct.Count - 1 && Math.Abs(M_struct[i + 1].Kongzai - M_struct[i].Kongzai) > 1) || i == M_struct.Count - 1)
                {
                    // Levels here are split on the same change of more than 1, so the readings
                    // chosen by this loop match SummaryList rows one to one. Only fLevel and
                    // fTotal are copied, not fTime.
                    Xtable_Struct up = new Xtable_Struct();
                    Xtable_Struct down = new Xtable_Struct();
                    Xtable_Struct top = new Xtable_Struct();
                    up.fLevel = M_struct[i].SuffixUp.fLevel;
                    up.fTotal = M_struct[i].SuffixUp.fTotal;
                    down.fLevel = M_struct[i].SuffixDown.fLevel;
                    down.fTotal = M_struct[i].SuffixDown.fTotal;
                    top.fLevel = M_struct[i].SuffixTop.fLevel;
                    top.fTotal = M_struct[i].SuffixTop.fTotal;
                    SummaryList[index].UpStruct = up;
                    SummaryList[index].DownStruct = down;
                    SummaryList[index].TopStruct = top;
                    index += 1;
                }

            }

            // Horizontal static load tests get no rebound lines; all other tests get one line for
            // each direction that has channels.
            if (M_proInfo.m_TestType != TestType.HorizontalStaticLoad)
            {
                // tmpNum1 is the down count and tmpNum2 the up count, following ChanType's output
                // order.
                int tmpNum1, tmpNum2, tmpNum3;
                M_proInfo.m_ParaSetSensor.ChanType(out tmpNum1, out tmpNum2, out tmpNum3);
                string digit = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);
                if (tmpNum2 > 0)
                {
                    // Rebound is the largest level total minus the last level's total, and the
                    // rate is that rebound as a percentage of the largest total. Example with
                    // WeiShu 2: a largest up total of 12.00 and a last one of 9.00 give 3.00 and
                    // 25.00. A largest total of 0 gives NaN or infinity under float division,
                    // which is printed as text.
                    float upMax = SummaryList.Select(v => v.UpStruct.fTotal).Max();
                    float upLast = SummaryList[SummaryList.Count - 1].UpStruct.fTotal;
                    float upHT = upMax - upLast;
                    float upHTLV = upHT / upMax * 100;
                    string tagInfo = M_proInfo.m_TestType == TestType.SelfBalance ? "最大向上位移" : "最大上拔量";
                    SummaryLastInfo.Add(String.Format("{0}:{1}mm  最大回弹量:{2}mm  回弹率:{3}%", tagInfo, upMax.ToString(digit), upHT.ToString(digit), upHTLV.ToString(digit)));
                }

                if (tmpNum1 > 0)
                {
                    float downMax = SummaryList.Select(v => v.DownStruct.fTotal).Max();
                    float downLast = SummaryList[SummaryList.Count - 1].DownStruct.fTotal;
                    float downHT = downMax - downLast;
                    float downHTLV = downHT / downMax * 100;
                    string tagInfo = M_proInfo.m_TestType == TestType.SelfBalance ? "最大向下位移" : "最大沉降量";
                    SummaryLastInfo.Add(String.Format("{0}:{1}mm  最大回弹量:{2}mm  回弹率:{3}%", tagInfo, downMax.ToString(digit), downHT.ToString(digit), downHTLV.ToString(digit)));
                }
            }


            /***********************************/

            /*************原始数据表*****************/
            OriginalList = new List<DetailDataModel>(DetailList.ToList<DetailDataModel>());
            // As in the cyclic path, RealInterval counts minutes from the first row of each
            // control value, and remarks come from the log.
            DateTime tagTime = OriginalList[0].Obversion;
            for (int i = 0; i < OriginalList.Count; i++)
            {
                if (i == 0 || Math.Abs(OriginalList[i].KongZai - OriginalList[i - 1].KongZai) > 0)
                {
                    OriginalList[i].RealInterval = 0;
                    tagTime = OriginalList[i].Obversion;
                }
                else
                {
                    OriginalList[i].RealInterval = Convert.ToInt32((OriginalList[i].Obversion - tagTime).TotalMinutes);
                    // A negative difference, which arises when a row's time is earlier than its
                    // level start, gets 1440 minutes (24 hours) added. Example: a level start at
                    // 23:58 and a row at 00:03 on the same date give -1435 and then 5.
                    if (OriginalList[i].RealInterval < 0)
                    {
                        OriginalList[i].RealInterval += 1440;
                    }
                }

                List<Log_Struct> tmp = M_proInfo.m_FileData.M_Log.Where(v => v.Time == OriginalList[i].Obversion.ToString("yyyy-MM-dd HH:mm:ss")).ToList();
                OriginalList[i].Remark = tmp.Count > 0 ? tmp[0].Content : "";
            }
            /***********************************/
        }

        
        /// <summary>
        /// 获取项目绘图列表
        /// </summary>
        public void GetGraph()
        {
            // Graph names depend only on test type, TestMethod and ExpUnit. Uplift tests,
            // horizontal tests and all remaining tests each get their own set.
            TestType testType = M_proInfo.m_TestType;
            GraphItems = new List<TabGraphItemModel>();
            if (testType == TestType.SinglePileUplift || testType == TestType.stockUplift)
            {
                GraphItems.Add(new TabGraphItemModel { GraphName = "U-δ", DiplayState = 0 });
                GraphItems.Add(new TabGraphItemModel { GraphName = "δ-lgU", DiplayState = 0 });
                GraphItems.Add(new TabGraphItemModel { GraphName = "δ-lgt", DiplayState = 0 });

                // The combined entry's name joins the names of its hidden graphs with slashes and
                // lists them in HideItems.
                List<TabGraphItemModel> tmpHideList = new List<TabGraphItemModel>();
                tmpHideList.Add(new TabGraphItemModel { GraphName = "δ-t" });
                tmpHideList.Add(new TabGraphItemModel { GraphName = "U-t" });
                tmpHideList.Add(new TabGraphItemModel { GraphName = "lgU-lgδ" });
                GraphItems.Add(new TabGraphItemModel { GraphName = "δ-t/U-t/lgU-lgδ", DiplayState = 1, HideItems = tmpHideList });
            }
            else if (testType == TestType.HorizontalStaticLoad)
            {
                // TestMethod 0 gives two horizontal graphs; any other value gives three graphs
                // plus a combined entry.
                if (M_proInfo.m_ParaSetStandard.TestMethod == 0)
                {
                    GraphItems.Add(new TabGraphItemModel { GraphName = "H-t-Y₀", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "H-ΔY₀/ΔH", DiplayState = 0 });
                }
                else
                {
                    GraphItems.Add(new TabGraphItemModel { GraphName = "H-Y₀", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "H-ΔY₀/ΔH", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "Y₀-lgt", DiplayState = 0 });

                    List<TabGraphItemModel> tmpHideList = new List<TabGraphItemModel>();
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "Y₀-t" });
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "H-t" });
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "lgH-lgY₀" });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "Y₀-t/H-t/lgH-lgY₀", DiplayState = 1, HideItems = tmpHideList });
                }

            }
            else
            {
                // ExpUnit 1 names the axes with p and any other value with Q; the set of graphs is
                // otherwise the same.
                if (M_proInfo.m_ParaSetInit.ExpUnit == 1)
                {
                    GraphItems.Add(new TabGraphItemModel { GraphName = "p-s", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "s-lgp", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "s-lgt", DiplayState = 0 });
                    List<TabGraphItemModel> tmpHideList = new List<TabGraphItemModel>();
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "s-t" });
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "p-t" });
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "lgp-lgs" });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "s-t/p-t/lgp-lgs", DiplayState = 1, HideItems = tmpHideList });
                }
                else
                {
                    GraphItems.Add(new TabGraphItemModel { GraphName = "Q-s", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "s-lgQ", DiplayState = 0 });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "s-lgt", DiplayState = 0 });
                    List<TabGraphItemModel> tmpHideList = new List<TabGraphItemModel>();
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "s-t" });
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "Q-t" });
                    tmpHideList.Add(new TabGraphItemModel { GraphName = "lgQ-lgs" });
                    GraphItems.Add(new TabGraphItemModel { GraphName = "s-t/Q-t/lgQ-lgs", DiplayState = 1, HideItems = tmpHideList });
                }
            }
        }

        /// <summary>
        /// 获取文件中的表头信息
        /// </summary>
        public void HeaderValuesFromFile()
        {
            // Rebuilds M_proInfo.arrHeaderValues as a fixed-order list of named values for the
            // report header. Loads are formatted with Dot decimals and lengths with WeiShu
            // decimals, and the load unit is kN for ExpUnit 0 and kPa otherwise.
            M_proInfo.arrHeaderValues = new List<sTableItem>();
            string digit = string.Format("F{0}", M_proInfo.Dot);
            string s_Area = "";
            string expUnit = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "kN" : "kPa";
            string s_Length = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);

            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "工程名称", Value = M_proInfo.m_ParaSetInit.ProName });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "检测单位", Value = M_proInfo.m_ParaSetInit.CheckCompany });

            // The identifier label depends on test type. Anchor uplift gets one label, and
            // composite foundation, shallow plate, deep plate and rock load tests share a second.
            // Horizontal static load gets a third, and every other type a fourth.
            string tmpItem = M_proInfo.m_TestType == TestType.stockUplift ? "锚杆编号" : ((M_proInfo.m_TestType == TestType.CompositeFoundation || M_proInfo.m_TestType == TestType.ShallowPlate || M_proInfo.m_TestType == TestType.DeepPlate || M_proInfo.m_TestType == TestType.RockLoad)?"试点编号":(M_proInfo.m_TestType == TestType.HorizontalStaticLoad?"试验编号":"试桩编号"));

            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = tmpItem, Value = M_proInfo.m_ParaSetInit.PileNo });
            tmpItem = M_proInfo.m_TestType == TestType.stockUplift ? "锚杆直径" : "桩径";
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = tmpItem, Value = M_proInfo.m_ParaSetInit.PileDia.ToString(), Unit = "mm" });
            // With kPa, the capacity is divided by BoardArea; with kN it is shown as stored.
            s_Area = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? M_proInfo.m_ParaSetInit.Capacity.ToString() : (M_proInfo.m_ParaSetInit.Capacity / M_proInfo.m_ParaSetInit.BoardArea).ToString();
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "承载力特征值", Value = s_Area, Unit = expUnit });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "检测日期", Value = M_proInfo.m_ParaSetInit.ExpDate });
            // The standard name is looked up by ExpType and then by Standard, in Exps for NewJC6
            // files and OldExps otherwise, so both indexes must be in range.
            s_Area = (M_proInfo.m_OpenFileType == OpenFileType.NewJC6 || M_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? App.FileProject.Exps[M_proInfo.m_ParaSetInit.ExpType].m_GuiFan[M_proInfo.m_ParaSetStandard.Standard].StrName : App.FileProject.OldExps[M_proInfo.m_ParaSetInit.ExpType].m_GuiFan[M_proInfo.m_ParaSetStandard.Standard].StrName;
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "检测标准", Value = s_Area });

            tmpItem = M_proInfo.m_TestType == TestType.stockUplift ? "锚杆长度" : "桩长";
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = tmpItem, Value = M_proInfo.m_ParaSetInit.PileLen.ToString(s_Length), Unit = "m" });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "仪器编号", Value = M_proInfo.m_ParaSetGPRS.InistID });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "置换率", Value = "" });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "承压板面积", Value = M_proInfo.m_ParaSetInit.BoardArea.ToString(s_Length), Unit = "m²" });

            // BoardShape is indexed by PileDia only when PileDia is exactly 0, 1 or 2; every other
            // value shows entry 0.
            if (M_proInfo.m_ParaSetInit.PileDia == 0.0f || M_proInfo.m_ParaSetInit.PileDia == 1.0f || M_proInfo.m_ParaSetInit.PileDia == 2.0f)
                s_Area = App.FileProject.BoardShape[(int)M_proInfo.m_ParaSetInit.PileDia];
            else
                s_Area = App.FileProject.BoardShape[0];
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "承压板形状", Value = s_Area });
            // Only the first load entry's MaxLoad appears in the header.
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "最大预估荷载", Value = M_proInfo.m_ParaSetData.fLoad[0].MaxLoad.ToString(digit), Unit = expUnit });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "压力传感器编号", Value = M_proInfo.m_ParaSetInit.PressureNo.ToString() });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "原始档案编号" , Value = M_proInfo.m_ParaSetGPRS.LiuID});
            
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "位移传感器编号", Value = M_proInfo.m_ParaSetInit.DisNo });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "千斤顶数量", Value = M_proInfo.m_ParaSetConversion.JackNum.ToString() });
            // The jack equation text shows FA and FB to six decimals as a straight line, the same
            // line the fill methods use to compute YouYa.
            s_Area = string.Format("Y(MPa)=({0})*X(KN)+({1})MPa", M_proInfo.m_ParaSetConversion.FA.ToString("f6"), M_proInfo.m_ParaSetConversion.FB.ToString("f6"));
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "千斤顶合方程", Value = s_Area });
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "千斤顶编号", Value = M_proInfo.m_ParaSetInit.JackNo });

            // Exactly the first nine LoadTime entries are listed, so the array needs at least nine
            // entries; the unload line below does the same with UnloadTime.
            s_Area = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", M_proInfo.m_ParaSetStandard.LoadTime[0], M_proInfo.m_ParaSetStandard.LoadTime[1], M_proInfo.m_ParaSetStandard.LoadTime[2], M_proInfo.m_ParaSetStandard.LoadTime[3], M_proInfo.m_ParaSetStandard.LoadTime[4], M_proInfo.m_ParaSetStandard.LoadTime[5], M_proInfo.m_ParaSetStandard.LoadTime[6], M_proInfo.m_ParaSetStandard.LoadTime[7], M_proInfo.m_ParaSetStandard.LoadTime[8]);
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "加载读数间隔", Value = s_Area, Unit = "min" });
            s_Area = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}", M_proInfo.m_ParaSetStandard.UnloadTime[0], M_proInfo.m_ParaSetStandard.UnloadTime[1], M_proInfo.m_ParaSetStandard.UnloadTime[2], M_proInfo.m_ParaSetStandard.UnloadTime[3], M_proInfo.m_ParaSetStandard.UnloadTime[4], M_proInfo.m_ParaSetStandard.UnloadTime[5], M_proInfo.m_ParaSetStandard.UnloadTime[6], M_proInfo.m_ParaSetStandard.UnloadTime[7], M_proInfo.m_ParaSetStandard.UnloadTime[8]);
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "卸载读数间隔", Value = s_Area, Unit = "min" });
            // The date and time strings are joined with nothing between them.
            M_proInfo.arrHeaderValues.Add(new sTableItem { Name = "检测开始时间", Value = M_proInfo.m_ParaSetInit.ExpDate + M_proInfo.m_ParaSetInit.ExpTime });
        }
        /// <summary>
        /// 获取详情列表表头
        /// </summary>
        public void GetDetailTableHeader()
        {
            // Builds a two-row header. Single columns sit in row 0 and span both rows, while
            // groups place a caption in row 0 spanning their children's columns and the children
            // in row 1. tmpIndex is the next free column. Checkbox positions are 0 control, 1
            // time, 2 interval, 3 pressure, 4 load, 5 fTime, 6 fLevel and 7 fTotal. Property
            // strings are binding paths into DetailDataModel.
            DetailHeaders = new List<sTableItem>();
            detailChanCount = 0;
            tableItem[] headerArray;
            // The Pressure conversion type uses the pressure checkbox list, and every other
            // conversion type uses the load list.
            if (M_proInfo.m_ParaSetData.ConversionType == CConversionType.Pressure)
            {
                headerArray = App.PrintPageInfo.TablePartModel.CheckPressureDetailHeaderList;
            }
            else 
            {
                headerArray = App.PrintPageInfo.TablePartModel.CheckLoadDetailHeaderList;
            }

            string tmpName = string.Empty;
            string tmpUnit = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)";
            string tmpDigit = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);
            string digit = string.Format("F{0}", M_proInfo.Dot);
            
            int tmpIndex = 0;
            if (headerArray[0].IsChecked)
            {
                DetailHeaders.Add(new sTableItem { Name = "控载", Unit = tmpUnit, Property = "KongZai", IsReadOnly = false, ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = digit });
                tmpIndex++;
            }
            // The Cycle specification always adds the load or unload arrow column; it has no
            // checkbox.
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                DetailHeaders.Add(new sTableItem { Name = "加载(↑)\r卸载(↓)", Property = "LoadOrUnload", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2 });
                tmpIndex++;
            }
            if (headerArray[1].IsChecked)
            {
                DetailHeaders.Add(new sTableItem { Name = "观测时间", Property = "Obversion", IsReadOnly = false, ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = "HH:mm:ss" });
                tmpIndex++;
            }
            if (headerArray[2].IsChecked)
            {
                DetailHeaders.Add(new sTableItem { Name = "间隔时间", Unit = "(min)", Property = "Interval", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2 });
                tmpIndex++;
            }
            if (headerArray[3].IsChecked)
            {
                DetailHeaders.Add(new sTableItem { Name = "油压", Unit = "(MPa)", Property = "Pressure", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = tmpDigit });
                tmpIndex++;
            }

            if (M_proInfo.MultiLoad == false)
            {
                if (headerArray[4].IsChecked)
                {
                    DetailHeaders.Add(new sTableItem { Name = "荷载", Unit = tmpUnit, Property = "Load", IsReadOnly = false, ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = digit });
                    tmpIndex++;
                }

            }
            else
            {
                // With MultiLoad, the resultant column (if checked) and one column per used and
                // checked channel sit in row 1 under a single load caption spanning them. If none
                // qualify, the caption spans 0 columns.
                int tmp = 0;
                if (headerArray[4].IsChecked)
                {
                    DetailHeaders.Add(new sTableItem { Name = "合力", Property = "Load", IsReadOnly = false, ColIndex = tmpIndex + tmp, RowIndex = 1, StringFormat = digit });
                    tmp++;
                }
                

                for (int i = 0; i < 8; i++)
                {
                    if (M_proInfo.m_ParaSetExpPara.LoadUsed[i] && M_proInfo.CheckLoadArray[i].IsChecked)
                    {
                        // Channel columns are named from 1 and bound from 0: channel i gets the
                        // name number i + 1 and the path LoadArray[i].
                        DetailHeaders.Add(new sTableItem { Name = string.Format("{0}#荷重", (i + 1).ToString()), Property = string.Format("LoadArray[{0}]", i), IsReadOnly = false, ColIndex = tmpIndex + tmp, RowIndex = 1, StringFormat = digit });
                        tmp++;
                    }
                }


                DetailHeaders.Add(new sTableItem { Name = "荷载", Unit = tmpUnit, ColIndex = tmpIndex, RowIndex = 0, ColSpan = tmp });
                tmpIndex += tmp;

            }

            #region 下表/上表数据显示 
            // The counts decide whether each direction's group is shown, while the lists below
            // decide which channels appear in it.
            int upsensorNum, downSensorNum, topSensorNum;
            M_proInfo.m_ParaSetSensor.ChanType(out downSensorNum, out upsensorNum, out topSensorNum);

            List<sTableItem> listUp = new List<sTableItem>();
            List<sTableItem> listDown = new List<sTableItem>();
            List<sTableItem> listTop = new List<sTableItem>();
            // Each of the 16 channels goes into the list for its SensorCustom direction, and a
            // channel with any other direction gets no column. Example: channel index 4 is named
            // 表5 and bound to DisArray[4].
            for (int i = 0; i < 16; i++)
            {
                string tmpRow = "表{0}";
                tmpName = string.Format(tmpRow, (i + 1).ToString());
                if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == DataDirection.Up)
                {
                    listUp.Add(new sTableItem { Name = tmpName, Property = string.Format("DisArray[{0}]", i), IsReadOnly = false });
                }
                else if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == DataDirection.Down)
                {
                    listDown.Add(new sTableItem { Name = tmpName, Property = string.Format("DisArray[{0}]", i), IsReadOnly = false });
                }
                else if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == DataDirection.Top)
                {
                    listTop.Add(new sTableItem { Name = tmpName, Property = string.Format("DisArray[{0}]", i), IsReadOnly = false });
                }
            }
            
            // Raw channel groups always appear in the order up, down, top, each under a caption
            // chosen by test type.
            if (upsensorNum > 0)
            {
                for (int i = 0; i < listUp.Count; i++)
                {
                    DetailHeaders.Add(new sTableItem { Name = listUp[i].Name, Property = listUp[i].Property, IsReadOnly = listUp[i].IsReadOnly, ColIndex = tmpIndex + i, RowIndex = 1, StringFormat = tmpDigit });
                }
                tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "向上位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "上表位移" : "上拔");
                DetailHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listUp.Count });
                tmpIndex += listUp.Count;
            }


            if (downSensorNum > 0)
            {
                for (int i = 0; i < listDown.Count; i++)
                {
                    DetailHeaders.Add(new sTableItem { Name = listDown[i].Name, Property = listDown[i].Property, IsReadOnly = listDown[i].IsReadOnly, ColIndex = tmpIndex + i, RowIndex = 1, StringFormat = tmpDigit });
                }
                tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "向下位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "水平位移(下表位移)" : "沉降");
                DetailHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listDown.Count });
                tmpIndex += listDown.Count;
            }

            if (topSensorNum > 0)
            {
                for (int i = 0; i < listTop.Count; i++)
                {
                    DetailHeaders.Add(new sTableItem { Name = listTop[i].Name, Property = listTop[i].Property, IsReadOnly = listTop[i].IsReadOnly, ColIndex = tmpIndex + i, RowIndex = 1, StringFormat = tmpDigit });
                }
                DetailHeaders.Add(new sTableItem { Name = "桩顶位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listTop.Count });
                tmpIndex += listTop.Count;
            }
            #endregion

            List<sTableItem> listUpAll = new List<sTableItem>();
            List<sTableItem> listDownAll = new List<sTableItem>();
            List<sTableItem> listTopAll = new List<sTableItem>();
            #region 循环显示设置
            // Average groups show their fTime, fTotal and fLevel columns in that order, each only
            // when its checkbox is set. The Cycle specification places the down group before the
            // up group, every other case puts up before down, and the top group always comes last.
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                if (downSensorNum > 0)
                {
                    if (headerArray[5].IsChecked)
                    {
                        listDownAll.Add(new sTableItem { Name = "本次", Property = "DownStruct.fTime", StringFormat = tmpDigit });
                    }
                    if (headerArray[7].IsChecked)
                    {
                        listDownAll.Add(new sTableItem { Name = "累计", Property = "DownStruct.fTotal", StringFormat = tmpDigit });
                    }
                    if (headerArray[6].IsChecked)
                    {
                        listDownAll.Add(new sTableItem { Name = "本级", Property = "DownStruct.fLevel", StringFormat = tmpDigit });
                    }

                    for (int j = 0; j < listDownAll.Count; j++)
                    {
                        DetailHeaders.Add(new sTableItem { Name = listDownAll[j].Name, Property = listDownAll[j].Property, IsReadOnly = listDownAll[j].IsReadOnly, ColIndex = tmpIndex + j, RowIndex = 1, StringFormat = tmpDigit });
                    }
                    tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "平均向下位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "平均水平位移(下表位移)" : "平均沉降");
                    DetailHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listDownAll.Count });
                    tmpIndex += listDownAll.Count;
                }

                if (upsensorNum > 0)
                {
                    if (headerArray[5].IsChecked)
                    {
                        listUpAll.Add(new sTableItem { Name = "本次", Property = "UpStruct.fTime", StringFormat = tmpDigit });
                    }
                    if (headerArray[7].IsChecked)
                    {
                        listUpAll.Add(new sTableItem { Name = "累计", Property = "UpStruct.fTotal", StringFormat = tmpDigit });
                    }
                    if (headerArray[6].IsChecked)
                    {
                        listUpAll.Add(new sTableItem { Name = "本级", Property = "UpStruct.fLevel", StringFormat = tmpDigit });
                    }

                    for (int j = 0; j < listUpAll.Count; j++)
                    {
                        DetailHeaders.Add(new sTableItem { Name = listUpAll[j].Name, Property = listUpAll[j].Property, IsReadOnly = listUpAll[j].IsReadOnly, ColIndex = tmpIndex + j, RowIndex = 1, StringFormat = tmpDigit });
                    }
                    tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "平均向上位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "平均上表位移" : "平均上拔");
                    DetailHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listUpAll.Count });
                    tmpIndex += listUpAll.Count;
                }
            }
            else
            {
                if (upsensorNum > 0)
                {
                    if (headerArray[5].IsChecked)
                    {
                        listUpAll.Add(new sTableItem { Name = "本次", Property = "UpStruct.fTime", StringFormat = tmpDigit });
                    }
                    if (headerArray[7].IsChecked)
                    {
                        listUpAll.Add(new sTableItem { Name = "累计", Property = "UpStruct.fTotal", StringFormat = tmpDigit });
                    }
                    if (headerArray[6].IsChecked)
                    {
                        listUpAll.Add(new sTableItem { Name = "本级", Property = "UpStruct.fLevel", StringFormat = tmpDigit });
                    }

                    for (int j = 0; j < listUpAll.Count; j++)
                    {
                        DetailHeaders.Add(new sTableItem { Name = listUpAll[j].Name, Property = listUpAll[j].Property, IsReadOnly = listUpAll[j].IsReadOnly, ColIndex = tmpIndex + j, RowIndex = 1, StringFormat = tmpDigit });
                    }
                    tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "平均向上位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "平均上表位移" : "平均上拔");
                    DetailHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listUpAll.Count });
                    tmpIndex += listUpAll.Count;
                }

                if (downSensorNum > 0)
                {
                    if (headerArray[5].IsChecked)
                    {
                        listDownAll.Add(new sTableItem { Name = "本次", Property = "DownStruct.fTime", StringFormat = tmpDigit });
                    }
                    if (headerArray[7].IsChecked)
                    {
                        listDownAll.Add(new sTableItem { Name = "累计", Property = "DownStruct.fTotal", StringFormat = tmpDigit });
                    }
                    if (headerArray[6].IsChecked)
                    {
                        listDownAll.Add(new sTableItem { Name = "本级", Property = "DownStruct.fLevel", StringFormat = tmpDigit });
                    }

                    for (int j = 0; j < listDownAll.Count; j++)
                    {
                        DetailHeaders.Add(new sTableItem { Name = listDownAll[j].Name, Property = listDownAll[j].Property, IsReadOnly = listDownAll[j].IsReadOnly, ColIndex = tmpIndex + j, RowIndex = 1, StringFormat = tmpDigit });
                    }
                    tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "平均向下位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "平均水平位移(下表位移)" : "平均沉降");
                    DetailHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listDownAll.Count });
                    tmpIndex += listDownAll.Count;
                }
            }
            
       
            if (topSensorNum > 0)
            {
                if (headerArray[5].IsChecked)
                {
                    listTopAll.Add(new sTableItem { Name = "本次", Property = "TopStruct.fTime", StringFormat = tmpDigit });
                }
                if (headerArray[7].IsChecked)
                {
                    listTopAll.Add(new sTableItem { Name = "累计", Property = "TopStruct.fTotal", StringFormat = tmpDigit });
                }
                if (headerArray[6].IsChecked)
                {
                    listTopAll.Add(new sTableItem { Name = "本级", Property = "TopStruct.fLevel", StringFormat = tmpDigit });
                }
                for (int j = 0; j < listTopAll.Count; j++)
                {
                    DetailHeaders.Add(new sTableItem { Name = listTopAll[j].Name, Property = listTopAll[j].Property, IsReadOnly = listTopAll[j].IsReadOnly, ColIndex = tmpIndex+j, RowIndex = 1, StringFormat = tmpDigit });
                }
                DetailHeaders.Add(new sTableItem { Name = "平均桩顶位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listTopAll.Count });
                tmpIndex += listTopAll.Count;
            }
            #endregion

            // The column count is the largest ColIndex plus ColSpan over all header items.
            for (int i = 0; i < DetailHeaders.Count; i++)
            {
                if (DetailHeaders[i].ColIndex + DetailHeaders[i].ColSpan > detailChanCount)
                {
                    detailChanCount = DetailHeaders[i].ColIndex + DetailHeaders[i].ColSpan;
                }
            }

        }
        /// <summary>
        /// 获取汇总列表表头
        /// </summary>
        public void GetSummaryTableHeader()
        {
            // Builds the summary header with three rows for the Cycle specification and two
            // otherwise, as held in len. Id and Load span all rows, followed by a duration group
            // with per-level and cumulative columns bound to Duration.
            SummaryHeaders = new List<sTableItem>();
            summaryChanCount = 0;
            tableItem[] headerArray = App.PrintPageInfo.TablePartModel.CheckTotalHeaderList;
            string tmpUnit = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)";
            string tmpDigit = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);

            int upsensorNum, downSensorNum, topSensorNum;
            M_proInfo.m_ParaSetSensor.ChanType(out downSensorNum, out upsensorNum, out topSensorNum);

            string digit = string.Format("F{0}", M_proInfo.Dot);

            int tmpIndex = 0;
            // Only the Cycle specification needs a third row, for the leaves of its horizontal
            // displacement block.
            int len = M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle ? 3 : 2;
            SummaryHeaders.Add(new sTableItem { Name = "序号", Property = "Id", ColIndex = tmpIndex, RowIndex = 0, RowSpan = len});
            tmpIndex++;
            // StrSimpleHeader joins a caption with its unit or group word, and IsSimpleHeader is
            // set to 1 or 2 on the items that carry one.
            SummaryHeaders.Add(new sTableItem { Name = "荷载", Unit = tmpUnit, Property = "Load", StringFormat = digit, ColIndex = tmpIndex, RowIndex = 0, RowSpan = len, IsSimpleHeader = 1, StrSimpleHeader = "荷载" + tmpUnit });
            tmpIndex++;
            SummaryHeaders.Add(new sTableItem { Name = "历时", Unit = "(min)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = 2 });
            SummaryHeaders.Add(new sTableItem { Name = "本级", Property = "Duration.fLevel", ColIndex = tmpIndex, RowIndex = 1, RowSpan = len-1 });
            tmpIndex++;
            SummaryHeaders.Add(new sTableItem { Name = "累计", Property = "Duration.fTotal", ColIndex = tmpIndex, RowIndex = 1, RowSpan = len - 1 });
            tmpIndex++;


            // The Cycle specification adds a cycle number column, then load and unload
            // displacement groups with an up and a down column each when those channels exist. It
            // also adds a fixed four-column horizontal displacement block whose leaves sit in row
            // 2.
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                SummaryHeaders.Add(new sTableItem { Name = "循环数", Property = "CycleNum", ColIndex = tmpIndex, RowIndex = 0, RowSpan = len });
                tmpIndex++;

                int tmpSpan = 0;
                if (upsensorNum > 0)
                {
                    SummaryHeaders.Add(new sTableItem { Name = "上表", Property = "LoadDis.UpDis", ColIndex = tmpIndex, RowIndex = 1, RowSpan = len-1, StringFormat = tmpDigit });
                    tmpSpan++;
                }
                if (downSensorNum > 0)
                {
                    SummaryHeaders.Add(new sTableItem { Name = "下表", Property = "LoadDis.DownDis", ColIndex = tmpIndex + tmpSpan, RowIndex = 1, RowSpan = len - 1, StringFormat = tmpDigit });
                    tmpSpan++;
                }
                SummaryHeaders.Add(new sTableItem { Name = "加载位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = tmpSpan });
                tmpIndex += tmpSpan;


                int tmpSpan2 = 0;
                if (upsensorNum > 0)
                {
                    SummaryHeaders.Add(new sTableItem { Name = "上表", Property = "UnLoadDis.UpDis", ColIndex = tmpIndex, RowIndex = 1, RowSpan = len-1, StringFormat = tmpDigit });
                    tmpSpan2++;
                }
                if (downSensorNum > 0)
                {
                    SummaryHeaders.Add(new sTableItem { Name = "下表", Property = "UnLoadDis.DownDis", ColIndex = tmpIndex + tmpSpan2, RowIndex = 1, RowSpan = len-1, StringFormat = tmpDigit });
                    tmpSpan2++;
                }
                SummaryHeaders.Add(new sTableItem { Name = "卸载位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = tmpSpan2 });
                tmpIndex += tmpSpan;



                SummaryHeaders.Add(new sTableItem { Name = "水平位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = 4 });
                SummaryHeaders.Add(new sTableItem { Name = "加载", ColIndex = tmpIndex, RowIndex = 1, ColSpan = 2 });
                SummaryHeaders.Add(new sTableItem { Name = "卸载", ColIndex = tmpIndex + 2, RowIndex = 1, ColSpan = 2 });
                SummaryHeaders.Add(new sTableItem { Name = "本级", Property = "HorizontalLoad.fLevel", ColIndex = tmpIndex, RowIndex = 2, StringFormat = tmpDigit });
                SummaryHeaders.Add(new sTableItem { Name = "累计", Property = "HorizontalLoad.fTotal", ColIndex = tmpIndex+1, RowIndex = 2, StringFormat = tmpDigit });
                SummaryHeaders.Add(new sTableItem { Name = "本级", Property = "HorizontalUnLoad.fLevel", ColIndex = tmpIndex + 2, RowIndex = 2, StringFormat = tmpDigit });
                SummaryHeaders.Add(new sTableItem { Name = "累计", Property = "HorizontalUnLoad.fTotal", ColIndex = tmpIndex + 3, RowIndex = 2, StringFormat = tmpDigit });
                tmpIndex += 4;
            }
            else
            {
                // Other specifications get a per-level and cumulative pair for each direction
                // under a caption chosen by test type; the top pair also needs checkbox 0.
                if (upsensorNum > 0)
                {
                    string tmptag = M_proInfo.m_TestType == TestType.SelfBalance ? "向上位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "上表位移" : "上拔");
                    SummaryHeaders.Add(new sTableItem { Name = "本级", Property = "UpStruct.fLevel", RowIndex = 1, ColIndex = tmpIndex, IsSimpleHeader = 2, StrSimpleHeader = "本级" + tmptag, StringFormat = tmpDigit });
                    SummaryHeaders.Add(new sTableItem { Name = "累计", Property = "UpStruct.fTotal", RowIndex = 1, ColIndex = tmpIndex + 1, IsSimpleHeader = 1, StrSimpleHeader = "累计" + tmptag, StringFormat = tmpDigit });
                    SummaryHeaders.Add(new sTableItem { Name = tmptag, Unit = "(mm)", RowIndex = 0, ColIndex = tmpIndex, RowSpan = len - 1, ColSpan = 2 });
                    tmpIndex += 2;

                }

                if (downSensorNum > 0)
                {
                    string tmptag = M_proInfo.m_TestType == TestType.SelfBalance ? "向下位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "水平位移(下表位移)" : "沉降");
                    SummaryHeaders.Add(new sTableItem { Name = "本级", Property = "DownStruct.fLevel", RowIndex = 1, ColIndex = tmpIndex, IsSimpleHeader = 2, StrSimpleHeader = "本级" + tmptag, StringFormat = tmpDigit });
                    SummaryHeaders.Add(new sTableItem { Name = "累计", Property = "DownStruct.fTotal", RowIndex = 1, ColIndex = tmpIndex + 1, IsSimpleHeader = 1, StrSimpleHeader = "累计" + tmptag, StringFormat = tmpDigit });
                    SummaryHeaders.Add(new sTableItem { Name = tmptag, Unit = "(mm)", RowIndex = 0, ColIndex = tmpIndex, RowSpan = len - 1, ColSpan = 2 });
                    tmpIndex += 2;
                }

                if (topSensorNum > 0 && headerArray[0].IsChecked)
                {
                    string tmptag = "桩顶位移";
                    SummaryHeaders.Add(new sTableItem { Name = "本级", Property = "TopStruct.fLevel", RowIndex = 1, ColIndex = tmpIndex, IsSimpleHeader = 2, StrSimpleHeader = "本级" + tmptag, StringFormat = tmpDigit });
                    SummaryHeaders.Add(new sTableItem { Name = "累计", Property = "TopStruct.fTotal", RowIndex = 1, ColIndex = tmpIndex + 1, IsSimpleHeader = 1, StrSimpleHeader = "累计" + tmptag, StringFormat = tmpDigit });
                    SummaryHeaders.Add(new sTableItem { Name = tmptag, Unit = "(mm)", RowIndex = 0, ColIndex = tmpIndex, RowSpan = len - 1, ColSpan = 2 });
                    tmpIndex += 2;
                }
            }
            // Horizontal tests with both up and down channels add the up-down difference and
            // rotation angle columns that SelfCirculationFillData fills.
            if (M_proInfo.m_TestType == TestType.HorizontalStaticLoad && upsensorNum > 0 && downSensorNum > 0)
            {
                SummaryHeaders.Add(new sTableItem { Name = "加载上下表读数差", Unit = "(mm)", Property = "UpDownDifferent", ColIndex = tmpIndex, RowIndex = 0, RowSpan = len, StringFormat = tmpDigit });
                tmpIndex++;
                SummaryHeaders.Add(new sTableItem { Name = "转角", Unit = "(°)", Property = "Corner", ColIndex = tmpIndex, RowIndex = 0, RowSpan = len, StringFormat = tmpDigit });
                tmpIndex++;
            }

            for (int i = 0; i < SummaryHeaders.Count; i++)
            {
                if (SummaryHeaders[i].ColIndex + SummaryHeaders[i].ColSpan > summaryChanCount)
                {
                    summaryChanCount = SummaryHeaders[i].ColIndex + SummaryHeaders[i].ColSpan;
                }
            }
        }
        /// <summary>
        /// 获取原始数据列表表头
        /// </summary>
        public void GetOriginalTableHeader()
        {
            // Follows the detail header's layout rules with its own checkbox positions: 0 control,
            // 1 time, 2 load, 3 interval, 4 real interval, 5 pressure, 6 fTime, 7 fLevel, 8 fTotal
            // and 9 remark. Average groups always run up, down, top whatever the specification.
            OriginalHeaders = new List<sTableItem>();
            originalChanCount = 0;
            tableItem[] headerArray = App.PrintPageInfo.TablePartModel.CheckOrignalHeaderList;
            string tmpName = string.Empty;
            string tmpUnit = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)";
            string tmpDigit = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);
            #region 数据列显示名称设置
            string digit = string.Format("F{0}", M_proInfo.Dot);
            int tmpIndex = 0;
            if (headerArray[0].IsChecked)
            {
                OriginalHeaders.Add(new sTableItem { Name = "控载", Unit = tmpUnit, Property = "KongZai", IsReadOnly = false, ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = digit });
                tmpIndex++;
            }
            if (headerArray[1].IsChecked)
            {
                OriginalHeaders.Add(new sTableItem { Name = "观测时间", Property = "Obversion", IsReadOnly = false, ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = "HH:mm:ss" });
                tmpIndex++;
            }
            if (headerArray[3].IsChecked)
            {
                OriginalHeaders.Add(new sTableItem { Name = "间隔时间", Unit = "(min)", Property = "Interval", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2 });
                tmpIndex++;
            }
            if (headerArray[4].IsChecked)
            {
                OriginalHeaders.Add(new sTableItem { Name = "间隔时间(实际)", Unit = "(min)", Property = "RealInterval", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2 });
                tmpIndex++;
            }
            if (headerArray[5].IsChecked)
            {
                OriginalHeaders.Add(new sTableItem { Name = "油压", Unit = "(MPa)", Property = "Pressure", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = tmpDigit });
                tmpIndex++;
            }

            // Here the load columns follow the pressure column and use checkbox 2.
            if (M_proInfo.MultiLoad == false)
            {
                if (headerArray[2].IsChecked)
                {
                    OriginalHeaders.Add(new sTableItem { Name = "荷载", Unit = tmpUnit, Property = "Load", IsReadOnly = false, ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = digit });
                    tmpIndex++;
                }

            }
            else
            {
                int tmp = 0;
                if (headerArray[2].IsChecked)
                {
                    OriginalHeaders.Add(new sTableItem { Name = "合力", Property = "Load", IsReadOnly = false, ColIndex = tmpIndex + tmp, RowIndex = 1, StringFormat = digit });
                    tmp++;
                }
                
                for (int i = 0; i < 8; i++)
                {
                    if (M_proInfo.m_ParaSetExpPara.LoadUsed[i] && M_proInfo.CheckLoadArray[i].IsChecked)
                    {
                        OriginalHeaders.Add(new sTableItem { Name = string.Format("{0}#荷重", (i + 1).ToString()), Property = string.Format("LoadArray[{0}]", i), IsReadOnly = false, ColIndex = tmpIndex + tmp, RowIndex = 1, StringFormat = digit });
                        tmp++;
                    }
                }
                OriginalHeaders.Add(new sTableItem { Name = "荷载", Unit = tmpUnit, ColIndex = tmpIndex, RowIndex = 0, ColSpan = tmp });
                tmpIndex += tmp;
            }           
            #endregion
            #region 下表/上表数据显示 
            int upsensorNum, downSensorNum, topSensorNum;
            M_proInfo.m_ParaSetSensor.ChanType(out downSensorNum, out upsensorNum, out topSensorNum);

            List<sTableItem> listUp = new List<sTableItem>();
            List<sTableItem> listDown = new List<sTableItem>();
            List<sTableItem> listTop = new List<sTableItem>();

            for (int i = 0; i < 16; i++)
            {
                string tmpRow = "表{0}";               
                tmpName = string.Format(tmpRow, (i + 1).ToString());
                if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == DataDirection.Up)
                {
                    listUp.Add(new sTableItem { Name = tmpName, Property = string.Format("DisArray[{0}]", i), IsReadOnly = false });
                }
                else if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == DataDirection.Down)
                {
                    listDown.Add(new sTableItem { Name = tmpName, Property = string.Format("DisArray[{0}]", i), IsReadOnly = false });
                }
                else if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == DataDirection.Top)
                {
                    listTop.Add(new sTableItem { Name = tmpName, Property = string.Format("DisArray[{0}]", i), IsReadOnly = false });
                }
            }           
            if (upsensorNum > 0)
            {
                for (int i = 0; i < listUp.Count; i++)
                {
                    OriginalHeaders.Add(new sTableItem { Name = listUp[i].Name, Property = listUp[i].Property, IsReadOnly = listUp[i].IsReadOnly, ColIndex = tmpIndex + i, RowIndex = 1, StringFormat = tmpDigit });
                }
                tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "向上位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "上表位移" : "上拔");
                OriginalHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listUp.Count });
                tmpIndex += listUp.Count;
            }


            if (downSensorNum > 0)
            {
                for (int i = 0; i < listDown.Count; i++)
                {
                    OriginalHeaders.Add(new sTableItem { Name = listDown[i].Name, Property = listDown[i].Property, IsReadOnly = listDown[i].IsReadOnly, ColIndex = tmpIndex + i, RowIndex = 1, StringFormat = tmpDigit });
                }
                tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "向下位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "水平位移(下表位移)" : "沉降");
                OriginalHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listDown.Count });
                tmpIndex += listDown.Count;
            }

            if (topSensorNum > 0)
            {
                for (int i = 0; i < listTop.Count; i++)
                {
                    OriginalHeaders.Add(new sTableItem { Name = listTop[i].Name, Property = listTop[i].Property, IsReadOnly = listTop[i].IsReadOnly, ColIndex = tmpIndex + i, RowIndex = 1, StringFormat = tmpDigit });
                }
                OriginalHeaders.Add(new sTableItem { Name = "桩顶位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listTop.Count });
                tmpIndex += listTop.Count;
            }

            #endregion

            List<sTableItem> listUpAll = new List<sTableItem>();
            List<sTableItem> listDownAll = new List<sTableItem>();
            List<sTableItem> listTopAll = new List<sTableItem>();
            #region 循环显示设置表头属性
            if (upsensorNum > 0)
            {
                if (headerArray[6].IsChecked)
                {
                    listUpAll.Add(new sTableItem { Name = "本次", Property = "UpStruct.fTime", StringFormat = tmpDigit });
                }
                if (headerArray[8].IsChecked)
                {
                    listUpAll.Add(new sTableItem { Name = "累计", Property = "UpStruct.fTotal", StringFormat = tmpDigit });
                }
                if (headerArray[7].IsChecked)
                {
                    listUpAll.Add(new sTableItem { Name = "本级", Property = "UpStruct.fLevel", StringFormat = tmpDigit });
                }
                for (int j = 0; j < listUpAll.Count; j++)
                {
                    OriginalHeaders.Add(new sTableItem { Name = listUpAll[j].Name, Property = listUpAll[j].Property, IsReadOnly = listUpAll[j].IsReadOnly, ColIndex = tmpIndex + j, RowIndex = 1, StringFormat = tmpDigit });
                }
                tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "平均向上位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "平均上表位移" : "平均上拔");
                OriginalHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listUpAll.Count });
                tmpIndex += listUpAll.Count;
            }


            if (downSensorNum > 0)
            {
                if (headerArray[6].IsChecked)
                {
                    listDownAll.Add(new sTableItem { Name = "本次", Property = "DownStruct.fTime", StringFormat = tmpDigit });
                }
                if (headerArray[8].IsChecked)
                {
                    listDownAll.Add(new sTableItem { Name = "累计", Property = "DownStruct.fTotal", StringFormat = tmpDigit });
                }
                if (headerArray[7].IsChecked)
                {
                    listDownAll.Add(new sTableItem { Name = "本级", Property = "DownStruct.fLevel", StringFormat = tmpDigit });
                }

                for (int j = 0; j < listDownAll.Count; j++)
                {
                    OriginalHeaders.Add(new sTableItem { Name = listDownAll[j].Name, Property = listDownAll[j].Property, IsReadOnly = listDownAll[j].IsReadOnly, ColIndex = tmpIndex + j, RowIndex = 1, StringFormat = tmpDigit });
                }
                tmpUnit = M_proInfo.m_TestType == TestType.SelfBalance ? "平均向下位移" : (M_proInfo.m_TestType == TestType.HorizontalStaticLoad ? "平均水平位移(下表位移)" : "平均沉降");
                OriginalHeaders.Add(new sTableItem { Name = tmpUnit, Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listDownAll.Count });
                tmpIndex += listDownAll.Count;
            }

            if (topSensorNum > 0)
            {
                if (headerArray[6].IsChecked)
                {
                    listTopAll.Add(new sTableItem { Name = "本次", Property = "TopStruct.fTime", StringFormat = tmpDigit });
                }
                if (headerArray[8].IsChecked)
                {
                    listTopAll.Add(new sTableItem { Name = "累计", Property = "TopStruct.fTotal", StringFormat = tmpDigit });
                }
                if (headerArray[7].IsChecked)
                {
                    listTopAll.Add(new sTableItem { Name = "本级", Property = "TopStruct.fLevel", StringFormat = tmpDigit });
                }
                for (int j = 0; j < listTopAll.Count; j++)
                {
                    OriginalHeaders.Add(new sTableItem { Name = listTopAll[j].Name, Property = listTopAll[j].Property, IsReadOnly = listTopAll[j].IsReadOnly, ColIndex = tmpIndex+j, RowIndex = 1, StringFormat = tmpDigit });
                }
                OriginalHeaders.Add(new sTableItem { Name = "平均桩顶位移", Unit = "(mm)", ColIndex = tmpIndex, RowIndex = 0, ColSpan = listTopAll.Count });
                tmpIndex += listTopAll.Count;
            }
            // The remark column, when checked, is always the last column.
            if (headerArray[9].IsChecked)
            {
                OriginalHeaders.Add(new sTableItem { Name = "备注", Property = "Remark", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2 });
                tmpIndex++;
            }
            #endregion

            for (int i = 0; i < OriginalHeaders.Count; i++)
            {
                if (OriginalHeaders[i].ColIndex + OriginalHeaders[i].ColSpan > originalChanCount)
                {
                    originalChanCount = OriginalHeaders[i].ColIndex + OriginalHeaders[i].ColSpan;
                }
            }
        }

        /// <summary>
        /// 获取横向静载-详细数据表头
        /// </summary>
        public void GetHorizontalDetailTableHeaderAndInfo()
        {
            // Builds the horizontal detail header and then the HorizontalDetailList rows from
            // M_struct and the Total lists, so ExtractData must already have run on the current
            // readings. Each row pairs the end of a loaded run with the end of the following
            // unloaded run at the same level.
            HorizontalDetailHeaders = new List<sTableItem>();
            horizontalDetailChanCount = 0;
            string tmpUnit = "(kN)";
            string tmpDigit = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);
            string digit = string.Format("F{0}", M_proInfo.Dot);

            int tmpIndex = 0;
            // This layout always uses kN, whatever ExpUnit says.
            HorizontalDetailHeaders.Add(new sTableItem { Name = "控载", Unit = tmpUnit, Property = "KongZai", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = digit });
            tmpIndex++;
            HorizontalDetailHeaders.Add(new sTableItem { Name = "循环数", Property = "CycleNum", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2 });            
            tmpIndex++;
            HorizontalDetailHeaders.Add(new sTableItem { Name = "观测时间", Property = "Obversion", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = "HH:mm:ss" });
            tmpIndex++;


            int upsensorNum, downSensorNum, topSensorNum;
            M_proInfo.m_ParaSetSensor.ChanType(out downSensorNum, out upsensorNum, out topSensorNum);

            int tmpSpan = 0;
            if (upsensorNum > 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "上表", Property = "LoadDis.UpDis", ColIndex = tmpIndex + tmpSpan, RowIndex = 1, StringFormat = tmpDigit });
                tmpSpan++;
            }
            if (downSensorNum > 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "下表", Property = "LoadDis.DownDis", ColIndex = tmpIndex + tmpSpan, RowIndex = 1, StringFormat = tmpDigit });
                tmpSpan++;
            }
            HorizontalDetailHeaders.Add(new sTableItem { Name = "加载", ColIndex = tmpIndex, RowIndex = 0, ColSpan = tmpSpan });
            tmpIndex += tmpSpan;


            int tmpSpan2 = 0;
            if (upsensorNum > 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "上表", Property = "UnLoadDis.UpDis", ColIndex = tmpIndex + tmpSpan2, RowIndex = 1, StringFormat = tmpDigit });
                tmpSpan2++;
            }
            if (downSensorNum > 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "下表", Property = "UnLoadDis.DownDis", ColIndex = tmpIndex + tmpSpan2, RowIndex = 1, StringFormat = tmpDigit });
                tmpSpan2++;
            }
            HorizontalDetailHeaders.Add(new sTableItem { Name = "卸载", ColIndex = tmpIndex, RowIndex = 0, ColSpan = tmpSpan2});
            tmpIndex += tmpSpan2;

            // The cumulative block uses the down channels when any exist and the up channels
            // otherwise, and is left out when there are neither.
            if (downSensorNum > 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "水平位移", ColIndex = tmpIndex, RowIndex = 0, ColSpan = 2});
                HorizontalDetailHeaders.Add(new sTableItem { Name = "加载", Property = "DownTotalDis.LoadDis", ColIndex = tmpIndex, RowIndex = 1, StringFormat = tmpDigit });
                tmpIndex++;
                HorizontalDetailHeaders.Add(new sTableItem { Name = "卸载", Property = "DownTotalDis.UnloadDis", ColIndex = tmpIndex, RowIndex = 1, StringFormat = tmpDigit });
                tmpIndex++;
            }
            else if (upsensorNum > 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "上表位移", ColIndex = tmpIndex, RowIndex = 0, ColSpan = 2});
                HorizontalDetailHeaders.Add(new sTableItem { Name = "加载", Property = "UpTotalDis.LoadDis", ColIndex = tmpIndex, RowIndex = 1, StringFormat = tmpDigit });
                tmpIndex++;
                HorizontalDetailHeaders.Add(new sTableItem { Name = "卸载", Property = "UpTotalDis.UnloadDis", ColIndex = tmpIndex, RowIndex = 1, StringFormat = tmpDigit });
                tmpIndex++;
            }

            if (upsensorNum != 0 && downSensorNum != 0)
            {
                HorizontalDetailHeaders.Add(new sTableItem { Name = "加载上下表读数差", Unit = "(mm)", Property = "UpDownDifferent", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = tmpDigit });
                tmpIndex++;
                HorizontalDetailHeaders.Add(new sTableItem { Name = "转角", Unit = "(°)", Property = "Corner", ColIndex = tmpIndex, RowIndex = 0, RowSpan = 2, StringFormat = tmpDigit });
                tmpIndex++;
            }

            for (int i = 0; i < HorizontalDetailHeaders.Count; i++)
            {
                if (HorizontalDetailHeaders[i].ColIndex + HorizontalDetailHeaders[i].ColSpan > horizontalDetailChanCount)
                {
                    horizontalDetailChanCount = HorizontalDetailHeaders[i].ColIndex + HorizontalDetailHeaders[i].ColSpan;
                }
            }


            HorizontalDetailList = new List<HorizontalDataModel>();

            int CycleNumIndex = 0;
            // preNumber is the Kongzai of the current level. It moves only when a reading rises
            // more than 0.1 above it, and that move also restarts the cycle count.
            float preNumber = M_struct[0].Kongzai;
            // middleKongzai holds the up total at the latest unloaded run end, and the loaded and
            // unloaded up values of later rows are measured from it.
            float middleKongzai = 0.0f;
            HorizontalDataModel horizontalModel = new HorizontalDataModel();
            for (int i = 0; i < M_struct.Count; i++)
            {
                if (M_struct[i].Kongzai - preNumber > 0.1)
                {
                    CycleNumIndex = 0;
                    preNumber = M_struct[i].Kongzai;
                }

                // Only the last reading of a run is used: one whose next reading's Kongzai differs
                // by more than 0.1, or the final reading. A loaded end starts a new row with the
                // next cycle number, and an unloaded end completes the current row and adds it.
                // Example: Kongzai 50, 50, 0, 50, 0 give two rows at 50 with cycles 1 and 2, built
                // from readings 1 and 2 and from readings 3 and 4.
                if (i < M_struct.Count - 1 && Math.Abs(M_struct[i].Kongzai - M_struct[i + 1].Kongzai) > 0.1 || i == M_struct.Count - 1)
                {
                    if (M_struct[i].Kongzai > 0.1)
                    {
                        horizontalModel = new HorizontalDataModel();
                        CycleNumIndex += 1;
                        horizontalModel.KongZai = preNumber;
                        horizontalModel.CycleNum = CycleNumIndex;
                        horizontalModel.Obversion = Convert.ToDateTime(M_struct[i].StrTime);
                        horizontalModel.LoadDis.UpDis = TotalUp[i];
                        horizontalModel.LoadDis.DownDis = TotalDown[i];
                        horizontalModel.UpTotalDis.LoadDis = TotalUp[i] - middleKongzai;
                        horizontalModel.DownTotalDis.LoadDis = TotalDown[i];

                        if (upsensorNum > 0 && downSensorNum > 0)
                        {
                            float tmp = TotalUp[i] - TotalDown[i];
                            horizontalModel.UpDownDifferent = tmp;
                            float tmp2 = (float)Math.Atan2(tmp, M_proInfo.m_ParaSetSensor.Distance) / 3.1415925f * 180;
                            horizontalModel.Corner = tmp2;
                        }

                        // A loaded end followed directly by a higher level has no unload to wait
                        // for, so its row is added now.
                        if (i < M_struct.Count - 1 && preNumber < M_struct[i + 1].Kongzai)
                        {
                            HorizontalDetailList.Add(horizontalModel);
                        }

                    }
                    else
                    {
                        horizontalModel.UnLoadDis.UpDis = TotalUp[i];
                        horizontalModel.UnLoadDis.DownDis = TotalDown[i];
                        horizontalModel.UpTotalDis.UnloadDis = TotalUp[i] - middleKongzai;
                        horizontalModel.DownTotalDis.UnloadDis = TotalDown[i];
                        middleKongzai = TotalUp[i];

                        HorizontalDetailList.Add(horizontalModel);
                    }
                }
            }
        }

        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="lineIndex">当前行索引</param>
        /// <param name="changeValue">改变值</param>
        /// <param name="pointPosition">表位</param>
        /// <param name="curveType">绘图类型</param>
        public void ModifyFileData(int lineIndex, float changeValue, DataDirection pointPosition = DataDirection.Down, CurveSource curveType = CurveSource.Detail)
        {
            // The snapshot is taken before any change, so UndoOperation can restore the readings
            // as they were.
            SaveOperation(OperationType.Data);
            if(curveType==CurveSource.Detail)
            {
                // lineIndex is a DetailList row, and its Index gives the reading to change.
                int tmpLast = DetailList[lineIndex].Index;
                // A tableIndex from 0 to 15 names one channel, which gets the value directly. Any
                // other tableIndex treats the value as the new average total for the chosen
                // direction.
                if (M_proInfo.tableIndex >= 0 && M_proInfo.tableIndex < 16)
                {
                    M_struct[tmpLast].Pile[M_proInfo.tableIndex] = changeValue;
                }
                else
                {
                    float beforeChange = 0.0f;
                    if (pointPosition == DataDirection.Down)
                        beforeChange = DetailList[lineIndex].DownStruct.fTotal;
                    else
                    {
                        beforeChange = DetailList[lineIndex].UpStruct.fTotal;
                    }

                    // Every channel of the direction moves by the same amount, which keeps their
                    // differences and moves their average by changeLen. Example: down channels at
                    // 1.0 and 1.4 (total 1.2) set to 1.5 become 1.3 and 1.7.
                    float changeLen = changeValue - beforeChange;
                    for (int i = 0; i < 16; i++)
                    {
                        if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == pointPosition)
                            M_struct[tmpLast].Pile[i] += changeLen;
                    }
                }
            }
            
            else if(curveType==CurveSource.Hty)
            {
                // For this curve, lineIndex is already an M_struct index, and the current total
                // comes from the reading's attached Xtable_Struct.
                if (M_proInfo.tableIndex >= 0 && M_proInfo.tableIndex < 16)
                {
                    M_struct[lineIndex].Pile[M_proInfo.tableIndex] = changeValue;
                }
                else
                {
                    float beforeChange = 0.0f;
                    if (pointPosition == DataDirection.Down)
                        beforeChange = M_struct[lineIndex].SuffixDown.fTotal;
                    else
                    {
                        beforeChange = M_struct[lineIndex].SuffixUp.fTotal;
                    }

                    float changeLen = changeValue - beforeChange;
                    for (int i = 0; i < 16; i++)
                    {
                        if (M_proInfo.m_ParaSetSensor.SensorCustom[i] == pointPosition)
                            M_struct[lineIndex].Pile[i] += changeLen;
                    }
                }

                
            }
            else
            {
                // For summary rows, whether or not tableIndex names a channel, every channel of
                // the direction is shifted in every reading of the level. The block starts at the
                // sum of levelKongzaiAllCount over earlier levels and is this level's
                // levelKongzaiAllCount long.
                if (M_proInfo.tableIndex >= 0 && M_proInfo.tableIndex < 16)
                {
                    float beforeChange = 0.0f;
                    if (pointPosition == DataDirection.Down)
                        beforeChange = SummaryList[lineIndex].DownStruct.fTotal;
                    else
                    {
                        beforeChange = SummaryList[lineIndex].UpStruct.fTotal;
                    }

                    float changeLen = changeValue - beforeChange;
                    int tmpCount = 0;
                    for (int i = 0; i < ReferenceInfoList.Count; i++)
                    {
                        if (i < lineIndex)
                        {
                            tmpCount += ReferenceInfoList[i].levelKongzaiAllCount;
                        }
                    }
                    for (int i = tmpCount; i < tmpCount + ReferenceInfoList[lineIndex].levelKongzaiAllCount; i++)
                    {
                        for (int j = 0; j < 16; j++)
                        {
                            if (M_proInfo.m_ParaSetSensor.SensorCustom[j] == pointPosition)
                                M_struct[i].Pile[j] += changeLen;
                        }
                    }
                }
                else
                {
                    float beforeChange = 0.0f;
                    if (pointPosition == DataDirection.Down)
                        beforeChange = SummaryList[lineIndex].DownStruct.fTotal;
                    else
                    {
                        beforeChange = SummaryList[lineIndex].UpStruct.fTotal;
                    }

                    float changeLen = changeValue - beforeChange;
                    int tmpCount = 0;
                    for (int i = 0; i < ReferenceInfoList.Count; i++)
                    {
                        if (i < lineIndex)
                        {
                            tmpCount += ReferenceInfoList[i].levelKongzaiAllCount;
                        }
                    }
                    for (int i = tmpCount; i < tmpCount + ReferenceInfoList[lineIndex].levelKongzaiAllCount; i++)
                    {
                        //各个传感器之间相对数值不变，进行数据累加
                        for (int j = 0; j < 16; j++)
                        {
                            if (M_proInfo.m_ParaSetSensor.SensorCustom[j] == pointPosition)
                                M_struct[i].Pile[j] += changeLen;
                        }
                    }
                }

                
            }
            // Recomputes every derived list from the edited readings.
            ExtractData();
        }

        /// <summary>
        /// 撤销操作
        /// </summary>
        public void UndoOperation()
        {
    
            // Pops the newest operation type, restores the newest snapshot of that type and then
            // drops that snapshot. The type is popped even when its snapshot list is empty, in
            // which case nothing is restored.
            Data_Undo tmpUndo = M_proInfo.m_dataUndo;
            OperationType tmp = (OperationType)tmpUndo.Operation[tmpUndo.Operation.Count - 1];
            tmpUndo.Operation.RemoveAt(tmpUndo.Operation.Count - 1);
            if (tmp == OperationType.Data && tmpUndo.Data.Count > 0)
            {
                Data_Undo_Struct tmpData = tmpUndo.Data[tmpUndo.Data.Count - 1];
                // The same list object is cleared and refilled with the stored snapshot objects,
                // so the file's list, which M_struct shares, gets them as well.
                this.M_struct.Clear();
                for (int i = 0; i < tmpData.Filedata.Count; i++)
                {
                    this.M_struct.Add(tmpData.Filedata[i]);
                }
                ExtractData();
                tmpUndo.Data.Remove(tmpData);
            }
            if (tmp == OperationType.Project && tmpUndo.ProjectData.Count > 0)
            {
                ProjectInfo_Undo_Struct tmpData = tmpUndo.ProjectData[tmpUndo.ProjectData.Count - 1];
                // Project settings are copied into the existing objects, and SetDirection runs
                // again before extraction.
                this.M_proInfo.m_ParaSetInit.Copy(tmpData.paraSetInit);
                this.M_proInfo.m_ParaSetInitBalance.Copy(tmpData.paraSetInitBalance);
                this.M_proInfo.m_ParaSetSensor.SetDirection();
                ExtractData();
                tmpUndo.ProjectData.Remove(tmpData);
            }
            if (tmp == OperationType.Set && tmpUndo.SetData.Count > 0)
            {
                Set_Undo_Struct tmpData = tmpUndo.SetData[tmpUndo.SetData.Count - 1];
                this.M_proInfo.m_ParaSetStandard.Copy(tmpData.paraSetStandard);
                this.M_proInfo.m_ParaSetData.Copy(tmpData.paraSetData);
                ExtractData();
                tmpUndo.SetData.Remove(tmpData);
            }
            if (tmp == OperationType.Sensor && tmpUndo.SensorData.Count > 0)
            {
                Sensor_Undo_Struct tmpData = tmpUndo.SensorData[tmpUndo.SensorData.Count - 1];
                this.M_proInfo.m_ParaSetSensor.Copy(tmpData.paraSetSensor);
                ExtractData();
                tmpUndo.SensorData.Remove(tmpData);
            }
            if (tmp == OperationType.View && tmpUndo.ViewData.Count > 0)
            {
                View_Undo_Struct tmpData = tmpUndo.ViewData[tmpUndo.ViewData.Count - 1];
                // Restores the flag and calls DisplacementInversion, which negates the used
                // channels again, flips the current curve's y range and re-extracts.
                this.M_proInfo.isReverse = tmpData.IsReverse;
                DisplacementInversion();
                tmpUndo.ViewData.Remove(tmpData);
            }
            if (tmp == OperationType.Graph && tmpUndo.GraphData.Count > 0)
            {
                Graph_Undo_Struct tmpData = tmpUndo.GraphData[tmpUndo.GraphData.Count - 1];
                // Only the saved graph's coordinate setting is replaced; the readings are
                // untouched, so no extraction runs.
                this.M_proInfo.setCordinateList[tmpData.GraphIndex] = tmpData.CoordinateData;
                tmpUndo.GraphData.Remove(tmpData);
            }
            if (tmp == OperationType.Mark && tmpUndo.MarkData.Count > 0)
            {
                Mark_Undo_Struct tmpData = tmpUndo.MarkData[tmpUndo.MarkData.Count - 1];
                M_proInfo.MarkList.Clear();
                for (int i = 0; i < tmpData.MarkList.Count; i++)
                {
                    M_proInfo.MarkList.Add(tmpData.MarkList[i]);
                }
                tmpUndo.MarkData.Remove(tmpData);
            }
        }
        /// <summary>
        /// 保存操作
        /// </summary>
        /// <param name="type">操作类型</param>
        public void SaveOperation(OperationType type)
        {
            // Nothing is recorded when M_proInfo.m_data has no readings. Otherwise the operation
            // type is always pushed, even when the snapshot below is skipped, so Operation and the
            // per-type lists can differ in length.
            if (M_proInfo.m_data.M_struct != null && M_proInfo.m_data.M_struct.Count > 0)
            {
                Data_Undo tmpUndo = M_proInfo.m_dataUndo;
                tmpUndo.Operation.Add((int)type);
                if (type == OperationType.Data)
                {
                    // Each reading goes through Data_Struct.Copy into a new Data_Struct held by
                    // the snapshot.
                    Data_Undo_Struct tmpData = new Data_Undo_Struct();
                    for (int i = 0; i < M_struct.Count; i++)
                    {
                        Data_Struct tmp = new Data_Struct();
                        tmp.Copy(M_struct[i]);
                        tmpData.Filedata.Add(tmp);
                    }
                    // A snapshot that Compare judges identical to the newest one of its type is
                    // not pushed again. Project, Set and Sensor snapshots follow the same rule,
                    // while View, Graph and Mark snapshots are always pushed.
                    if (tmpUndo.Data.Count == 0)
                    {
                        tmpUndo.Data.Add(tmpData);
                    }
                    else
                    {
                        if (Compare(tmpData, tmpUndo.Data[tmpUndo.Data.Count - 1]) == false)
                        {
                            tmpUndo.Data.Add(tmpData);
                        }
                    }
                }

                if (type == OperationType.Project)
                {
                    ProjectInfo_Undo_Struct tmpData = new ProjectInfo_Undo_Struct();
                    tmpData.paraSetInit = new ParaSetInit(M_proInfo.m_ParaSetInit);
                    tmpData.paraSetInitBalance = new ParaSetInitBalance(M_proInfo.m_ParaSetInitBalance);

                    if (tmpUndo.ProjectData.Count == 0)
                    {
                        tmpUndo.ProjectData.Add(tmpData);
                    }
                    else
                    {
                        if (Compare(tmpData, tmpUndo.ProjectData[tmpUndo.ProjectData.Count - 1]) == false)
                        {
                            tmpUndo.ProjectData.Add(tmpData);
                        }
                    }
                }
                if (type == OperationType.Set)
                {
                    Set_Undo_Struct tmpData = new Set_Undo_Struct();
                    tmpData.paraSetStandard = new ParaSetStandard(M_proInfo.m_ParaSetStandard);
                    tmpData.paraSetData = new ParaSetData(M_proInfo.m_ParaSetData);
                    if (tmpUndo.SetData.Count == 0)
                    {
                        tmpUndo.SetData.Add(tmpData);
                    }
                    else
                    {
                        if (Compare(tmpData, tmpUndo.SetData[tmpUndo.SetData.Count - 1]) == false)
                        {
                            tmpUndo.SetData.Add(tmpData);
                        }
                    }
                }
                if (type == OperationType.Sensor)
                {
                    Sensor_Undo_Struct tmpData = new Sensor_Undo_Struct();
                    tmpData.paraSetSensor = new ParaSetSensor(M_proInfo.m_ParaSetSensor);
                    if (tmpUndo.SensorData.Count == 0)
                    {
                        tmpUndo.SensorData.Add(tmpData);
                    }
                    else
                    {
                        if (Compare(tmpData, tmpUndo.SensorData[tmpUndo.SensorData.Count - 1]) == false)
                        {
                            tmpUndo.SensorData.Add(tmpData);
                        }
                    }
                }

                if (type == OperationType.View)
                {
                    View_Undo_Struct tmpData = new View_Undo_Struct();
                    tmpData.IsReverse = M_proInfo.isReverse;
                    tmpUndo.ViewData.Add(tmpData);
                }
                if (type == OperationType.Graph)
                {
                    Graph_Undo_Struct tmpData = new Graph_Undo_Struct();
                    tmpData.GraphIndex = M_proInfo.CurveIndex;
                    tmpData.CoordinateData = new SetCoordinateModel(M_proInfo.setCordinateList[M_proInfo.CurveIndex]);

                    tmpUndo.GraphData.Add(tmpData);
                }
                if (type == OperationType.Mark)
                {
                    Mark_Undo_Struct tmpData = new Mark_Undo_Struct();
                    for (int i = 0; i < M_proInfo.MarkList.Count; i++)
                    {
                        Mark_Struct tmp = new Mark_Struct();
                        tmp.Copy(M_proInfo.MarkList[i]);
                        tmpData.MarkList.Add(tmp);
                    }

                    tmpUndo.MarkData.Add(tmpData);
                }
            }
        }
        /// <summary>
        /// 对比方法
        /// </summary>
        /// <param name="obj1">对比-前</param>
        /// <param name="obj2">对比-后</param>
        /// <returns></returns>
        public bool Compare(object obj1, object obj2)
        {
            // Two objects count as equal when their BinaryFormatter serializations give the same
            // string from HashHelper.MD5Encrypt. Both object graphs must be serializable, or
            // Serialize throws.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, obj1);
                using (MemoryStream memoryStreamCompare = new MemoryStream())
                {
                    binaryFormatter.Serialize(memoryStreamCompare, obj2);
                    string sa = HashHelper.MD5Encrypt(memoryStream.ToArray());
                    string sb = HashHelper.MD5Encrypt(memoryStreamCompare.ToArray());
                    return sa == sb;
                }
            }
        }

        public void InsertRowBeforeThisRow(int rowIndex)
        {
            // The new reading goes into M_struct next to the reading behind this detail row, after
            // a snapshot is taken.
            SaveOperation(OperationType.Data);
            int index = DetailList[rowIndex].Index;
            // In the Cycle specification, both insert directions use the same cycle-aware helpers:
            // MultiInsertRow for FastLoad and SingleInsertRow otherwise.
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                //加卸载
                if (M_proInfo.m_ParaSetStandard.FastLoad == true)
                {
                    MultiInsertRow(rowIndex);
                }
                else
                {
                    SingleInsertRow(rowIndex);
                }
            }
            else
            {
                // The new reading starts as a copy of the selected reading made through
                // Data_Struct.Copy.
                Data_Struct inserLine = M_struct[index];
                Data_Struct copyLine = new Data_Struct();
                copyLine.Copy(inserLine);

                EvMessageBox evbox = new EvMessageBox("是否要自动更新插入点以及插入点之后的绝对时间？", 1);
                bool? b = evbox.ShowDialog();
                // Answering yes lets UpdateTime insert the copy at index and rebuild intervals and
                // later times. Answering no inserts it before the reading with its time set to
                // 00:00:00 on the same date. Closing the dialog inserts nothing, though the
                // snapshot is kept and extraction still runs.
                if(b==true)
                {
                    if(evbox.isYes)
                    {
                        UpdateTime(index, copyLine,0);
                    }
                    else
                    {
                        // The date part is everything before the first space in StrTime.
                        string[] str = copyLine.StrTime.Split(' ');
                        copyLine.StrTime = str[0] + " 00:00:00";
                        M_struct.Insert(index, copyLine);
                    }
                }
            }
            ExtractData();
        }
        public void InsertRowAfterThisRow(int rowIndex)
        {
            SaveOperation(OperationType.Data);
            int index = DetailList[rowIndex].Index;
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                //加卸载
                if (M_proInfo.m_ParaSetStandard.FastLoad == true)
                {
                    MultiInsertRow(rowIndex);
                }
                else
                {
                    SingleInsertRow(rowIndex);
                }
            }
            else
            {
                Data_Struct inserLine = M_struct[index];
                Data_Struct copyLine = new Data_Struct();
                copyLine.Copy(inserLine);

                EvMessageBox evbox = new EvMessageBox("是否要自动更新插入点以及插入点之后的绝对时间？", 1);
                bool? b = evbox.ShowDialog();
                if (b == true)
                {
                    // With automatic times, the copy still goes in at index through UpdateTime,
                    // the same place as an insert before the row; only the manual branch inserts
                    // after it.
                    if (evbox.isYes)
                    {
                        UpdateTime(index, copyLine, 0);
                    }
                    else
                    {
                        string[] str = copyLine.StrTime.Split(' ');
                        copyLine.StrTime = str[0] + " 00:00:00";
                        if (index >= M_struct.Count)
                        {
                            M_struct.Add(copyLine);
                        }
                        else
                        {
                            M_struct.Insert(index + 1, copyLine);
                        }
                    }
                }

            }
            ExtractData();
        }

        private void MultiInsertRow(int rowIndex)
        {
            //1.判断插入行是否在允许范围内 2.构造插入行 3.插入行
            float controlNum = DetailList[rowIndex].KongZai;
            // controlNum is the row's per-area control value, which GetRefInfo matches against
            // ReferenceInfoList within 0.1.
            ReferenceInfo info = GetRefInfo(rowIndex, controlNum);
            int index = ReferenceInfoList.IndexOf(info);
            int count = 0;
            // count becomes the first M_struct index of the level, and selectLast is the level's
            // last reading.
            for (int i = 0; i < ReferenceInfoList.Count; i++)
            {
                if (i < index)
                {
                    count += ReferenceInfoList[i].levelKongzaiAllCount;
                }
            }
            int allCount = info.levelKongzaiAllCount;
            int selectLast = count + allCount - 1;
            // Insertion is refused once the level holds CycleNum × 4 readings; for example, with
            // CycleNum 5 a level of 20 readings takes no more rows.
            if (M_proInfo.m_ParaSetStandard.CycleNum * 4 <= allCount)
            {
                EvMessageBox evBox = new EvMessageBox("当前循环已完成,不能进行插入！", 0);
                evBox.ShowDialog();
                return;
            }
            else
            {
                // The new row is an unload when the reading before the level's last one is loaded
                // (Kongzai above 0.1), and a load otherwise.
                bool tmpIsLoad = true;
                //判断插入行是加载还是卸载
                if (selectLast >= 1 &&  M_struct[selectLast - 1].Kongzai > 0.1)
                {
                    tmpIsLoad = false;
                }
                else
                {
                    tmpIsLoad = true;
                }

                Data_Struct copyData = new Data_Struct();
                int tmpIndex = selectLast;
                // Walks back from the level's last reading to the nearest reading in the wanted
                // state and copies it. Reaching index 1 or 0 without a match copies that reading
                // instead, with Hezai and Kongzai set to 0.
                while (true)
                {
                    if (tmpIsLoad == true && M_struct[tmpIndex].Kongzai > 0.1)
                    {
                        copyData.Copy(M_struct[tmpIndex]);
                        break;
                    }
                    else if (tmpIsLoad == false && M_struct[tmpIndex].Kongzai < 0.1)
                    {
                        copyData.Copy(M_struct[tmpIndex]);
                        break;
                    }
                    else
                    {
                        if (tmpIndex <= 1)
                        {
                            copyData.Copy(M_struct[tmpIndex]);
                            copyData.Hezai = 0;
                            copyData.Kongzai = 0;
                            break;
                        }
                        tmpIndex--;
                    }
                }

                // The new reading is placed 30 seconds after the last one when its state differs
                // from that reading. Otherwise it comes LoadTime[0] or UnloadTime[0] minutes
                // later, converted to seconds; for example, UnloadTime[0] = 5 gives 300 seconds.
                int interval = 0;
                if ((M_struct[selectLast].Kongzai > 0.1) != tmpIsLoad)
                {
                    interval = 30;
                }
                else
                {
                    interval = tmpIsLoad ? M_proInfo.m_ParaSetStandard.LoadTime[0] * 60 : M_proInfo.m_ParaSetStandard.UnloadTime[0] * 60;
                }
                copyData.StrTime = AddTime(M_struct[selectLast].StrTime, 0, interval);
                // The new reading goes right after the level's last reading, or at the end when
                // that is the final reading.
                if (selectLast < M_struct.Count - 1)
                {
                    M_struct.Insert(selectLast + 1, copyData);
                    DateTime tmpTime1 = Convert.ToDateTime(M_struct[selectLast + 1].StrTime);
                    DateTime tmpTime2 = Convert.ToDateTime(M_struct[selectLast + 2].StrTime);

                    // Later readings are shifted by the same amount only when the new time reaches
                    // or passes the existing next reading.
                    int seconds = (int)(tmpTime1 - tmpTime2).TotalSeconds;
                    if (seconds >= 0)
                    {
                        for (int i = selectLast + 2; i < M_struct.Count; i++)
                        {
                            M_struct[i].StrTime = AddTime(M_struct[i].StrTime, 0, interval);
                        }
                    }
                }
                else
                {
                    M_struct.Add(copyData);
                }
            }
        }

        private void SingleInsertRow(int rowIndex)
        {
            // dataIndex is the reading behind the detail row, and the copy is made from it.
            int dataIndex = DetailList[rowIndex].Index;
            float tmpKongzai = M_struct[dataIndex].Kongzai;
            int levelindex = 0;
            for (int i = dataIndex; i >= 0; i--)
            {
                if (Math.Abs(M_struct[i].Kongzai - tmpKongzai) > 0.01)
                {
                    break;
                }
                levelindex += 1;
            }
            levelindex -= 1;
            levelindex = levelindex > 19 ? 19 : levelindex;
            Data_Struct insertData = M_struct[dataIndex];
            Data_Struct copyData = new Data_Struct();
            copyData.Copy(insertData);
            int interval = tmpKongzai <= 0.01 ? M_proInfo.m_ParaSetStandard.UnloadTime[levelindex] : M_proInfo.m_ParaSetStandard.LoadTime[levelindex];

            // Answering yes hands the copy to UpdateTime, which inserts it before the reading and
            // rebuilds intervals and times. Answering no inserts it after the reading with time
            // 00:00:00 on the same date, and closing the dialog inserts nothing.
            EvMessageBox evbox = new EvMessageBox("是否要自动更新插入点以及插入点之后的绝对时间？", 1);
            bool? b = evbox.ShowDialog();
            if (b == true)
            {
                if (evbox.isYes)
                {
                    UpdateTime(DetailList[rowIndex].Index, copyData,0);
                    return;
                }
                else
                {
                    string[] str = copyData.StrTime.Split(' ');
                    copyData.StrTime = str[0] + " 00:00:00";
                    if (dataIndex < M_struct.Count - 1)
                    {
                        M_struct.Insert(dataIndex + 1, copyData);
                    }
                    else
                    {
                        M_struct.Add(copyData);
                    }
                    return;
                }
            }
        }

        public void DeleteRow(int rowIndex)
        {
            // A row index past the detail rows returns before any snapshot is taken.
            if (rowIndex >= DetailList.Count)
            {
                return;
            }

            SaveOperation(OperationType.Data);
            int index = DetailList[rowIndex].Index;
            // Outside fast cyclic loading, any single reading may be removed, after the intervals
            // of its level are shifted back by one.
            if (M_proInfo.m_horizontalSpecification != HorizontalSpecification.Cycle || M_proInfo.m_ParaSetStandard.FastLoad == false)
            {
                // tmp becomes the last reading of the level containing index, or the final reading
                // when that level runs to the end of the data.
                int tmp = M_struct.Count - 1;
                for (int i = index + 1; i < M_struct.Count; i++)
                {
                    if (Math.Abs(M_struct[i].Kongzai - M_struct[i - 1].Kongzai) > 0.01f)
                    {
                        tmp = i - 1;
                        break;
                    }
                }
                // Each interval from the level's end back to index + 1 takes the value of the
                // one before it.
                for (int i = tmp; i > index; i--)
                {
                    // Example: level intervals 0, 5, 10, 15 with the reading at Interval 5 deleted
                    // become 0, 5, 10.
                    M_struct[i].Interval = M_struct[i - 1].Interval;
                }

                M_struct.RemoveAt(index);
            }
            else
            {
                //快速循环
                //索引 其他行： index , index -1 ;  整级 index - n , index - n+1
                float tagKongzai = DetailList[rowIndex].KongZai;
                // In fast cyclic loading only the last reading of a level can be removed; count is
                // the number of readings up to and including this level.
                ReferenceInfo refInfo = GetRefInfo(rowIndex, tagKongzai);
                int levelIndex = ReferenceInfoList.IndexOf(refInfo);
                int count = 0;
                for (int i = 0; i < ReferenceInfoList.Count; i++)
                {
                    if (i <= levelIndex)
                    {
                        count += ReferenceInfoList[i].levelKongzaiAllCount;
                    }
                }
                if (index < count - 1)
                {
                    EvMessageBox evbox = new EvMessageBox("请从本级最后一条数据开始删除！", 0);
                    evbox.ShowDialog();
                    return;
                }
                else
                {
                    M_struct.RemoveAt(index);
                }
            }
            ExtractData();
        }
        public void InsertLevelBeforeThisLevel(int rowIndex)
        {
            SaveOperation(OperationType.Data);
            int index = DetailList[rowIndex].Index;
            float controlNum = DetailList[rowIndex].KongZai;
            float Area = M_proInfo.m_ParaSetInit.GetArea();
            ReferenceInfo info = GetRefInfo(rowIndex, controlNum);
            // A loading level at control 0 cannot have a level inserted before it.
            if (controlNum == 0 && info.levelIsLoad == true)
            {
                EvMessageBox evBox = new EvMessageBox("加载的零级之前不能插入级！", 0);
                evBox.ShowDialog();
                return;
            }
            else
            {
                int levelIndex = ReferenceInfoList.IndexOf(info);
                float preCheckLoad = levelIndex == 0 ? 0.0f : ReferenceInfoList[levelIndex - 1].levelKongzaiValue;
                int count = 0;
                bool isLoad = info.levelIsLoad;
                // count becomes the first reading of the level, which is where the new readings
                // are inserted.
                for (int i = 0; i < ReferenceInfoList.Count; i++)
                {
                    if (i < levelIndex)
                    {
                        count += ReferenceInfoList[i].levelKongzaiAllCount;
                    }
                }
                //卸载的零级在前面插入
                if (M_struct[0].Kongzai < 0.001 && M_struct[count].Kongzai < 0.001)
                {
                    // When both the data's first reading and the level's first reading are at zero
                    // load, the insert point moves past that zero reading.
                    count += 1;
                }

                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    MultiInsertLevelBeforeThisLevel(controlNum, preCheckLoad, count);
                }
                else
                {
                    // The new level's control value is halfway between this level and the one
                    // before it, with 0 used for the first level. Example: 100 and 200 give 150,
                    // so the inserted Kongzai and Hezai are 150 times Area.
                    float kongzai = (info.levelKongzaiValue + preCheckLoad) / 2;


                    // levelIndexNew ends as the number of readings to insert. Starting at index 1,
                    // it adds table entries until their sum reaches NonMaxFastTime when loading or
                    // PerUnloadTime when unloading. Example: LoadTime[1..3] = 15, 15, 30 with
                    // NonMaxFastTime 60 stops at 60 with levelIndexNew 4.
                    int levelIndexNew = 1;
                    int tmpTime = 0;
                    int getTime = isLoad ? M_proInfo.m_ParaSetStandard.NonMaxFastTime : M_proInfo.m_ParaSetStandard.PerUnloadTime;
                    while (true)
                    {
                        if (isLoad)
                        {
                            tmpTime += M_proInfo.m_ParaSetStandard.LoadTime[levelIndexNew++];
                        }
                        else
                        {
                            tmpTime += M_proInfo.m_ParaSetStandard.UnloadTime[levelIndexNew++];
                        }
                        if (tmpTime >= getTime)
                        {
                            break;
                        }
                    }

                    // When the time setting is 0, the count is fixed at 8 readings for loading and
                    // 4 for unloading.
                    if (getTime == 0)
                    {
                        levelIndexNew = isLoad ? 8 : 4;
                    }

                    int levelNumIndex = 0;
                    int normalCount = 0;

                    // Pressure is estimated as the average of the YouYa of the first reading with
                    // a higher Hezai and that of the first reading with a lower Hezai; a missing
                    // one counts as 0.
                    float tmpHezai = kongzai * Area;
                    float upYouya = 0f;
                    float downYouya = 0f;

                    //油压估算
                    for (int i = 0; i < M_struct.Count; i++)
                    {
                        if (tmpHezai < M_struct[i].Hezai)
                        {
                            upYouya = M_struct[i].YouYa;
                            break;
                        }
                    }
                    for (int i = 0; i < M_struct.Count; i++)
                    {
                        if (tmpHezai > M_struct[i].Hezai)
                        {
                            downYouya = M_struct[i].YouYa;
                            break;
                        }
                    }
                    float youya = (upYouya + downYouya) / 2;

                    Data_Struct copyData = M_struct[index];
                    // The first inserted reading has interval 0, and later ones take successive
                    // LoadTime or UnloadTime entries from the start of the table. Loading at or
                    // above the first MaxLoad (within 0.005) uses LoadMaxTime instead. All
                    // readings get the selected reading's date at 00:00:00 until UpdateTime
                    // rewrites them.
                    for (int i = 0; i < levelIndexNew; i++)
                    {
                        if (i == 0) //第一次
                        {
                            Data_Struct c_Data_Struct = new Data_Struct();
                            c_Data_Struct.Kongzai = tmpHezai;
                            c_Data_Struct.Interval = 0;
                            c_Data_Struct.Hezai = tmpHezai;
                            c_Data_Struct.YouYa = youya;
                            // Substring(0, 11) keeps the "yyyy-MM-dd " prefix of the time format
                            // the readings use.
                            c_Data_Struct.StrTime = copyData.StrTime.Substring(0, 11) + "00:00:00";
                            M_struct.Insert(count + i, c_Data_Struct);
                        }
                        else
                        {
                            if (isLoad)
                            {
                                normalCount = M_proInfo.m_ParaSetStandard.LoadTime[levelNumIndex++];
                                if (tmpHezai + 0.005f >= M_proInfo.m_ParaSetData.fLoad[0].MaxLoad)
                                {
                                    normalCount = M_proInfo.m_ParaSetStandard.LoadMaxTime[levelNumIndex++];
                                }
                            }
                            else
                            {
                                normalCount = M_proInfo.m_ParaSetStandard.UnloadTime[levelNumIndex++];
                            }
                            Data_Struct c_Data_Struct = new Data_Struct();
                            c_Data_Struct.Kongzai = tmpHezai;
                            c_Data_Struct.Interval = normalCount;
                            c_Data_Struct.Hezai = tmpHezai;
                            c_Data_Struct.YouYa = youya;
                            c_Data_Struct.StrTime = copyData.StrTime.Substring(0, 11) + "00:00:00";
                            M_struct.Insert(count + i, c_Data_Struct);
                        }
                    }
                    copyData = M_struct[count];
                    // Type 1 leaves the inserted readings in place and recomputes intervals and
                    // every later time.
                    UpdateTime(count, copyData, 1);
                }
            }
            // With hidden zeros, the full list is first saved to M_structOrg. M_struct is then
            // rebuilt from the readings with a positive Interval, plus the last reading, which is
            // a different rule from Pretreatment's filter.
            if(bIsHideZero == true)
            {
                M_structOrg = new List<Data_Struct>(M_struct.ToArray());
                var tmp = new List<Data_Struct>(M_struct.ToArray());

                M_struct.Clear();
                for (int i = 0; i < tmp.Count; i++)
                {
                    if (tmp[i].Interval > 0)
                    {
                        M_struct.Add(tmp[i]);
                    }
                    else if(i == tmp.Count()-1)
                    {
                        M_struct.Add(tmp[i]);
                    }
                }
            }
            ExtractData();
        }

        private void MultiInsertLevelBeforeThisLevel(float curKongzai, float preKongzai, int AddIndex)
        {
            // FastLoad inserts four readings per cycle. Otherwise upPerCount counts LoadTime
            // entries until their sum exceeds MaintainTime, and downPerCount counts UnloadTime
            // entries until theirs exceeds PerUnloadTime, both capped at table index 19. Example:
            // LoadTime 5, 5, 10 with MaintainTime 10 sum to 5, 10, 20, giving upPerCount 3.
            int upMexCount = 4 * M_proInfo.m_ParaSetStandard.CycleNum;
            int upPerCount = 0;
            int downPerCount = 0;

            int tempSecond = 0;
            int tempSecond2 = 0;

            if (!M_proInfo.m_ParaSetStandard.FastLoad)
            {
                while (true)
                {
                    if (tempSecond > M_proInfo.m_ParaSetStandard.MaintainTime)
                    {
                        break;
                    }
                    tempSecond += M_proInfo.m_ParaSetStandard.LoadTime[upPerCount];
                    upPerCount = upPerCount < 19 ? upPerCount + 1 : 19;
                }

                while (true)
                {
                    if (tempSecond2 > M_proInfo.m_ParaSetStandard.PerUnloadTime)
                    {
                        break;
                    }
                    tempSecond2 += M_proInfo.m_ParaSetStandard.UnloadTime[downPerCount];
                    downPerCount = downPerCount < 19 ? downPerCount + 1 : 19;
                }
                upMexCount = upPerCount + downPerCount;
            }
            // The new level sits 2 below the current one in per-area units, and must stay above
            // 0.1 and more than 0.1 above the previous level. Example: current 100 and previous 90
            // allow 98, while a previous level of 97.95 is rejected.
            float tagKongzai = curKongzai - 2;
            if (tagKongzai <= 0.1f)
            {
                EvMessageBox evBox = new EvMessageBox("控载值小于0，不允许插入！", 0);
                evBox.ShowDialog();
                return;
            }
            else
            {
                if (tagKongzai - preKongzai <= 0.1f)
                {
                    EvMessageBox evBox = new EvMessageBox("插入位置错误，请重新选择插入位置！", 0);
                    evBox.ShowDialog();
                    return;
                }
                else
                {
                    // The pressure is the row's pressure scaled by the ratio of control values;
                    // for example, 10 at 100 gives 9.8 at 98.
                    float tagYouya = DetailList[AddIndex].Pressure * tagKongzai / curKongzai;

                    float tagprevalue_Down = -6666;
                    float tagprevalue_Up = -6666;
                    int referIndex = -1;

                    // The up and down gauge values for the new readings both come from the
                    // cumulative horizontal load displacement of the summary row at the current
                    // level, matched within 0.1.
                    for (int i = 0; i < SummaryList.Count; i++)
                    {
                        if (Math.Abs(SummaryList[i].Load - curKongzai) < 0.1f)
                        {
                            referIndex = i;
                            break;
                        }
                    }
                    tagprevalue_Up = SummaryList[referIndex].HorizontalLoad.fTotal;
                    tagprevalue_Down = SummaryList[referIndex].HorizontalLoad.fTotal;

                    int addCount = 0;
                    for (int j = 0; j < upMexCount; j++)
                    {
                        Data_Struct d = new Data_Struct();
                        // Without FastLoad, the first upPerCount readings are loaded and the rest
                        // unloaded, and each state starts with interval 0 before taking successive
                        // LoadTime or UnloadTime entries. With FastLoad, readings repeat in groups
                        // of four, two loaded then two unloaded.
                        if (!M_proInfo.m_ParaSetStandard.FastLoad)
                        {
                            if (j < upPerCount)
                            {
                                d.Kongzai = tagKongzai * M_proInfo.m_ParaSetInit.GetArea();
                                d.YouYa = tagYouya;
                                d.Interval = j == 0 ? 0 : M_proInfo.m_ParaSetStandard.LoadTime[j - 1];
                            }
                            else
                            {
                                d.Kongzai = 0.0f;
                                d.YouYa = 0.0f;
                                d.Interval = j - upPerCount == 0 ? 0 : M_proInfo.m_ParaSetStandard.UnloadTime[j - upPerCount - 1];
                            }
                        }
                        else
                        {
                            if (addCount >= 4)
                            {
                                addCount = 0;
                            }
                            if (addCount < 2)
                            {
                                d.Kongzai = tagKongzai * M_proInfo.m_ParaSetInit.GetArea();
                                d.YouYa = tagYouya;
                            }
                            else
                            {
                                d.Kongzai = 0.0f;
                                d.YouYa = 0.0f;
                            }
                        }


                        // Hezai is set equal to Kongzai, and all 16 channels get the same
                        // displacement value.
                        d.Hezai = d.Kongzai;
                        for (int z = 0; z < 16; z++)
                        {
                            if (addCount < 2)
                            {
                                d.Pile[z] = tagprevalue_Up;
                            }
                            else
                            {
                                d.Pile[z] = tagprevalue_Down;
                            }
                        }
                        // Readings get the row's date at 00:00:00, and UpdateTime with type 1 then
                        // rebuilds intervals and times from AddIndex on.
                        d.StrTime = DetailList[AddIndex].Obversion.ToString("yyyy-MM-dd") + " 00:00:00";
                        M_struct.Insert(AddIndex + j, d);
                        
                        addCount++;
                    }
                    Data_Struct copyData = M_struct[AddIndex];
                    UpdateTime(AddIndex, copyData, 1);
                }
            }
        }

        private void SingleInsertLevelBeforeThisLevel(float curKongzai, float preKongzai, int AddIndex)
        {
            int upPerCount = 1;
            int tmpTime = 0;
            for (int i = 0; i < 20; i++)
            {
                if (tmpTime >= M_proInfo.m_ParaSetStandard.MaintainTime)
                {
                    break;
                }
                upPerCount++;
                tmpTime += M_proInfo.m_ParaSetStandard.LoadTime[i];
            }

            int tmpTime2 = 0;
            int downPerCount = 1;
            for (int i = 0; i < 20; i++)
            {
                if (tmpTime2 >= M_proInfo.m_ParaSetStandard.PerUnloadTime)
                {
                    break;
                }
                downPerCount++;
                tmpTime2 += M_proInfo.m_ParaSetStandard.UnloadTime[i];
            }
            float tagKongzai = curKongzai - 2;
            if (tagKongzai <= 0.1f)
            {
                EvMessageBox evBox = new EvMessageBox("控载值小于0，不允许插入！", 0);
                evBox.ShowDialog();
                return;
            }
            else
            {
                if (tagKongzai - preKongzai <= 0.1f)
                {
                    EvMessageBox evBox = new EvMessageBox("插入位置错误，请重新选择插入位置！", 0);
                    evBox.ShowDialog();
                    return;
                }
                else
                {
                    float tagYouya = DetailList[AddIndex].Pressure * tagKongzai / curKongzai;

                    float tagprevalue_Down = -6666;
                    float tagprevalue_Up = -6666;
                    int tagIndex = -1;
                    List<DetailDataModel> tagList = new List<DetailDataModel>();
                    for (int i = 0; i < DetailList.Count; i++)
                    {
                        if (!M_proInfo.bShowZero || (M_proInfo.bShowZero && i > 0 && Math.Abs(DetailList[i].Load - DetailList[i - 1].Load) == 0))
                        {
                            tagList.Add(DetailList[i]);
                        }
                    }
                    for (int i = 0; i < tagList.Count; i++)
                    {
                        if (Math.Abs(tagList[i].Load - curKongzai) < 0.1f)
                        {
                            tagIndex = i;
                            break;
                        }
                    }
                    tagprevalue_Down = tagList[tagIndex].DownStruct.fTotal;
                    for (; tagIndex < tagList.Count; tagIndex++)
                    {
                        if (tagList[tagIndex].Load < 1)
                        {
                            tagprevalue_Up = tagList[tagIndex].DownStruct.fTotal;
                            break;
                        }
                    }
                    if (Math.Abs(tagprevalue_Up - -6666) < 0.001)
                    {
                        for (; tagIndex >= 0; tagIndex--)
                        {
                            if (tagList[tagIndex].Load < 1)
                            {
                                tagprevalue_Up = tagList[tagIndex].DownStruct.fTotal;
                                break;
                            }
                        }
                    }

                    int allCount = upPerCount + downPerCount;
                    int normalCount = 0;
                    for (int j = 0; j < allCount; j++)
                    {
                        Data_Struct d = new Data_Struct();
                        if (normalCount >= allCount)
                        {
                            normalCount = 0;
                        }
                        if (normalCount < upPerCount)
                        {
                            d.Kongzai = tagKongzai * M_proInfo.m_ParaSetInit.GetArea();
                            d.YouYa = tagYouya;
                        }
                        else
                        {
                            d.Kongzai = 0.0f;
                            d.YouYa = 0.0f;
                        }
                        d.Hezai = d.Kongzai;
                        for (int z = 0; z < 16; z++)
                        {
                            if (normalCount < upPerCount)
                            {
                                d.Pile[z] = tagprevalue_Down;
                            }
                            else
                            {
                                d.Pile[z] = tagprevalue_Up;
                            }
                        }
                        d.StrTime = DetailList[AddIndex].Obversion.ToString("yyyy-MM-dd") + " 00:00:00";
                        M_struct.Insert(AddIndex + j, d);
                        normalCount++;
                    }
                    Data_Struct copyData = M_struct[AddIndex];
                    UpdateTime(AddIndex, copyData, 1);
                }
            }
        }
        public void InsertLevelAfterThisLevel(int rowIndex)
        {
            SaveOperation(OperationType.Data);
            // index is the reading behind the row. The new readings go in right after this level.
            int index = DetailList[rowIndex].Index;

            float controlNum = DetailList[rowIndex].KongZai;
            float Area = M_proInfo.m_ParaSetInit.GetArea();

            ReferenceInfo info = GetRefInfo(rowIndex, controlNum);
            ReferenceInfo backInfo = null;
            // backInfo is the level of the first reading from rowIndex whose Kongzai differs from
            // controlNum by MyMath.Equal, or null when there is no such reading.
            for (int i = rowIndex; i < M_struct.Count; i++)
            {
                if (!MyMath.Equal(controlNum, M_struct[i].Kongzai))
                {
                    backInfo = GetRefInfo(i, M_struct[i].Kongzai);
                    break;
                }
            }
            // An unloading level at control 0 cannot have a level inserted after it.
            if (controlNum == 0 && info.levelIsLoad == false)
            {
                EvMessageBox evBox = new EvMessageBox("卸载的零级之后不能插入级！", 0);
                evBox.ShowDialog();
                return;
            }
            else
            {
                float tagCheckLoad = 0.0f;
                int levelIndex = ReferenceInfoList.IndexOf(info);
                int count = 0;
                int firstCount = 0;
                // count is the first index after this level, where the new readings go, and
                // firstCount is the level's first index.
                for (int i = 0; i < ReferenceInfoList.Count; i++)
                {
                    if (i <= levelIndex)
                    {
                        count += ReferenceInfoList[i].levelKongzaiAllCount;
                    }
                    if (i < levelIndex)
                    {
                        firstCount += ReferenceInfoList[i].levelKongzaiAllCount;
                    }
                }
                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    MultiInsertLevelAfterThisLevel(controlNum, levelIndex, count, firstCount);
                }
                else
                {
                    // The target comes from the next level: its own value when it is in the same
                    // state, or 200 above the current level when the state flips. The last loading
                    // level also targets 200 above, and the new value is the midpoint. Example:
                    // 300 before 400 gives 350, and 300 as the last loading level gives 400. With
                    // no qualifying next level the target stays 0, giving half the current value.
                    if (levelIndex < ReferenceInfoList.Count - 1)
                    {
                        ReferenceInfo tagInfo = ReferenceInfoList[levelIndex + 1];
                        if (Math.Abs(controlNum - tagInfo.levelKongzaiValue) > 0.1)
                        {
                            if (info.levelIsLoad != tagInfo.levelIsLoad)
                            {
                                tagCheckLoad = controlNum + 200;
                            }
                            else
                            {
                                tagCheckLoad = tagInfo.levelKongzaiValue;
                            }
                        }
                    }
                    if (info.levelIsLoad == true && count == DetailList.Count)
                    {
                        tagCheckLoad = controlNum + 200;
                    }
                    tagCheckLoad = (controlNum + tagCheckLoad) / 2;
                    bool isLoad = info.levelIsLoad;
                    // When the following level unloads, the value becomes the first Jia entry of
                    // this level's cycle that exceeds the largest control value times Area,
                    // divided by Area. Example with Area 1: a largest value of 400 and Jia 100,
                    // 200, …, 500 give 500.
                    if (backInfo != null && backInfo.levelIsLoad == false)
                    {
                        float tmpMaxKongzai = ReferenceInfoList.Max(item => item.levelKongzaiValue);
                        for (int i = 0; i < 20; i++)
                        {
                            if (tmpMaxKongzai * Area - M_proInfo.m_ParaSetData.fLoad[info.levelCycle].Jia[i] < -0.0001)
                            {
                                tagCheckLoad = M_proInfo.m_ParaSetData.fLoad[info.levelCycle].Jia[i] / Area;
                                break;
                            }
                        }
                    }
                    
                    // Reading count and pressure follow the same rules as in
                    // InsertLevelBeforeThisLevel, but here every interval after the first comes
                    // from LoadTime or UnloadTime.
                    int levelIndexNew = 1;
                    int tmpTime = 0;
                    int getTime = isLoad ? M_proInfo.m_ParaSetStandard.NonMaxFastTime : M_proInfo.m_ParaSetStandard.PerUnloadTime;
                    while(true)
                    {
                        if(isLoad)
                        {
                            tmpTime += M_proInfo.m_ParaSetStandard.LoadTime[levelIndexNew++];
                        }
                        else
                        {
                            tmpTime += M_proInfo.m_ParaSetStandard.UnloadTime[levelIndexNew++];
                        }
                        if (tmpTime >= getTime)
                        {
                            break;
                        }
                    }

                    if(getTime==0)
                    {
                        levelIndexNew = isLoad ? 8 : 4;
                    }

                    int levelNumIndex = 0;
                    int normalCount = 0;
                    float tmpHezai = tagCheckLoad * Area;
                    float upYouya = 0f;
                    float downYouya = 0f;

                    //油压估算
                    for (int i = 0; i < M_struct.Count; i++)
                    {
                        if(tmpHezai < M_struct[i].Hezai)
                        {
                            upYouya = M_struct[i].YouYa;
                            break;
                        }
                    }
                    for (int i = 0; i < M_struct.Count; i++)
                    {
                        if (tmpHezai > M_struct[i].Hezai)
                        {
                            downYouya = M_struct[i].YouYa;
                            break;
                        }
                    }
                    float youya = (upYouya + downYouya)/2;

                    Data_Struct copyData = M_struct[index];
                    for (int i = 0; i < levelIndexNew; i++)
                    {
                        if (i == 0) //第一次
                        {
                            Data_Struct c_Data_Struct = new Data_Struct();
                            c_Data_Struct.Kongzai = tmpHezai;
                            c_Data_Struct.Interval = 0;
                            c_Data_Struct.Hezai = tmpHezai;
                            c_Data_Struct.YouYa = youya;
                            c_Data_Struct.StrTime = copyData.StrTime.Substring(0,11) + "00:00:00";
                            M_struct.Insert(count + i, c_Data_Struct);
                        }
                        else
                        {
                            if (isLoad)
                            {
                                normalCount = M_proInfo.m_ParaSetStandard.LoadTime[levelNumIndex++];
                            }
                            else
                            {
                                normalCount = M_proInfo.m_ParaSetStandard.UnloadTime[levelNumIndex++];
                            }
                            Data_Struct c_Data_Struct = new Data_Struct();
                            c_Data_Struct.Kongzai = tmpHezai;
                            c_Data_Struct.Interval = normalCount;
                            c_Data_Struct.Hezai = tmpHezai;
                            c_Data_Struct.YouYa = youya;
                            c_Data_Struct.StrTime = copyData.StrTime.Substring(0, 11) + "00:00:00";

                            M_struct.Insert(count + i, c_Data_Struct);
                        }
                    }
                    copyData = M_struct[count];
                    // As with inserting before, type 1 rebuilds intervals and every following
                    // time.
                    UpdateTime(count, copyData, 1);
                }
            }
            // Same hidden-zero rebuild as after inserting a level before.
            if(bIsHideZero == true)
            {
                M_structOrg = new List<Data_Struct>(M_struct.ToArray());
                var tmp = new List<Data_Struct>(M_struct.ToArray());

                M_struct.Clear();
                for (int i = 0; i < tmp.Count; i++)
                {
                    if (tmp[i].Interval > 0)
                    {
                        M_struct.Add(tmp[i]);
                    }
                    else if (i == tmp.Count() - 1)
                    {
                        M_struct.Add(tmp[i]);
                    }
                }
            }
            ExtractData();
        }

        private void MultiInsertLevelAfterThisLevel(float curKongzai, int levelIndex, int AddIndex, int levelFirstIndex)
        {
            // Reading counts follow the same rules as in MultiInsertLevelBeforeThisLevel.
            int upMexCount = 4 * M_proInfo.m_ParaSetStandard.CycleNum;
            int upPerCount = 0;
            int downPerCount = 0;
            int tmpTime = 0;
            int tmpTime2 = 0;
            if (!M_proInfo.m_ParaSetStandard.FastLoad)
            {
                while (true)
                {
                    if (tmpTime > M_proInfo.m_ParaSetStandard.MaintainTime)
                    {
                        break;
                    }
                    tmpTime += M_proInfo.m_ParaSetStandard.LoadTime[upPerCount];
                    upPerCount = upPerCount < 19 ? upPerCount + 1 : 19;
                }

                while (true)
                {
                    if (tmpTime2 > M_proInfo.m_ParaSetStandard.PerUnloadTime)
                    {
                        break;
                    }
                    tmpTime2 += M_proInfo.m_ParaSetStandard.UnloadTime[downPerCount];
                    downPerCount = downPerCount < 19 ? downPerCount + 1 : 19;
                }
                upMexCount = upPerCount + downPerCount;
            }
            // The new level sits 2 above the current one. AddIndex is kept within DetailList so
            // the date lookup below has a row, and the pressure is scaled from the level's first
            // row; for example, 10 at 100 gives 10.2 at 102.
            float tagKongzai = curKongzai + 2;
            if(AddIndex>=DetailList.Count)
            {
                AddIndex = DetailList.Count - 1;
            }
            float tagYouya = DetailList[levelFirstIndex].Pressure  * tagKongzai / curKongzai;

            float tagprevalue_Down = -6666;
            float tagprevalue_Up = -6666;

            int referIndex = -1;
            for (int i = 0; i < SummaryList.Count; i++)
            {
                if (Math.Abs(SummaryList[i].Load - curKongzai) < 0.1f)
                {
                    referIndex = i;
                    break;
                }
            }
            tagprevalue_Up = SummaryList[referIndex].HorizontalLoad.fTotal;
            tagprevalue_Down = SummaryList[referIndex].HorizontalLoad.fTotal;
            
            int normalCount = 0;
            // When AddIndex is the last reading, all new readings are appended; otherwise they go
            // in before the reading at AddIndex.
            bool isLast = AddIndex == M_struct.Count - 1 ? true : false;
            for (int j = 0; j < upMexCount; j++)
            {
                Data_Struct d = new Data_Struct();
                if (!M_proInfo.m_ParaSetStandard.FastLoad)
                {
                    if (j < upPerCount)
                    {
                        d.Kongzai = tagKongzai * M_proInfo.m_ParaSetInit.GetArea();
                        d.YouYa = tagYouya;
                        d.Interval = j == 0 ? 0 : M_proInfo.m_ParaSetStandard.LoadTime[j - 1];
                    }
                    else
                    {
                        d.Kongzai = 0.0f;
                        d.YouYa = 0.0f;
                        d.Interval = j - upPerCount == 0 ? 0 : M_proInfo.m_ParaSetStandard.UnloadTime[j - upPerCount - 1];
                    }
                }
                else
                {
                    if (normalCount >= 4)
                    {
                        normalCount = 0;
                    }
                    // In FastLoad groups of four, the first two readings are loaded and the last
                    // two unloaded. Within each pair, the first reading has interval 0 and the
                    // second LoadTime[1] or UnloadTime[1].
                    if (normalCount < 2)
                    {
                        d.Kongzai = tagKongzai * M_proInfo.m_ParaSetInit.GetArea();
                        d.YouYa = tagYouya;
                        d.Interval = normalCount % 2 == 0 ? 0 : M_proInfo.m_ParaSetStandard.LoadTime[normalCount % 2];
                    }
                    else
                    {
                        d.Kongzai = 0.0f;
                        d.YouYa = 0.0f;
                        d.Interval = normalCount % 2 == 0 ? 0 : M_proInfo.m_ParaSetStandard.UnloadTime[normalCount % 2];
                    }
                }

                d.Hezai = d.Kongzai;
                for (int z = 0; z < 16; z++)
                {
                    if (normalCount < 2)
                    {
                        d.Pile[z] = tagprevalue_Down;
                    }
                    else
                    {
                        d.Pile[z] = tagprevalue_Up;
                    }
                }

                d.StrTime = DetailList[AddIndex].Obversion.ToString("yyyy-MM-dd") + " 00:00:00";
                
                if (isLast)
                {
                    M_struct.Add(d);
                }
                else
                {
                    M_struct.Insert(AddIndex + j, d);
                }

                normalCount++;
            }
            Data_Struct copyData = M_struct[AddIndex];
            UpdateTime(AddIndex, copyData, 1);
        }

        private void SingleInsertLevelAfterThisLevel(float curKongzai, int levelIndex, int AddIndex, int levelFirstIndex)
        {
            int upPerCount = 1;
            int tmpTime = 0;
            for (int i = 0; i < 20; i++)
            {
                if (tmpTime >= M_proInfo.m_ParaSetStandard.MaintainTime)
                {
                    break;
                }
                upPerCount++;
                tmpTime += M_proInfo.m_ParaSetStandard.LoadTime[i];
            }

            int tmpTime2 = 0;
            int downPerCount = 1;
            for (int i = 0; i < 20; i++)
            {
                if (tmpTime2 >= M_proInfo.m_ParaSetStandard.PerUnloadTime)
                {
                    break;
                }
                downPerCount++;
                tmpTime2 += M_proInfo.m_ParaSetStandard.UnloadTime[i];
            }

            float tagKongzai = curKongzai + 2;
            float tagCheckloadValue = levelIndex == ReferenceInfoList.Count - 1 ? 0 : ReferenceInfoList[levelIndex + 1].levelKongzaiValue;
            if (AddIndex > -1 && tagCheckloadValue - tagKongzai <= 0.1f)
            {
                EvMessageBox evBox = new EvMessageBox("插入位置错误，请重新选择插入位置！", 0);
                evBox.ShowDialog();
                return;
            }
            float tagYouya = DetailList[levelFirstIndex].Pressure * tagKongzai / curKongzai;

            float tagprevalue_Down = -6666;
            float tagprevalue_Up = -6666;
            int tagIndex = -1;

            
            List<DetailDataModel> tagList = new List<DetailDataModel>();
            for (int i = 0; i < DetailList.Count; i++)
            {
                if (!M_proInfo.bShowZero || (M_proInfo.bShowZero && i > 0 && Math.Abs(DetailList[i].Load - DetailList[i - 1].Load) == 0))
                {
                    tagList.Add(DetailList[i]);
                }
            }
            for (int i = 0; i < tagList.Count; i++)
            {
                if (Math.Abs(tagList[i].Load - curKongzai) < 0.1f)
                {
                    tagIndex = i;
                    break;
                }
            }
            tagprevalue_Down = tagList[tagIndex].DownStruct.fTotal;
            for (; tagIndex < tagList.Count; tagIndex++)
            {
                if(tagList[tagIndex].Load < 1)
                {
                    tagprevalue_Up = tagList[tagIndex].DownStruct.fTotal;
                    break;
                }
            }
            if (Math.Abs(tagprevalue_Up - -6666) < 0.001)
            {
                for (; tagIndex >= 0; tagIndex--)
                {
                    if (tagList[tagIndex].Load < 1)
                    {
                        tagprevalue_Up = tagList[tagIndex].DownStruct.fTotal;
                        break;
                    }
                }
            }

            int allCount = upPerCount + downPerCount;
            int normalCount = 0;
            for (int j = 0; j < allCount; j++)
            {
                Data_Struct d = new Data_Struct();
                if (normalCount >= allCount)
                {
                    normalCount = 0;
                }
                if (normalCount < upPerCount)
                {
                    d.Kongzai = tagKongzai * M_proInfo.m_ParaSetInit.GetArea();
                    d.YouYa = tagYouya;
                }
                else
                {
                    d.Kongzai = 0.0f;
                    d.YouYa = 0.0f;
                }
                d.Hezai = d.Kongzai;
                for (int z = 0; z < 16; z++)
                {
                    if (normalCount < upPerCount)
                    {
                        d.Pile[z] = tagprevalue_Down;
                    }
                    else
                    {
                        d.Pile[z] = tagprevalue_Up;
                    }
                }
                d.StrTime = DetailList[AddIndex].Obversion.ToString("yyyy-MM-dd") + " 00:00:00";
                M_struct.Insert(AddIndex + j, d);
                normalCount++;
            }
            Data_Struct copyData = M_struct[AddIndex];
            UpdateTime(AddIndex, copyData, 1);
        }
        public void DeleteLevel(int rowIndex, CurveSource curveType)
        {
            // The guard checks against DetailList even when rowIndex is a summary row.
            if (rowIndex >= DetailList.Count)
            {
                return;
            }

            SaveOperation(OperationType.Data);

            int index = DetailList[rowIndex].Index;
            float controlNum = 0.0f;

            ReferenceInfo info = new ReferenceInfo();
            // A detail row finds its level through GetRefInfo, while a summary row's index is used
            // directly as the level's index.
            if(curveType == CurveSource.Detail)
            {
             controlNum = DetailList[rowIndex].KongZai;
             info = GetRefInfo(rowIndex, controlNum);
            }
            if (curveType == CurveSource.Summary)
            {
                controlNum = SummaryList[rowIndex].Load;
                info = ReferenceInfoList[rowIndex];
            }
            int levelIndex = ReferenceInfoList.IndexOf(info);
            int count = 0;
            bool isFirstLoad = info.levelIsLoad;
            for (int i = 0; i < ReferenceInfoList.Count; i++)
            {
                if (i < levelIndex)
                {
                    count += ReferenceInfoList[i].levelKongzaiAllCount;
                }
            }
            // The level's readings run from count up to, but not including, lastCount.
            int lastCount = count + info.levelKongzaiAllCount;

            // Outside Cycle, the first level cannot be deleted when the detail row at lastCount +
            // 1 has a lower control value, that is, when unloading follows. Example: levels 100
            // then 50 refuse deletion of 100.
            if (M_proInfo.m_horizontalSpecification != HorizontalSpecification.Cycle && lastCount < DetailList.Count - 1 && count == 0 && controlNum > DetailList[lastCount + 1].KongZai)
            {
                EvMessageBox evBox = new EvMessageBox("不能删除最后一级加载数据！", 0);
                evBox.ShowDialog();
                return;
            }
            // Removes every reading of the level, including those without a detail row.
            M_struct.RemoveRange(count, lastCount - count);
            ExtractData();
        }
        public void MultiplyAllLater(float editvalue, int rowIndex, string tagInfo)
        {
            if (rowIndex >= DetailList.Count)
            {
                return;
            }
            SaveOperation(OperationType.Data);
            // From the selected reading to the end, "Load" scales Hezai, and a DisArray path
            // scales the channel whose number is made of the path's digits. Example:
            // "DisArray[12]" scales Pile[12] by editvalue. Any other path changes nothing, but a
            // snapshot and extraction still happen.
            for (int i = DetailList[rowIndex].Index; i < M_struct.Count; i++)
            {
                if (tagInfo == "Load")
                {
                    M_struct[i].Hezai *= editvalue;
                }
                else if (tagInfo.Contains("DisArray"))
                {
                    int num = int.Parse(System.Text.RegularExpressions.Regex.Replace(tagInfo, "[^0-9]+", ""));
                    M_struct[i].Pile[num] *= editvalue;
                }
            }
            ExtractData();
        }
        public void AddAllLater(float editvalue, int rowIndex, string propertyValue)
        {
            if (rowIndex >= DetailList.Count)
            {
                return;
            }
            SaveOperation(OperationType.Data);
            // Load edits are made per area, so the change is multiplied by Area; for example,
            // editvalue 10 with Area 2 raises Hezai by 20. DisArray edits add editvalue unscaled.
            float Area = M_proInfo.m_ParaSetInit.GetArea();
            for (int i = DetailList[rowIndex].Index; i < M_struct.Count; i++)
            {
                if (propertyValue == "Load")
                {
                    M_struct[i].Hezai += editvalue * Area;
                }
                else if (propertyValue.Contains("DisArray"))
                {
                    int num = int.Parse(System.Text.RegularExpressions.Regex.Replace(propertyValue, "[^0-9]+", ""));
                    M_struct[i].Pile[num] += editvalue;
                }
                else if (propertyValue.Contains("LoadArray"))
                {
                    int num = int.Parse(System.Text.RegularExpressions.Regex.Replace(propertyValue, "[^0-9]+", ""));
                    M_struct[i].LoadArray[num] += editvalue * Area;
                }
                else if (propertyValue == "Obversion")
                {
                    // "Obversion" moves every later reading's time by editvalue seconds.
                    DateTime tmp = Convert.ToDateTime(M_struct[i].StrTime);
                    tmp = tmp.AddSeconds(editvalue);
                    // Written back in the fixed "yyyy-MM-dd HH:mm:ss" format used elsewhere.
                    M_struct[i].StrTime = tmp.ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
            ExtractData();
        }
        public void PressureCalibration()
        {
            SaveOperation(OperationType.Data);
            // Hezai is reset to Kongzai for every reading, and with MultiLoad the result is split
            // evenly over the used channels. Example: Kongzai 600 with three used channels gives
            // 200 each. With no used channels nothing is divided.
            for (int i = 0; i < M_struct.Count; i++)
            {
                M_struct[i].Hezai = M_struct[i].Kongzai;
                if (M_proInfo.MultiLoad)
                {
                    int usedNum = 0;
                    for (int j = 0; j < 8; j++)
                    {
                        if (M_proInfo.m_ParaSetExpPara.LoadUsed[j])
                        {
                            usedNum++;
                        }
                    }
                    for (int j = 0; j < 8; j++)
                    {
                        if (M_proInfo.m_ParaSetExpPara.LoadUsed[j])
                        {
                            M_struct[i].LoadArray[j] = M_struct[i].Hezai / usedNum;
                        }
                    }
                }
            }
            ExtractData();
        }
        /// <summary>
        /// 位移反向
        /// </summary>
        public void DisplacementInversion()
        {
            // Negates every used channel of every reading, flips the sign of the current curve's y
            // range bounds, then re-extracts. No snapshot is taken here, because UndoOperation
            // calls this to undo a View change.
            int tag = 0;
            for (int i = 0; i < 16; i++)
            {
                if (M_proInfo.m_ParaSetSensor.SensorUsed[i])
                {
                    tag++;
                    for (int j = 0; j < M_struct.Count; j++)
                    {
                        M_struct[j].Pile[i] = -M_struct[j].Pile[i];
                    }
                }
            }
            SetCoordinateModel cordinate = M_proInfo.setCordinateList[M_proInfo.CurveIndex];
            cordinate.setMaxMinValue.yMax *= -1;
            cordinate.setMaxMinValue.yMin *= -1;
            ExtractData();
        }
        /// <summary>
        /// 曲线平移
        /// </summary>
        /// <param name="editvalue"></param>
        public void CurveTranslation(float editvalue)
        {
            // Adds editvalue to every used channel of every reading after a snapshot, shifting the
            // whole curve by the same amount.
            SaveOperation(OperationType.Data);
            int tag = 0;
            for (int i = 0; i < 16; i++)
            {
                if (M_proInfo.m_ParaSetSensor.SensorUsed[i])
                {
                    tag++;
                    for (int j = 0; j < M_struct.Count; j++)
                    {
                        M_struct[j].Pile[i] += editvalue;
                    }
                }
            }
            ExtractData();
        }
        /// <summary>
        /// 判断是否包含卸载数据
        /// </summary>
        /// <returns></returns>
        public bool JudgeAddXieZai()
        {
            // Scans back from the last reading for the latest Kongzai change larger than 0.1. A
            // rise returns true and a fall false; no such change, or fewer than two readings, also
            // returns true. Example: 0, 100, 200, 200 give true, and 200, 100, 100 give false.
            bool isLoad = true;
            for (int i = M_struct.Count - 1; i > 0; i--)
            {
                if (M_struct[i].Kongzai - M_struct[i - 1].Kongzai > 0.1)
                {
                    isLoad = true;
                    break;
                }
                if (M_struct[i].Kongzai - M_struct[i - 1].Kongzai < -0.1)
                {
                    isLoad = false;
                    break;
                }
            }
            return isLoad;
        }
        /// <summary>
        /// 添加卸载数据
        /// </summary>
        public void AddUninstallData()
        {
            // Unloading data is generated only when the readings last rose.
            if (JudgeAddXieZai())
            {
                UnLoadWin unloadWin = new UnLoadWin();
                List<float> haveUnLoadAll = new List<float>();

                float maxLoad = 0.0f;
                // haveUnLoadAll collects the Kongzai after every existing fall, and maxLoad
                // records the highest Kongzai reached by a rise.
                for (int k = M_struct.Count - 1; k > 0; k--)
                {
                    if (M_struct[k].Kongzai - M_struct[k - 1].Kongzai < -0.1)
                    {
                        haveUnLoadAll.Add(M_struct[k].Kongzai);
                    }
                    if (M_struct[k].Kongzai - M_struct[k - 1].Kongzai > 0.1 && M_struct[k].Kongzai > maxLoad)
                    {
                        maxLoad = M_struct[k].Kongzai;
                    }
                }

                // The remaining grades are the configured UnloadGrade minus the falls already in
                // the data.
                unloadWin.UnloadGread = M_proInfo.m_ParaSetData.fLoad[0].UnloadGrade - haveUnLoadAll.Count;
                float lastPlusValue = 0.0f;
                // lastPlusValue is the largest up or down summary total, and the dialog starts
                // with half of it as MaxFlow.
                for (int m = 0; m < SummaryList.Count; m++)
                {
                    if (SummaryList[m].DownStruct != null && SummaryList[m].DownStruct.fTotal > lastPlusValue)
                    {
                        lastPlusValue = SummaryList[m].DownStruct.fTotal;
                    }
                    if (SummaryList[m].UpStruct != null && SummaryList[m].UpStruct.fTotal > lastPlusValue)
                    {
                        lastPlusValue = SummaryList[m].UpStruct.fTotal;
                    }
                }

                unloadWin.MaxFlow = lastPlusValue / 2;
                unloadWin.SetInit();
                unloadWin.Owner = System.Windows.Application.Current.MainWindow;
                bool? result = unloadWin.ShowDialog();
                if (result == true)
                {
                    SaveOperation(OperationType.Data);

                    #region 方案二 根据现有数据的卸载值来
                    //记录最后校零前的КN值
                    float lastKongzai = M_struct[M_struct.Count - 1].Kongzai;

                    //记录最后校零前的Hr值
                    string lastTimeStamp = M_struct[M_struct.Count - 1].StrTime;

                    //按照卸载级数，每一级的卸载荷载
                    float addnormalnum = unloadWin.UnloadGread == 0 ? lastKongzai : lastKongzai / (unloadWin.UnloadGread);

                    // Each grade lowers the load by lastKongzai divided by the grade count (the
                    // whole value when the count is 0), with the last grade at 0. Example: 400
                    // over four grades gives 300, 200, 100, 0. With CustomSetXie, a positive Xie
                    // entry at that grade's position, counted after the existing falls, replaces
                    // the computed value.
                    List<float> controlList = new List<float>();  //存储卸载kn
                    List<string> timeList = new List<string>();
                    List<float> preList = new List<float>();
                    float tagValue = lastKongzai - addnormalnum;
                    for (int tmpLength = 1; tmpLength <= unloadWin.UnloadGread; tagValue -= addnormalnum, tmpLength++)
                    {
                        if (tmpLength == unloadWin.UnloadGread)
                        {
                            tagValue = 0.0f;
                        }
                        if(M_proInfo.m_ParaSetData.CustomSetXie &&  M_proInfo.m_ParaSetData.Xie[haveUnLoadAll.Count + tmpLength -1] > 0)
                        {
                            controlList.Add(M_proInfo.m_ParaSetData.Xie[haveUnLoadAll.Count + tmpLength - 1]);
                            if (M_proInfo.m_ParaSetData.Xie[haveUnLoadAll.Count + tmpLength - 1] < 0.0001)
                            {
                                break;
                            }
                            continue;
                        }
                        else
                        {
                            controlList.Add(tagValue);
                            if(tagValue < 0.0001)
                            {
                                break;
                            }
                        }
                            
                    }
                    // The first unloading value cannot be above the highest loaded value.
                    if(controlList.Count > 0 && maxLoad < controlList[0])
                    {
                        EvMessageBox evBox = new EvMessageBox("您自定义卸载的首级卸载值大于当前数据加载的最大值，不能完成此操作，请补全加载级数据！", 0);
                        evBox.ShowDialog();
                        return;
                    }

                    int tmpIndex = unloadWin.UnloadGread;                    

                    // tmpNorm sums UnloadTimeList entries until the sum reaches PerUnloadTime, and
                    // each grade's next start is that many minutes later. Example: 15, 15, 30 with
                    // PerUnloadTime 60 give 60.
                    int tmpNorm = 0;
                    for(int i = 0; i < unloadWin.UnloadTimeList.Count; i++)
                    {
                        if(tmpNorm >= unloadWin.PerUnloadTime)
                        {
                            break;
                        }
                        tmpNorm += unloadWin.UnloadTimeList[i];
                    }

                    //每一级的起始时间
                    for (int i = 0; i < tmpIndex; i++)
                    {
                        // Each grade starts 3 to 5 whole minutes plus 0 to 59 seconds after the
                        // previous stamp, drawn from a new Random each time round.
                        Random rd = new Random();

                        int random = rd.Next(3);
                        int tmpSec = rd.Next(60);
                        random += 3;

                        lastTimeStamp = AddTime(lastTimeStamp, random, tmpSec);
                        timeList.Add(lastTimeStamp);

                        if (i == tmpIndex)
                        { 
                            lastTimeStamp += AddTime(lastTimeStamp, unloadWin.LastTime, 0);     
                        }
                        else
                        {
                            lastTimeStamp = AddTime(lastTimeStamp, tmpNorm, 0);
                        }
                    }

                    int tmpCount1 = 1;
                    int tmpValue1 = 0;
                    int allTimeStampLength = 0;
                    // Each grade gets one reading plus one for each UnloadTimeList entry needed to
                    // reach PerUnloadTime, and the last grade uses LastTime instead. Example: 15,
                    // 15, 30 with 60 give four readings.
                    while (tmpValue1 < unloadWin.PerUnloadTime)
                    {
                        tmpCount1++;
                        tmpValue1 += unloadWin.UnloadTimeList[allTimeStampLength];
                        allTimeStampLength++;
                    }                  

                    int tmpCount2 = 1;
                    int tmpValue2 = 0;
                    int lastTimeStampLength = 0;
                    while (tmpValue2 < unloadWin.LastTime)
                    {
                        tmpCount2++;
                        tmpValue2 += unloadWin.UnloadTimeList[lastTimeStampLength];
                        lastTimeStampLength++;
                    }

                    // divKn is the fraction of the largest total left after MaxFlow, or 1 when
                    // that total is 0. Each used channel's rebound is its last value times 1 −
                    // divKn, spread evenly over the grades. Example: a last value of 10 with divKn
                    // 0.5 and four grades steps by 1.25 to 8.75, 7.5, 6.25 and 5.0.
                    float divKn = lastPlusValue == 0 ? 1 : (lastPlusValue - unloadWin.MaxFlow) / lastPlusValue;

                    float[] preSign = new float[16];


                    // A final reading with negative Kongzai is removed before channel values are
                    // read from the last reading.
                    if (M_struct[M_struct.Count - 1].Kongzai < 0)
                    {
                        M_struct.RemoveAt(M_struct.Count - 1);
                    }

                    //读数
                    for(int i = 0; i < 16; i++)
                    {
                        float prevalue = 0.0f;
                        if (M_proInfo.m_ParaSetSensor.SensorUsed[i])
                        {
                            prevalue = M_struct[M_struct.Count - 1].Pile[i];
                        }
                        preList.Add(prevalue);
                    }

                    float[] valueSign = new float[16];

                    for (int i = 0; i < 16; i++)
                    {                       
                        if (M_proInfo.m_ParaSetSensor.SensorUsed[i])
                        {
                            valueSign[i] = preList[i] - preList[i] * divKn;
                            preSign[i] = valueSign[i] / unloadWin.UnloadGread;
                        }
                        else
                        {
                            valueSign[i] = 0.0f;
                            preSign[i] = 0.0f;
                        }
                    }
                    
                    for (int i = 0; i < unloadWin.UnloadGread; i++)
                    {
                        lastTimeStamp = timeList[i];
                        int forStop = 0;
                        if (i == unloadWin.UnloadGread - 1)
                        {
                            forStop = tmpCount2;
                        }
                        else
                        {
                            forStop = tmpCount1;
                        }

                        //卸载回弹过程

                        float[] value = new float[16];
                        // All readings of a grade share one set of channel values, one step below
                        // the previous grade's values.
                        for (int j = 0; j < 16; j++)
                        {
                            if (M_proInfo.m_ParaSetSensor.SensorUsed[j])
                            {
                                float tmpvalue = preSign[j];
                                value[j] = preList[j] - tmpvalue;
                                preList[j] = value[j];
                            }
                            else
                            {
                                value[j] = 0.0f;
                            }
                        }

                        for (int j = 0; j < forStop; j++)
                        {
                            Data_Struct tmp = new Data_Struct();
                            tmp.Kongzai = controlList[i];
                            tmp.Kongzai = controlList[i];
                            tmp.Hezai = tmp.Kongzai;
                            tmp.StrTime = lastTimeStamp;
                            if (j == 0)
                            {
                                tmp.Interval = 0;
                            }
                            else
                            {
                                tmp.Interval = unloadWin.UnloadTimeList[j - 1];
                            }
                            // Pressure scales with the control value by JackStress over JackPress
                            // times JackNum, and a result at or below 0 becomes 0.
                            tmp.YouYa = M_proInfo.m_ParaSetConversion.JackStress / (M_proInfo.m_ParaSetConversion.JackPress * M_proInfo.m_ParaSetConversion.JackNum) * controlList[i];

                            if (tmp.YouYa <= 0)
                            {
                                tmp.YouYa = 0;
                            }

                            for (int k = 0; k < 16; k++)
                            {
                                tmp.Pile[k] = value[k];
                            }


                            M_struct.Add(tmp);
                            // Each reading's time is the previous time plus the matching
                            // UnloadTimeList entry in minutes.
                            lastTimeStamp = AddTime(lastTimeStamp, unloadWin.UnloadTimeList[j], 0);
                        }
                    }
                    #endregion
                    ExtractData();
                }
            }
        }
        /// <summary>
        /// 修正控载
        /// </summary>
        /// <param name="beforeValue"></param>
        /// <param name="ChangeValue"></param>
        /// <param name="rowIndex"></param>
        /// <param name="curveType"></param>
        public void ModifyKongzai(float beforeValue, float ChangeValue, int rowIndex, CurveSource curveType)
        {
            SaveOperation(OperationType.Data);

            // A detail row finds its level through GetRefInfo, while a summary row takes the level
            // by index.
            ReferenceInfo info = new ReferenceInfo();
            if(curveType == CurveSource.Detail) 
            {
            info = GetRefInfo(rowIndex, beforeValue);
            }
            if (curveType == CurveSource.Summary)
            {
                info = ReferenceInfoList[rowIndex];
            }

            int levelIndex = ReferenceInfoList.IndexOf(info);
            int count = 0;
            for (int i = 0; i < ReferenceInfoList.Count; i++)
            {
                if (i >= levelIndex)
                {
                    break;
                }
                count += ReferenceInfoList[i].levelKongzaiAllCount;
            }
            int lastCount = count + info.levelKongzaiAllCount;
            float Area = M_proInfo.m_ParaSetInit.GetArea();

            // Every reading in the level's block within 0.1 of beforeValue times Area moves to
            // ChangeValue times Area. Other readings in the block, such as a cycle's zero-load
            // readings, stay as they are. Example: Area 2, beforeValue 100 and ChangeValue 125
            // turn 200 into 250.
            for (int i = count; i < lastCount; i++)
            {
                if (Math.Abs(M_struct[i].Kongzai - beforeValue * Area) < 0.1f)
                {
                    M_struct[i].Kongzai = ChangeValue * Area;
                }
            }
            ExtractData();
        }
        /// <summary>
        /// 修正时间
        /// </summary>
        /// <param name="SelectedIndex"></param>
        /// <param name="newLine"></param>
        /// <param name="type"></param>
        private void UpdateTime(int SelectedIndex, Data_Struct newLine,int type)
        {
            // Rewrites the intervals of the run of equal Kongzai around the anchor reading, then
            // the time of every later reading. Type 0 first inserts newLine at SelectedIndex,
            // while type 1 means the readings are already in place and moves the anchor back one
            // reading. tmpLast offsets into the interval tables: without hidden zeros, the run's
            // first reading keeps its interval and the second gets entry 0.
            int tmpLast = bIsHideZero== true? 0:1;
            string curTime = newLine.StrTime;
            float checkLoad = newLine.Kongzai;
            // curLevel is the CycleNum of the reading before the anchor (or of the anchor itself
            // at index 0), and picks the fLoad entry used in the maximum-load check.
            int curLevel = SelectedIndex > 0 ? M_struct[SelectedIndex - 1].CycleNum : M_struct[SelectedIndex].CycleNum;
            int judgeState = 1;

            // The nearest earlier reading with a different Kongzai chooses the table: a higher one
            // selects the unload table (0) and a lower one the load table (1). If the reading just
            // before the anchor sits at that fLoad entry's MaxLoad, LoadMaxTime (2) is used
            // instead.
            for (int j = SelectedIndex - 1; j >= 0; j--)
            {
                if (Math.Abs(M_struct[SelectedIndex].Kongzai - M_struct[j].Kongzai) > 0.0005f)
                {
                    if (M_struct[SelectedIndex].Kongzai + 0.0005f < M_struct[j].Kongzai)
                    {
                        judgeState = 0;
                    }
                    else
                    {
                        judgeState = 1;
                    }
                    break;
                }
            }

            if (SelectedIndex > 0)
            {
                if (Math.Abs(M_struct[SelectedIndex - 1].Kongzai - M_proInfo.m_ParaSetData.fLoad[curLevel].MaxLoad) < 0.0005f)
                {
                    judgeState = 2;
                }
            }
            Data_Struct d = new Data_Struct();
            if(type==0)
            {
                M_struct.Insert(SelectedIndex, newLine);
            }
            else if(type == 1)
            {
                SelectedIndex--;
            }
            

            int tmpValue = 0;
            int tagIndex = 0;
            int endIndex = 0;
            // tagIndex and endIndex bound the run of readings whose Kongzai equals the anchor's
            // within 0.00001.
            for (int i = SelectedIndex; i >= 0; i--)
            {
                if (i == 0 || Math.Abs(M_struct[i].Kongzai - M_struct[i - 1].Kongzai) > 0.00001)
                {
                    tagIndex = i;
                    break;
                }
            }
            for (int i = SelectedIndex; i < M_struct.Count; i++)
            {
                if (i == M_struct.Count - 1 || Math.Abs(M_struct[i + 1].Kongzai - M_struct[i].Kongzai) > 0.00001)
                {
                    endIndex = i;
                    break;
                }
            }
            for (int k = tagIndex; k <= endIndex; k++)
            {
                if (bIsHideZero == false && k == tagIndex) continue;
                // Table positions are capped at 19. Example without hidden zeros: a run at
                // readings 10 to 13 gives readings 11, 12 and 13 table entries 0, 1 and 2.
                int levelIndex = (k - tagIndex - tmpLast) > 19 ? 19 : (k - tagIndex - tmpLast);
                if (judgeState == 2)
                {
                    M_struct[k].Interval = M_proInfo.m_ParaSetStandard.LoadMaxTime[levelIndex];
                }
                else if (judgeState == 1)
                {
                    M_struct[k].Interval = M_proInfo.m_ParaSetStandard.LoadTime[levelIndex];
                }
                else
                {
                    M_struct[k].Interval = M_proInfo.m_ParaSetStandard.UnloadTime[levelIndex];
                }

                if (type == 0)
                {
                    tmpValue = M_struct[k].Interval;
                }
                else
                {
                    tmpValue += M_struct[k].Interval;
                }
            }
             // Every reading after the anchor gets a new time from its predecessor: 30 seconds
             // later in the Cycle specification, otherwise its own Interval in minutes later. When
             // Kongzai changes by more than 0.1, 0 to 2 random minutes and 3 to 62 random seconds
             // are added. Example: 10:00:00 followed by a same-level reading with Interval 15
             // gives 10:15:00.
             for (int i = SelectedIndex + 1; i < M_struct.Count; i++)
              {
                 // i is 0 only when the anchor moved to −1. The first reading then takes the first
                 // time not ending in 00:00:00, or its own time if every time does.
                 if (i == 0)
                 {
                     curTime = M_struct[0].StrTime;
                     for (int m = 0; m < M_struct.Count; m++)
                     {
                         string t = M_struct[m].StrTime;
                         if (t.Substring(t.Length-8,8)!="00:00:00")
                         {
                             curTime = t;
                             break;
                         }
                     }
                 }
                 else
                 {

                    curTime = M_struct[i - 1].StrTime;
                    if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                    {
                        curTime = AddTime(curTime, 0, 30);
                    }
                    else
                    {
                        Random rd = new Random();
                        int random = Math.Abs(M_struct[i].Kongzai - M_struct[i - 1].Kongzai) > 0.1 ? rd.Next(3) : 0;
                        int secValue = Math.Abs(M_struct[i].Kongzai - M_struct[i - 1].Kongzai) > 0.1 ? rd.Next(60) + 3 : 0;
                        curTime = AddTime(curTime, random + M_struct[i].Interval, secValue);
                    }                     
                     

                 }
               M_struct[i].StrTime = curTime;
              }
          }
        /// <summary>
        /// 增减时间
        /// </summary>
        /// <param name="strTime"></param>
        /// <param name="min"></param>
        /// <param name="sec"></param>
        /// <returns></returns>
        private string AddTime(string strTime, int min, int sec)
        {
            // Parses the time, adds the minutes and seconds, and writes the result back in the
            // yyyy-MM-dd HH:mm:ss form the readings use, rolling into the next day when needed.
            // Example: 23:59:30 plus 45 seconds becomes 00:00:15 on the next date.
            DateTime d = Convert.ToDateTime(strTime);
            d = d.AddMinutes(min);
            d = d.AddSeconds(sec);
            return d.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 修正时间
        /// </summary>
        /// <param name="strTime"></param>
        /// <param name="m_Add"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        private string ModifyTime(string strTime, bool m_Add, int num)
        {
            string dafaul_str = "00:00:00";
            int judLength = strTime.Length;
            int hour = 0;
            int minute = 0;
            int second = 0;
            if (judLength == 6)
            {
                hour = Convert.ToInt32(strTime.Substring(0, 2));
                minute = Convert.ToInt32(strTime.Substring(2, 2));
                second = Convert.ToInt32(strTime.Substring(4, 2));
            }
            else if (judLength == 8)
            {
                string[] tmp = strTime.Split(':');
                hour = Convert.ToInt32(tmp[0]);
                minute = Convert.ToInt32(tmp[1]);
                second = Convert.ToInt32(tmp[2]);
            }
            else
            {
                return dafaul_str;
            }
            if (m_Add)
            {
                minute += num;
                if (minute > 59)
                {
                    int count = minute / 60;
                    minute %= 60;
                    hour += count;
                    if (hour > 23)
                    {
                        hour %= 24;
                    }
                }
            }
            else
            {
                if (minute >= num)
                {
                    minute -= num;
                }
                else
                {
                    int tmpValue = 0;
                    while (true)
                    {
                        if (minute + 60 * tmpValue < num)
                        {
                            tmpValue++;
                        }
                        else
                        {
                            hour -= tmpValue;
                            minute = (minute + 60 * tmpValue) % num;
                            break;
                        }
                    }
                }
            }
            return string.Format("{0}:{1}:{2}", hour.ToString("D2"), minute.ToString("D2"), second.ToString("D2"));
        }
        /// <summary>
        /// 获取参考数据
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="fKongzai"></param>
        /// <returns></returns>
        public ReferenceInfo GetRefInfo(int rowIndex, float fKongzai)
        {
            // Walks the levels, adding up levelKongzaiCount to give each level a range of detail
            // rows. It returns the level whose range contains rowIndex and whose value matches
            // fKongzai within 0.1 after both are multiplied by the area. Example: counts 2, 3, 1
            // give ranges 0–1, 2–4 and 5, so row 3 can only match the second level. No match
            // returns a fresh ReferenceInfo that is not in the list, so IndexOf gives −1 for it.
            ReferenceInfo tmpRefInfo = new ReferenceInfo();
            int tmp1 = 0;
            int tmp2 = 0;
            float tmpArea = M_proInfo.m_ParaSetInit.GetArea();
            for (int i = 0; i < ReferenceInfoList.Count; i++)
            {
                tmp1 = tmp2;
                tmp2 += ReferenceInfoList[i].levelKongzaiCount;
                if (rowIndex >= tmp1 && rowIndex < tmp2 && Math.Abs(fKongzai * tmpArea - ReferenceInfoList[i].levelKongzaiValue * tmpArea) < 0.1f)
                {
                    tmpRefInfo = ReferenceInfoList[i];
                    break;
                }
            }
            return tmpRefInfo;
        }
        /// <summary>
        /// 属性改变
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
