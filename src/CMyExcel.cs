/*
 * Exports each chosen project as an Excel workbook with Aspose.Cells. After the user picks a
 * folder, each project gets a fresh workbook. RefreshInfo turns its summary data, detail data and
 * three curves into cell descriptors (ParaTable) and image files, and SetCell then writes them
 * into the first worksheet before the book is saved, opened and the image folder deleted. The
 * fields curRowIndex, summaryTable, detailTable and curveList carry state between these steps. The
 * order is fixed: Initilized, then RefreshInfo (summary before detail), then SetCell, because row
 * positions accumulate in curRowIndex across all three.
 */
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Xps.Packaging;
using System.IO;
using System.Diagnostics;
using System.Windows;

namespace TELVILIA
{
    public class CMyExcel
    {
        /// <summary>
        /// Replaced for every export item by Initilized, so cells from one project never carry over
        /// into the next workbook.
        /// </summary>
        Workbook book;
        Worksheet sheet;
        Aspose.Cells.Style _normalCellStyle;
        /// <summary>
        /// Cell collection of worksheet 0, the same sheet referenced by the sheet field; every
        /// value and merge goes through it.
        /// </summary>
        Cells cell;
        /// <summary>
        /// Summary and detail descriptor lists are built by RefreshInfo, read by SetCell and set to
        /// null by ClearInfo.
        /// </summary>
        TableInfoModel summaryTable { get; set; }
        TableInfoModel detailTable { get; set; }
        /// <summary>
        /// Paths of the curve image files, in the order they are stacked below the tables.
        /// </summary>
        List<string> curveList { get; set; }
        /// <summary>
        /// Zero-based index of the next free worksheet row. SetSummaryTableInfo resets it to 0,
        /// SetDetailTableInfo continues from there, and SetCell uses the final value to place
        /// pictures.
        /// </summary>
        int curRowIndex { get; set; }
        /// <summary>
        /// Temporary image folder. DrawWaveImagePath creates it on demand and DoExportExcel deletes
        /// it recursively after each workbook is saved.
        /// </summary>
        string strCurvePath = App.TempDirectory + @"\Image";


        public CMyExcel()
        {

        }

        ~CMyExcel()
        {

        }

        #region 打印相应方法

        /// <summary>
        /// Does nothing unless the folder dialog returns OK. Each project in the list is then
        /// built, saved to its own file and opened in turn.
        /// </summary>
        public void DoExportExcel(List<CProjectInfo> exportiems)
        {
            System.Windows.Forms.FolderBrowserDialog dg = new System.Windows.Forms.FolderBrowserDialog();
            dg.Description = "选择导出文件夹位置";

            if (dg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string strFolder = dg.SelectedPath;
                for (int i = 0; i < exportiems.Count; i++)
                {
                    Initilized();

                    // JC6 file types look up the model name in App.FileProject.Exps and all other
                    // types in OldExps, indexed by the project's ExpType in both cases.
                    string strModelName = exportiems[i].m_OpenFileType == OpenFileType.File_JC6 ||
                    exportiems[i].m_OpenFileType == OpenFileType.NewJC6BasicOld ?
                    App.FileProject.Exps[exportiems[i].m_ParaSetInit.ExpType].StrName :
                    App.FileProject.OldExps[exportiems[i].m_ParaSetInit.ExpType].StrName;
                    RefreshInfo(exportiems[i]);
                    SetCell();

                    // The file name joins pile number and model name, e.g. pile "P1" with model
                    // "M" gives "<folder>\P1_M.xls".
                    string strTarget = strFolder + @"\" + exportiems[i].m_ParaSetInit.PileNo + "_" + strModelName + ".xls";
                    // 保存报告
                    book.Save(strTarget, SaveFormat.Xlsm);
                    // The workbook is opened and the image folder removed only when the saved file
                    // is found on disk.
                    if (File.Exists(strTarget))
                    {
                        OpenCurWord(strTarget);
                        DirectoryInfo di = new DirectoryInfo(strCurvePath);
                        // The delete comes after Save so the pictures inserted by SetCell are
                        // already part of the written workbook; DrawWaveImagePath recreates the
                        // folder for the next project.
                        di.Delete(true);
                    }
                }
            }
        }

        /// <summary>
        /// 调用关联程序打开文件
        /// </summary>
        /// <param name="wordPath"></param>
        private void OpenCurWord(string wordPath)
        {
            // Without an installed Office the file is still saved but not opened. With one, the
            // document path itself is started as the process so its associated program shows it
            // maximized.
            if (LocalMachineOfficeInfo.IsInstallOffice())
            {
                Process p = new Process();
                p.StartInfo.FileName = wordPath;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Maximized;
                p.Start();
            }
        }


        void Initilized()
        {
            // A new Workbook supplies the single worksheet that sheet and cell both point to; the
            // left-aligned style is created on that book.
            book = new Workbook();
            sheet = book.Worksheets[0];
            cell = book.Worksheets[0].Cells;
            _normalCellStyle = book.CreateStyle();
            _normalCellStyle.HorizontalAlignment = TextAlignmentType.Left;
        }

        void RefreshInfo(CProjectInfo m_proInfo)
        {
            // Drops the previous project's descriptors before new ones are built.
            ClearInfo();

            // ------概要表格信息--------------
            summaryTable = new TableInfoModel();
            // Column count comes from the project data and sets the width of the title row and the
            // trailing info rows.
            summaryTable.ColCount = m_proInfo.m_data.summaryChanCount;
            // 表头信息
            List<sTableItem> summaryHeader = m_proInfo.m_data.SummaryHeaders;
            // 具体数据信息
            List<SummaryDataModel> SummaryList = m_proInfo.m_data.SummaryList;
            // 最后一行信息
            List<string> summaryLastInfo = m_proInfo.m_data.SummaryLastInfo;
            // 算出所有行数
            summaryTable.RowCount = 1 + SetHeaderRowCount(summaryHeader) + SummaryList.Count + summaryLastInfo.Count;
            // 设置表格的相应信息
            SetSummaryTableInfo(summaryTable, summaryHeader, SummaryList, summaryLastInfo);

            // ------详细表格信息--------------
            detailTable = new TableInfoModel();
            detailTable.ColCount = m_proInfo.m_data.detailChanCount;
            // 表头信息
            List<sTableItem> DetailHeader = m_proInfo.m_data.DetailHeaders;
            // 具体数据信息
            List<DetailDataModel> DetailList = m_proInfo.m_data.DetailList;
            // The detail table has no trailing info rows, so only title, header and record rows
            // are counted.
            detailTable.RowCount = 1 + SetHeaderRowCount(DetailHeader) + DetailList.Count;
            // 设置表格的相应信息
            SetDetailTableInfo(detailTable, DetailHeader, DetailList, m_proInfo);

            //------波形文件图片绘制------
            curveList = new List<string>();
            // Exactly three images are drawn from GraphItems 0 to 2, so the data must hold at
            // least three graph items. Each image is named after its graph.
            curveList.Add(DrawWaveImagePath(m_proInfo,0, m_proInfo.m_data.GraphItems[0].GraphName));
            curveList.Add(DrawWaveImagePath(m_proInfo, 1, m_proInfo.m_data.GraphItems[1].GraphName));
            curveList.Add(DrawWaveImagePath(m_proInfo, 2, m_proInfo.m_data.GraphItems[2].GraphName));
        }

        /// <summary>
        /// 填充Excel表格
        /// </summary>
        void SetCell()
        {
            //设置summary数据
            for (int i = 0; i < summaryTable.TableInfo.Count; i++)
            {
                ParaTable item = summaryTable.TableInfo[i];
                // The true argument lets Aspose convert summary text to a number or date where
                // possible; detail cells at the later PutValue call stay as plain strings.
                cell[item.CurRow, item.CurCol].PutValue(item.Display, true);
                // Merging starts at the descriptor's own cell, so header cells spanning several
                // rows or columns become one block.
                cell.Merge(item.CurRow, item.CurCol, item.RowSpan, item.ColSpan);

                Aspose.Cells.Style style = new Aspose.Cells.Style();
                style.IsTextWrapped = true;
                style.HorizontalAlignment = item.TextAlignment;
                // The same TextAlignmentType value is used for both horizontal and vertical
                // alignment.
                style.VerticalAlignment = item.TextAlignment;
                cell[item.CurRow, item.CurCol].SetStyle(style);
            }

            //设置detail数据
            for (int i = 0; i < detailTable.TableInfo.Count; i++)
            {
                ParaTable item = detailTable.TableInfo[i];
                cell[item.CurRow, item.CurCol].PutValue(item.Display);
                cell.Merge(item.CurRow, item.CurCol, item.RowSpan, item.ColSpan);

                Aspose.Cells.Style style = new Aspose.Cells.Style();
                style.IsTextWrapped = true;
                style.HorizontalAlignment = item.TextAlignment;
                style.VerticalAlignment = item.TextAlignment;
                cell[item.CurRow, item.CurCol].SetStyle(style);
            }

            // 设置图片
            curRowIndex += 5;
            for (int i = 0; i < curveList.Count; i++)
            {
                // Each picture is anchored at column 0 and the next one 30 rows further down. If
                // the detail table ends with curRowIndex 40, the images sit at rows 45, 75 and
                // 105.
                int index = sheet.Pictures.Add(curRowIndex, 0, curveList[i]);
                Aspose.Cells.Drawing.Picture picture = sheet.Pictures[index];
                // Offsets the picture inside its anchor cell instead of starting at the cell's
                // top-left corner.
                picture.UpperDeltaX = 200;
                picture.UpperDeltaY = 200;
                curRowIndex += (30);
            }
        }

        /// <summary>
        /// 清除信息
        /// </summary>
        void ClearInfo()
        {
            summaryTable = null;
            detailTable = null;
            curveList = null;
        }

        /// <summary>
        /// 根据表头的信息计算出表格的行数
        /// </summary>
        /// <param name="tableItems"></param>
        /// <returns></returns>
        int SetHeaderRowCount(List<sTableItem> tableItems)
        {
            // Returns the highest header RowIndex plus one, i.e. the number of header rows. Items
            // with RowIndex 0, 0 and 1 give 2, and an empty header list still gives 1.
            int headerRow = 0;
            for (int i = 0; i < tableItems.Count; i++)
            {
                if (headerRow < tableItems[i].RowIndex)
                    headerRow = tableItems[i].RowIndex;
            }
            return headerRow+1;
        }

        void SetSummaryTableInfo(TableInfoModel dataInfo, List<sTableItem> summaryHeader, List<SummaryDataModel> SummaryList, List<string> summaryLastInfo)
        {
            dataInfo.TableInfo = new List<ParaTable>();
            // Resetting to 0 makes the summary table start at the top of the sheet, so this must
            // run before SetDetailTableInfo.
            curRowIndex = 0;
            //第一行数据总表信息
            dataInfo.TableInfo.Add(
                new ParaTable()
                {
                    Display = "数据总表",
                    CurRow = curRowIndex,
                    CurCol = 0,
                    ColSpan = dataInfo.ColCount,
                    TextAlignment = TextAlignmentType.Center
                }
                );
            curRowIndex += 1;
            //表头信息
            for (int i = 0; i < summaryHeader.Count; i++)
            {
                // Header cells keep their RowIndex and ColIndex offsets relative to the first
                // header row, and their text is name followed by unit.
                dataInfo.TableInfo.Add(
                    new ParaTable()
                    {
                        Display = summaryHeader[i].Name + summaryHeader[i].Unit,
                        CurRow = curRowIndex + summaryHeader[i].RowIndex,
                        CurCol = summaryHeader[i].ColIndex,
                        RowSpan = summaryHeader[i].RowSpan,
                        ColSpan = summaryHeader[i].ColSpan,
                        TextAlignment = TextAlignmentType.Center
                    }
                    );
            }
            // Data rows begin directly after the deepest header row.
            curRowIndex += SetHeaderRowCount(summaryHeader);

            //SummaryList
            for (int i = 0; i < SummaryList.Count; i++)
            {
                for (int j = 0; j < dataInfo.ColCount; j++)
                {
                    int curCol = j;
                    for (int k = 0; k < summaryHeader.Count; k++)
                    {
                        // For each column the first header with that ColIndex and a ColSpan of 1
                        // supplies the value. Grouping headers that span several columns are
                        // skipped, and a column without such a header gets no cell.
                        if (summaryHeader[k].ColIndex == j && summaryHeader[k].ColSpan == 1)
                        {
                            string strProperty = summaryHeader[k].Property;
                            // The header's Property path is resolved against the record by
                            // reflection and then formatted with the header's StringFormat.
                            string strValue = ShareElement.GetPropertyValue(SummaryList[i], strProperty);
                            dataInfo.TableInfo.Add(
                                new ParaTable()
                                {
                                    Display = StringFormatConverter(strValue,summaryHeader[k].StringFormat),
                                    CurRow = curRowIndex,
                                    CurCol = curCol,
                                    TextAlignment = TextAlignmentType.Center
                                }
                                );
                            break;
                        }
                    }
                }
                curRowIndex += 1;
            }

            //最后额外信息
            for (int i = 0; i < summaryLastInfo.Count; i++)
            {
                // Each trailing line occupies its own full-width, left-aligned row below the data.
                dataInfo.TableInfo.Add(
                    new ParaTable()
                    {
                        Display = summaryLastInfo[i],
                        CurRow = curRowIndex,
                        CurCol = 0,
                        RowSpan = 1,
                        ColSpan = dataInfo.ColCount,
                        TextAlignment = TextAlignmentType.Left
                    }
                    );
                curRowIndex += 1;
            }
        }


        void SetDetailTableInfo(TableInfoModel dataInfo, List<sTableItem> detailHeader, List<DetailDataModel> DetailList, CProjectInfo m_proInfo)
        {
            dataInfo.TableInfo = new List<ParaTable>();
            // Leaves one empty row after the summary table. If the summary ended with curRowIndex
            // 15, row 15 stays blank and the "数据详表" title goes on row 16.
            curRowIndex += 1;
            //第一行数据详表信息
            dataInfo.TableInfo.Add(
                new ParaTable()
                {
                    Display = "数据详表",
                    CurRow = curRowIndex,
                    CurCol = 0,
                    ColSpan = dataInfo.ColCount,
                    TextAlignment = TextAlignmentType.Center
                }
                );
            curRowIndex += 1;

            //表头信息
            for (int i = 0; i < detailHeader.Count; i++)
            {
                dataInfo.TableInfo.Add(
                    new ParaTable()
                    {
                        Display = detailHeader[i].Name + detailHeader[i].Unit,
                        CurRow = curRowIndex + detailHeader[i].RowIndex,
                        CurCol = detailHeader[i].ColIndex,
                        RowSpan = detailHeader[i].RowSpan,
                        ColSpan = detailHeader[i].ColSpan,
                        TextAlignment = TextAlignmentType.Center
                    }
                    );
            }

            // Counts groups of records sharing the same KongZai value and indexes
            // ReferenceInfoList with that count.
            int numCount = 0;
            curRowIndex += SetHeaderRowCount(detailHeader);

            //DetailList
            for (int i = 0; i < DetailList.Count; i++)
            {
                for (int j = 0; j < dataInfo.ColCount; j++)
                {
                    int curCol = j;
                    for (int k = 0; k < detailHeader.Count; k++)
                    {
                        if (detailHeader[k].ColIndex == j && detailHeader[k].ColSpan == 1)
                        {
                            string strProperty = detailHeader[k].Property;
                            string strValue = ShareElement.GetPropertyValue(DetailList[i], strProperty);          
                            // Column 0 gets a cell only on the first record of each KongZai group.
                            // Its RowSpan covers the following rows of the group, which get no
                            // column-0 cell of their own.
                            if (j == 0)
                            {
                                // The i == 0 test short-circuits so DetailList[i - 1] is never
                                // read on the first record. Any nonzero KongZai difference starts
                                // a new group.
                                if (i == 0 || Math.Abs(DetailList[i].KongZai-DetailList[i-1].KongZai)>0)
                                {                           
                                    //按锤序号,第一行使用
                                    int k_rowCount = numCount < m_proInfo.m_data.ReferenceInfoList.Count ? m_proInfo.m_data.ReferenceInfoList[numCount].levelKongzaiCount : 1;
                                    numCount++;
                                    dataInfo.TableInfo.Add(
                                        new ParaTable()
                                        {
                                            Display = StringFormatConverter(strValue,detailHeader[k].StringFormat),
                                            CurRow = curRowIndex,
                                            CurCol = curCol,
                                            RowSpan = k_rowCount,
                                            TextAlignment = TextAlignmentType.Center
                                        }
                                        );
                                    break;
                                }                              
                            }
                            else
                            {
                                dataInfo.TableInfo.Add(
                                   new ParaTable()
                                   {
                                       Display = StringFormatConverter(strValue, detailHeader[k].StringFormat),
                                       CurRow = curRowIndex,
                                       CurCol = curCol,
                                       TextAlignment = TextAlignmentType.Center
                                   }
                                   );
                                break;
                            }
                        }
                    }
                }
                curRowIndex += 1;
            }
        }

        string DrawWaveImagePath(CProjectInfo m_proInfo, int curveIndex ,string graphName)
        {
            string strImagePath = "";
            DrawWaveBase bitmapGridLine = new DrawWaveBase();

            #region 设置画布大小
            // The image is square, with a side of half the main page width converted from
            // millimeters to points.
            double width = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth)/2;
            double height = width;
            #endregion

            #region 设置生成图片格式
            // The CurveStyleModel setting picks a BMP or EMF file, and that choice is also used as
            // the file extension.
            string format = App.PrintPageInfo.CurveStyleModel.IsBmp ? "BMP" : "EMF";
            #endregion

            #region 编辑图片文件路径
            Directory.CreateDirectory(strCurvePath);
            // Removing "/" keeps a graph name from adding path segments under the image folder.
            graphName = graphName.Replace("/", "");
            strImagePath = strCurvePath + string.Format(@"\{0}.{1}", graphName, format);
            #endregion

            // The DrawWaveBase calls receive the curve index, project and graph name, then the
            // size and target path; the returned path is what SetCell inserts.
            bitmapGridLine.DrawCurveValue(curveIndex, m_proInfo, graphName);
            bitmapGridLine.DrawWaveGraph(width, height, strImagePath);

            return strImagePath;
        }

        /// <summary>
        /// Only "F0", "F2", "F3" and "HH:mm:ss" change the text; any other format returns the value
        /// unchanged. "3.14159" with "F2" gives "3.14", while non-numeric text with an F format
        /// makes Convert.ToSingle throw.
        /// </summary>
        string StringFormatConverter(string value,string stringFormat) {
            string strValue = value;

            switch (stringFormat)
            {
                case "F0":
                    strValue = string.Format("{0:F0}", Convert.ToSingle(value));
                    break;
                case "F2":
                    strValue = string.Format("{0:F2}", Convert.ToSingle(value));
                    break;
                case "F3":
                    strValue = string.Format("{0:F3}", Convert.ToSingle(value));
                    break;
                case "HH:mm:ss":
                    strValue = Convert.ToDateTime(value).ToString("HH:mm:ss");
                    break;
                default: break;
            }
            return strValue;
        }

        #endregion
    }
}
