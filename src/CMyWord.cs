/*
 * Builds test reports as Word documents with Aspose.Words from a CProjectInfo: a summary table, a
 * detail table, an original-data table and curve pages, plus an equivalent load–displacement table
 * for some self-balance tests. Each public entry point first calls Initilized to create a fresh
 * document and builder. It then calls RefreshInfo, or RefreshAndGenerate for a single chart, to
 * turn project data into TableInfoModel cell lists, and GenerateProjectSummary or
 * GenerateMainTable writes those lists as Word tables, usually followed by a page break. Shared
 * fields carry state between these steps: the per-pass tables, the bLast page-break flag,
 * ComPicPath and M_WaveQsCom. Curve images are drawn into a temporary folder that is deleted after
 * saving. Headers and footers are added after the content, and the result is saved as XPS to a
 * stream or as a Word file that is opened when Office is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Aspose.Words;
using System.Diagnostics;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using Aspose.Words.Layout;

namespace TELVILIA
{
    /// <summary>
    /// 我的Word操作
    /// </summary>
    public class CMyWord
    {
        /// <summary>
        /// Folder that DrawWaveImagePath creates and fills with curve images; the XPS and Word
        /// exports delete it recursively after saving, so the image files live only for one export.
        /// </summary>
        private string strCurvePath = App.TempDirectory + "\\Image";
        /// <summary>
        /// The document and builder are created together by Initilized and set to null after each
        /// save; every table, image and footer helper writes through them, so each export must call
        /// Initilized before using any of them.
        /// </summary>
        private Aspose.Words.Document doc = null;
        private Aspose.Words.DocumentBuilder builder = null;
        /// <summary>
        /// When false (set by DoPrintChart), tables are fixed at 500 points wide, pages use A4 with
        /// 15-point margins, and curve images get a 250-point default width instead of the sizes
        /// from the print settings.
        /// </summary>
        bool isNormal = true;                                                                  //区分截曲线用到的doc与正常导出用到的doc生成方式，正常使用的doc页边距都不为0
        /// <summary>
        /// Filled by CreateTableStyle with the document's "Table Normal" style, or with a newly
        /// added "myTableStyle" when that style is not found.
        /// </summary>
        private Style _tableStyle;
        /// <summary>
        /// Controls the page break after the last curve table of a RefreshInfo pass: true lets that
        /// table end the pass without a break, false forces one so the next project in a combined
        /// document starts on a new page.
        /// </summary>
        private bool bLast;


        /// <summary>
        /// Per-pass parts rebuilt by RefreshInfo and cleared by ClearInfo; the summary table also
        /// supplies the header for the other parts when the header settings ask to keep headers the
        /// same.
        /// </summary>
        private TotalTableFormat totalSummaryTable { get; set; }
        private TotalTableFormat totalDetailTable { get; set; }
        /// <summary>
        /// Collects one TotalTableFormat per curve page through DrawPerCurveTable; RefreshInfo's
        /// curve part creates it, and it must exist before any curve page is added.
        /// </summary>
        private List<TotalTableFormat> totalCurveTableList { get; set; }
        private TotalTableFormat totalOriginalTable { get; set; }

        /// <summary> 等效数据表</summary>
        private TotalTableFormat totalComTable { get; set; }
        /// <summary>
        /// Width in points given to the column whose header is the Obversion property or contains
        /// "观测时间"; the other columns share what remains of the table width.
        /// </summary>
        private float ObversionWidth = 52;                                      //Obversion曲线值的长度（主要出现在循环逐级曲线Obversion与Settlement)
        /// <summary>
        /// 综合报告中新增等效数据表
        /// </summary>
        private string ComPicPath { get; set; }

        /// <summary>
        /// 20240811 保存等效Q-S曲线的数据坐标
        /// </summary>
        public WaveData_Struct M_WaveQsCom { get; set; }

        /// <summary>
        /// 记录输出每个工况的分页位置
        /// </summary>
        private List<int> pageIndexList { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="m_proInfo"></param>
        private void Initilized(CProjectInfo m_proInfo)
        {
            // Any previous document is dropped here, so anything that was not saved is lost; the
            // page setup, table style and cursor move below all act on the new doc and builder.
            doc = new Aspose.Words.Document();

            builder = new Aspose.Words.DocumentBuilder(doc);
            //设置页面属性 其中纸张设置为A4
            SetPageSetup(builder, m_proInfo);

            // Runs after both doc and builder are assigned, because CreateTableStyle returns
            // without doing anything when either is null.
            CreateTableStyle();

            builder.MoveToDocumentStart();
        }

        /// <summary>
        /// 设置页面属性 页眉 页脚  纸张为A4
        /// </summary>
        private void SetPageSetup(Aspose.Words.DocumentBuilder builder, CProjectInfo m_proInfo)
        {
            // Normal documents take paper size and margins from the print settings, which are
            // stored in millimetres and converted by MillimetersToPoints, because Aspose page
            // setup values are in points.
            if (isNormal)
            {
                builder.PageSetup.PaperSize = PaperSize.Custom;
                builder.PageSetup.PageWidth = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperModel.PaperWidth);
                builder.PageSetup.PageHeight = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperModel.PaperHeight);
                builder.PageSetup.TopMargin = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperMarginsModel.TopMargin);
                builder.PageSetup.LeftMargin = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperMarginsModel.LeftMargin);
                builder.PageSetup.BottomMargin = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperMarginsModel.BottomMargin);
                builder.PageSetup.RightMargin = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperMarginsModel.RightMargin);
                // PaperDirection 0 gives portrait; any other value gives landscape.
                builder.PageSetup.Orientation = App.PrintPageInfo.PaperModel.PaperDirection == 0 ? Orientation.Portrait : Orientation.Landscape;
            }
            else
            {
                //默认采用A4画布、纵向输出、上下边距等数据，且都为正值
                builder.PageSetup.PaperSize = PaperSize.A4;
                // Chart-only documents use fixed A4 portrait pages with 15-point margins on every
                // side.
                builder.PageSetup.TopMargin = 15;
                builder.PageSetup.LeftMargin = 15;
                builder.PageSetup.BottomMargin = 15;
                builder.PageSetup.RightMargin = 15;
                builder.PageSetup.Orientation = Orientation.Portrait;
            }

        }

        /// <summary>
        /// 设置段落格式
        /// </summary>
        /// <param name="paragraph"></param>
        /// <param name="alignment"></param>
        private void SetParaFormat(Aspose.Words.Paragraph paragraph, ParagraphAlignment alignment = ParagraphAlignment.Center)
        {
            // Formatting shared by titles, table text and images: centred unless the caller passes
            // another alignment, plain-text style, and at least 12 points of line spacing so that
            // larger fonts still get taller lines.
            paragraph.ParagraphFormat.Alignment = alignment;
            paragraph.ParagraphFormat.StyleIdentifier = StyleIdentifier.PlainText;
            paragraph.ParagraphFormat.StyleName = "Plain Text";
            paragraph.ParagraphFormat.OutlineLevel = OutlineLevel.BodyText;
            paragraph.ParagraphFormat.LineSpacingRule = Aspose.Words.LineSpacingRule.AtLeast;
            paragraph.ParagraphFormat.LineSpacing = 12;
            paragraph.ParagraphFormat.AddSpaceBetweenFarEastAndAlpha = true;
            paragraph.ParagraphFormat.AddSpaceBetweenFarEastAndDigit = true;
            paragraph.ParagraphFormat.WordWrap = true;
        }
        /// <summary>
        /// Unlike SetParaFormat, this leaves the alignment and style name untouched and turns word
        /// wrap off.
        /// </summary>
        private void SetEmptyParaFormat(Aspose.Words.Paragraph paragraph)
        {
            paragraph.ParagraphFormat.StyleIdentifier = StyleIdentifier.PlainText;
            paragraph.ParagraphFormat.LineSpacingRule = Aspose.Words.LineSpacingRule.Exactly;//By setting the LineSpacingRule property to  LineSpacingRule.Exactly, 
            paragraph.ParagraphFormat.LineSpacing = 0;//and the LineSpacing property to  0,
            //the line spacing will be so small that it won't display any text in the line. 
            paragraph.ParagraphFormat.WordWrap = false;
        }

        /// <summary>
        /// 段落文字
        /// </summary>
        /// <param name="para"></param>
        private void AddRunToParagraph(Aspose.Words.Paragraph paragraph, string str, string fontName, double fontsize, bool isBold, bool isItalic)
        {
            // Each call appends a new run, so calling it twice on one paragraph joins the two
            // texts; InsertCellText relies on this to add text to a cell's existing first
            // paragraph.
            Aspose.Words.Run run = new Aspose.Words.Run(doc);
            run.Font.Name = fontName;
            run.Font.Size = fontsize;
            run.Font.Bold = isBold;
            run.Font.Italic = isItalic;
            run.Text = str;
            paragraph.Runs.Add(run);
        }

        /// <summary>
        /// 页眉 页脚
        /// </summary>
        protected void HeadersFooters(CProjectInfo m_proInfo)
        {
            // Nothing is written and the page layout is not updated when no header, footer, test
            // line or page number is switched on.
            if (!(App.PrintPageInfo.PaperHeaderFooterModel.IsCheckHead || App.PrintPageInfo.PaperHeaderFooterModel.IsCheckFoot
                || App.PrintPageInfo.TablePartModel.IsPrintTest || App.PrintPageInfo.PaperNumModel.PagenumPrintIndex != 0))
            {
                return;
            }
            // Headers and footers go into the first section only, and the content must already be
            // written. The builder is then moved back to the end, and layout and fields are
            // updated so that the page-number fields added by InsertFoot are computed before
            // saving.
            builder.MoveToSection(0);

            InsertHeaders(m_proInfo);
            InsertFoot(m_proInfo);

            builder.MoveToDocumentEnd();
            doc.UpdatePageLayout();
            doc.UpdateFields();
        }

        /// <summary>
        /// 页眉 
        /// </summary>
        private void InsertHeaders(CProjectInfo m_proInfo)
        {
            // The header distance comes from the print settings in millimetres, and the header
            // text size is taken from ShareElement.GetFontSize, given the text, the printable
            // width in points and the font name.
            if (App.PrintPageInfo.PaperHeaderFooterModel.IsCheckHead)///打印页眉
            {
                builder.PageSetup.HeaderDistance = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterDistance);
                builder.MoveToHeaderFooter(HeaderFooterType.HeaderPrimary);
                // PopFont followed by PushFont restores any font saved earlier on the builder's
                // stack and saves it again, so the size and name set below start from that saved
                // state.
                builder.PopFont();
                builder.PushFont();
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                //计算合理字体大小
                double mainWidth = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth);
                int tempFontSize = ShareElement.GetFontSize(App.PrintPageInfo.PaperHeaderFooterModel.HeadContent, mainWidth, App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterFont);
                builder.Font.Size = tempFontSize;
                builder.Font.Name = App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterFont;
                builder.Write(App.PrintPageInfo.PaperHeaderFooterModel.HeadContent);
            }
        }
        /// <summary>
        /// 页脚 
        /// </summary>
        private void InsertFoot(CProjectInfo m_proInfo)
        {
            // The footer is written when any of three options is on: the test line, the footer
            // text or page numbers; when several are on, they appear in that order.
            if (!(App.PrintPageInfo.TablePartModel.IsPrintTest || App.PrintPageInfo.PaperHeaderFooterModel.IsCheckFoot || App.PrintPageInfo.PaperNumModel.PagenumPrintIndex != 0))//打印试验 打印页脚 
            {
                return;
            }
            // The footer distance uses the same millimetre setting as the header distance.
            builder.PageSetup.FooterDistance = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterDistance);
            // PagenumBegin becomes the first page number of the section when page numbering is on.
            int start = App.PrintPageInfo.PaperNumModel.PagenumBegin;
            builder.MoveToHeaderFooter(HeaderFooterType.FooterPrimary);
            builder.PopFont();
            builder.PushFont();
            //计算合理字体大小
            double mainWidth = App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth);
            int tempFontSize = ShareElement.GetFontSize(App.PrintPageInfo.PaperHeaderFooterModel.FootContent, mainWidth, App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterFont);
            builder.Font.Size = tempFontSize;
            builder.Font.Name = App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterFont;
            if (App.PrintPageInfo.TablePartModel.IsPrintTest)///打印试验
            {
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;//设置居左
                builder.Write("试验");
                // MeasureBlankString supplies the padding written after "试验", and Writeln ends the
                // line so that footer text or page numbers start on the next line.
                builder.Writeln(ShareElement.MeasureBlankString("校核", "试验", mainWidth, tempFontSize,
                    App.PrintPageInfo.PaperHeaderFooterModel.HeaderFooterFont, 1));//设置试验和校核对齐
            }
            if (App.PrintPageInfo.PaperHeaderFooterModel.IsCheckFoot)
            {
                builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;//设置居中
                builder.Writeln(App.PrintPageInfo.PaperHeaderFooterModel.FootContent);
            }
            if (App.PrintPageInfo.PaperNumModel.PagenumPrintIndex != 0)
            {
                // Numbering restarts in this section at PagenumBegin, so with PagenumBegin 3 the
                // first page shows 3. PagenumPositionIndex 0 aligns the number left, 1 centres it
                // and any other value aligns it right.
                builder.CurrentSection.PageSetup.RestartPageNumbering = true;
                builder.CurrentSection.PageSetup.PageStartingNumber = start;
                start++;
                //页码显示位置控制
                if (App.PrintPageInfo.PaperNumModel.PagenumPositionIndex == 0)
                    builder.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                else if (App.PrintPageInfo.PaperNumModel.PagenumPositionIndex == 1)
                    builder.ParagraphFormat.Alignment = ParagraphAlignment.Center;
                else
                    builder.ParagraphFormat.Alignment = ParagraphAlignment.Right;
                //页码显示类型控制
                string prefix = "";
                string suffix = "";
                // PagenumTypeIndex chooses the text around the PAGE field: 0 gives "3", 1 gives
                // ".3.", 2 gives "-3-", 3 gives "第3页" and 4 gives "第3页" followed by the total as
                // "共10页". Values outside 0–4 fall back to the bare number.
                if (App.PrintPageInfo.PaperNumModel.PagenumTypeIndex == 1)
                {
                    prefix = suffix = ".";
                }
                else if (App.PrintPageInfo.PaperNumModel.PagenumTypeIndex == 2)
                {
                    prefix = suffix = "-";
                }
                else if (App.PrintPageInfo.PaperNumModel.PagenumTypeIndex == 3 || App.PrintPageInfo.PaperNumModel.PagenumTypeIndex == 4)
                {
                    prefix = "第";
                    suffix = "页";
                }

                builder.Write(prefix);
                // The PAGE and NUMPAGES fields are computed by Word or Aspose at layout time,
                // which is why HeadersFooters updates fields after writing the footer.
                builder.InsertField(@"Page");
                builder.Write(suffix);
                //当前页/总页数
                if (App.PrintPageInfo.PaperNumModel.PagenumTypeIndex == 4)
                {
                    builder.Write("共");
                    builder.InsertField(@"NumPages");
                    builder.Write("页");
                }
            }
        }

        /// <summary>
        /// 表格类型
        /// </summary>
        private void CreateTableStyle()
        {
            if (doc == null || builder == null)
            {
                return;
            }

            //Clear table style
            _tableStyle = null;

            // Looks up the table style by exact name; if the document has none, a style named
            // "myTableStyle" with left-aligned 12-point 宋体 text is added instead.
            string styleName = "Table Normal";
            StyleCollection documentStyles = doc.Styles;
            if (documentStyles != null)
            {
                if (documentStyles.Count > 0)
                {
                    //Find the table style to use it
                    foreach (Style st in documentStyles)
                    {
                        // string.Compare without options is case-sensitive, so only the exact
                        // spelling "Table Normal" matches.
                        if (string.Compare(st.Name, styleName) == 0)
                        {
                            _tableStyle = st;
                            break;
                        }
                    }
                }
            }

            //如果输出文档中不包含Word内置的表格样式，则自行创建新的表格样式
            if (_tableStyle == null)
            {
                styleName = "myTableStyle";
                _tableStyle = documentStyles.Add(StyleType.Table, styleName);

                _tableStyle.ParagraphFormat.Alignment = ParagraphAlignment.Left;
                _tableStyle.ParagraphFormat.LineSpacingRule = LineSpacingRule.Multiple;

                _tableStyle.Font.Size = 12;
                _tableStyle.Font.Name = "宋体";
            }
        }

        /// <summary>
        /// 设置cell属性
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="cellW"></param>
        private void SetCellFormat(Aspose.Words.Tables.Cell cell, double cellW)
        {
            // Every table cell gets a single black 0.6-point border, the given width in points, 2
            // points of left and right padding with none at top and bottom, wrapped text and
            // vertical centring.
            cell.CellFormat.Borders.LineStyle = LineStyle.Single;
            cell.CellFormat.Borders.Color = System.Drawing.Color.Black;
            cell.CellFormat.Borders.LineWidth = 0.6;
            //设置宽度
            cell.CellFormat.Width = cellW;
            //设置方向 -0向左，0水平 1向右轨迹，4向右，3顺时针
            cell.CellFormat.Orientation = TextOrientation.Horizontal; ;
            //设置左右上下边距
            cell.CellFormat.SetPaddings(2, 0, 2, 0);
            cell.CellFormat.FitText = false;//当页面扩大时，文字是否扩大
            cell.CellFormat.WrapText = true;//文字是否换行
            cell.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
        }
        /// <summary>
        /// 设置单元行格式
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rowH"></param>
        private void SetRowFormat(Aspose.Words.Tables.Row row, double rowH)
        {
            // Rows are at least rowH points high and grow with their content;
            // AllowBreakAcrossPages false keeps each row whole on one page.
            row.RowFormat.HeightRule = Aspose.Words.HeightRule.AtLeast;
            row.RowFormat.Height = rowH;
            row.RowFormat.AllowBreakAcrossPages = false;
        }
        /// <summary>
        /// 表格
        /// </summary>
        /// <param name="table"></param>
        private void SetTableFormat(Aspose.Words.Tables.Table table, CProjectInfo m_proInfo, bool hasBorder = true)
        {
            //设置左右上下边距
            table.LeftPadding = 0;
            // Table-level padding is zero so that the per-cell paddings from SetCellFormat decide
            // spacing; the table is centred, and auto-fit is off so the cell widths set earlier
            // are kept.
            table.TopPadding = 0;
            table.RightPadding = 0;
            table.BottomPadding = 0;

            table.Alignment = TableAlignment.Center;
            //Attempt to automatically fit the table contents to the shape of the text
            //that embraces it.
            table.AllowAutoFit = false;

            //设置表格宽度
            double tableWidth = isNormal ? App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth) : 500;

            // The preferred width is the printable width in normal mode or 500 points in chart
            // mode, which matches the totals GenerateMainTable and GenerateProjectSummary divide
            // among columns.
            table.PreferredWidth = PreferredWidth.FromPoints(tableWidth);
            //we use row format for row stripes
            table.StyleOptions = TableStyleOptions.RowBands;
            // Both calls in this file keep the default, so tables stay bordered; passing false
            // removes every border of the table.
            if (!(hasBorder))
            {
                table.ClearBorders();
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="wordPath"></param>
        private void OpenCurWord(string wordPath)
        {
            // The saved file is opened only when LocalMachineOfficeInfo reports Office; otherwise
            // it stays on disk unopened. Process.Start receives the document path itself as
            // FileName, not an executable.
            if (LocalMachineOfficeInfo.IsInstallOffice())
            {
                // 设置程序启动信息
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // 设置启动的程序路径(需要绝对路径)
                startInfo.FileName = wordPath;
                //启动最大窗口
                startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                // 启动进程
                Process.Start(startInfo);
            }
        }

        /// <summary>
        /// 设置头部信息
        /// </summary>
        /// <returns></returns>
        private Aspose.Words.Tables.Table InsertTable(int rowCount, int colCount, double rowHeight, double colWidth, int indexObversion = -1)
        {
            //创建新表格 最大不超过64列  行数自动增减
            Aspose.Words.Tables.Table table = builder.StartTable();
            // Builds a rowCount × colCount grid of new rows and cells inside the table opened by
            // StartTable. For example, InsertTable(3, 4, 20, 100, 1) yields three rows of four
            // cells, with column 1 at 52 points, the others at 100 and each row at least 20 points
            // high; the default -1 matches no column.
            for (int row = 0; row < rowCount; row++)
            {
                Aspose.Words.Tables.Row rowTemp = new Aspose.Words.Tables.Row(doc);
                for (int col = 0; col < colCount; col++)
                {
                    // Cells created this way start without a paragraph; InsertCellText and
                    // InsertCellImage add one when they fill them.
                    Aspose.Words.Tables.Cell cellTemp = new Aspose.Words.Tables.Cell(doc);
                    //判断当前列是否为Obversion，若果是则修改其宽度
                    if (indexObversion == col)
                    {
                        SetCellFormat(cellTemp, ObversionWidth);
                    }
                    else
                    {
                        SetCellFormat(cellTemp, colWidth);
                    }
                    rowTemp.Cells.Add(cellTemp);
                }

                SetRowFormat(rowTemp, rowHeight);
                table.Rows.Add(rowTemp);
            }
            builder.EndTable();
            return table;
        }

        /// <summary>
        /// 插入Cell单元格内图片
        /// </summary>
        /// <param name="table"></param>
        /// <param name="para"></param>
        /// <param name="paragraphAlignment"></param>
        private void InsertCellImage(Aspose.Words.Tables.Table table, ParaTable para, ParagraphAlignment paragraphAlignment)
        {
            //获取相应cell
            Cell cellT = GetCell(table, para.CurRow, para.CurCol);
            // Image cells get 1 point of padding on every side, and the picture is sized to the
            // cell's width and its row's height, so CalculateCurveSize's result sets both the grid
            // and the image size.
            cellT.CellFormat.SetPaddings(1, 1, 1, 1);
            //New段落
            Paragraph paragraph = new Paragraph(doc);
            //设置段落格式
            SetParaFormat(paragraph, paragraphAlignment);
            //图片宽度取单元格宽度
            double cellWidth = cellT.CellFormat.Width;
            //图片高度取行高
            double cellHeight = table.Rows[para.CurRow].RowFormat.Height;
            // The shape made by builder.InsertImage from the file path held in Display is added to
            // a new paragraph, which is then appended to the cell.
            Aspose.Words.Drawing.Shape img = builder.InsertImage(para.Display);

            img.Width = cellWidth;
            img.Height = cellHeight;
            img.IsLayoutInCell = false;//图片是否在浮动表格中
            img.HorizontalAlignment = HorizontalAlignment.Center;//水平居中
            img.VerticalAlignment = VerticalAlignment.Center;  //垂直居中    
            img.WrapSide = WrapSide.Both;
            // Inline wrapping makes the picture flow with the paragraph inside the cell instead of
            // floating over the page.
            img.WrapType = WrapType.Inline;//文字环绕类型 嵌入型
            paragraph.Runs.Add(img);
            cellT.ChildNodes.Add(paragraph);
        }
        /// <summary>
        /// 插入图片
        /// </summary>
        /// <param name="imagePath"></param>
        /// <returns></returns>
        private Paragraph InsertWordImage(string imagePath)
        {
            // Used only by RefreshAndGenerate for chart output; the picture is fixed at 500 × 500
            // points whatever the image file's own size.
            Paragraph paragraph = new Paragraph(doc);
            SetParaFormat(paragraph, Aspose.Words.ParagraphAlignment.Center);
            Aspose.Words.Drawing.Shape img = builder.InsertImage(imagePath);
            img.Width = 500;
            img.Height = 500;
            img.HorizontalAlignment = HorizontalAlignment.Left;//水平居左
            img.VerticalAlignment = VerticalAlignment.Center;  //垂直居中    
            paragraph.Runs.Add(img);
            return paragraph;
        }

        /// <summary>
        /// 插入Cell单元格内文本
        /// </summary>
        /// <param name="row"></param>
        private void InsertCellText(Aspose.Words.Tables.Table table, ParaTable para, float fontsize)
        {
            // Missing cells are ignored. Merges are marked before the text is written, and the
            // text goes into the cell's first paragraph when it has one, or into a new paragraph
            // otherwise.
            Cell cellT = GetCell(table, para.CurRow, para.CurCol);
            if (cellT == null)
            {
                return;
            }
            MergeHorizontalCell(table, para);
            MergeVerticalCell(table, para);
            Paragraph paragraph = null;
            bool bNew = false;
            // A cell made by builder.InsertCell already holds one empty paragraph, so the run is
            // appended there; cells from InsertTable have none and get a new paragraph, which is
            // added to the cell only after its run is in place.
            if (cellT.Paragraphs.Count > 0)
            {
                paragraph = cellT.Paragraphs[0];
            }
            if (paragraph == null)
            {
                bNew = true;
                paragraph = new Paragraph(doc);
            }
            SetParaFormat(paragraph, para.Alignment);
            AddRunToParagraph(paragraph, para.Display, para.FontName, fontsize, false, false);
            if (bNew)
            {
                cellT.ChildNodes.Add(paragraph);
            }
        }

        /// <summary>
        /// Marks the start cell as CellMerge.First and the next ColSpan − 1 cells in the same row
        /// as CellMerge.Previous; a ColSpan of 0 or 1 means no merge. With CurCol 1 and ColSpan 3,
        /// cell 1 is First and cells 2 and 3 are Previous.
        /// </summary>
        private void MergeHorizontalCell(Aspose.Words.Tables.Table table, ParaTable para)
        {
            if (para.ColSpan <= 1)
            {
                return;
            }
            Cell cell = GetCell(table, para.CurRow, para.CurCol);
            if (cell == null)
            {
                return;
            }
            // Covered cells keep any text already written into them; only their merge flags change
            // here.
            cell.CellFormat.HorizontalMerge = CellMerge.First;
            for (int i = para.CurCol + 1; i < para.CurCol + para.ColSpan; i++)
            {
                Cell cellT = GetCell(table, para.CurRow, i);
                if (cellT != null)
                {
                    cellT.CellFormat.HorizontalMerge = CellMerge.Previous;
                }
            }
        }

        /// <summary>
        /// Works like the horizontal case but down the column: with CurRow 4 and RowSpan 2, row 4
        /// is First and row 5 is Previous, which is how one load value covers all rows of its level
        /// in the detail table.
        /// </summary>
        private void MergeVerticalCell(Aspose.Words.Tables.Table table, ParaTable para)
        {
            if (para.RowSpan <= 1)
            {
                return;
            }
            Cell cell = GetCell(table, para.CurRow, para.CurCol);
            if (cell == null)
            {
                return;
            }
            cell.CellFormat.VerticalMerge = CellMerge.First;
            for (int i = para.CurRow + 1; i < para.CurRow + para.RowSpan; i++)
            {
                Cell cellT = GetCell(table, i, para.CurCol);
                if (cellT != null)
                {
                    cellT.CellFormat.VerticalMerge = CellMerge.Previous;
                }
            }

        }


        /// <summary>
        /// 获取单元格
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        private Aspose.Words.Tables.Cell GetCell(Aspose.Words.Tables.Table table, int row, int col)
        {
            // Looks up the row and then the cell by zero-based index, returning null when the row
            // collection or the row is null.
            if (table.Rows != null)
            {
                Aspose.Words.Tables.Row curRow = table.Rows[row];
                if (curRow != null)
                {
                    return curRow.Cells[col];
                }
            }
            return null;
        }
        /// <summary>
        /// 生成报告
        /// </summary>
        /// <param name="ms"></param>
        /// <param name="m_proInfo"></param>
        public void DoExportXps(ref MemoryStream ms, CProjectInfo m_proInfo)
        {
            // Builds the full report for one project into the stream: a new document, every
            // enabled part (type −1), then headers and footers, then XPS. Afterwards the temporary
            // image folder is deleted and doc and builder are released.
            Initilized(m_proInfo);
            // True, so the final curve table of this single-project report has no trailing page
            // break.
            bLast = true;
            //Word中标题,如果导出区域表头筛选中选择Default 视表头类型确定打印的表头类型为自定义或默认
            string tableHead = (m_proInfo.m_OpenFileType == default(OpenFileType) || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? App.PrintPageInfo.TablePartModel.TableJC6HeadList[m_proInfo.TableHeadSelect].HeadName : App.PrintPageInfo.TablePartModel.TableJC5HeadList[m_proInfo.TableHeadSelect].HeadName;
            RefreshInfo(m_proInfo, tableHead);
            HeadersFooters(m_proInfo);

            //保存为XPS
            Aspose.Words.Saving.XpsSaveOptions saveOption = new Aspose.Words.Saving.XpsSaveOptions();
            // The whole XPS document is written to the stream before the image folder is removed.
            doc.Save(ms, saveOption);
            //删除临时目录
            DirectoryInfo dir = new DirectoryInfo(strCurvePath);

            // The image directory is removed only when a curve image created it.
            if (dir.Exists)
                dir.Delete(true);
            builder = null;
            doc = null;
        }



        /// <summary>
        /// 生成报告
        /// </summary>
        /// <param name="exportiems"></param>
        /// <param name="OutPath"></param>
        public void DoExportWord(List<CProjectInfo> exportiems, string OutPath, CProjectInfo curProInfo)
        {
            //default 输出时选择某一docx的某一种表头类型，打印方式选择为单独表
            bool isPrintOne = App.PrintPageInfo.TablePartModel.PrintOneTable;
            //Word中标题,如果导出区域表头筛选中选择Default 视表头类型确定打印的表头类型为自定义或默认
            string tableHead = (curProInfo.m_OpenFileType == default(OpenFileType) || curProInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? App.PrintPageInfo.TablePartModel.TableJC6HeadList[curProInfo.TableHeadSelect].HeadName : App.PrintPageInfo.TablePartModel.TableJC5HeadList[curProInfo.TableHeadSelect].HeadName;
            // The combined report is named from the current project as OutPath\ProName_title_综合报告_
            // followed by a 14-digit timestamp and ".doc"; separate output builds a new name for
            // each project inside the loop.
            string wordPath = OutPath + "\\" + curProInfo.m_ParaSetInit.ProName + "_" + tableHead + "_综合报告_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc";
            //多条曲线时不能为单张表打印
            if (exportiems.Count <= 1)
            {
                // With zero or one project the separate-file path is taken, so a single project
                // always gets a file named by its PileNo.
                isPrintOne = false;
            }
            // A pageindex of −1 writes all parts of a project in one RefreshInfo pass. For
            // unordered combined output (PrintOrder false) it starts at 0, and the outer loop
            // makes passes 0 to 3 over all projects, writing only summaries, then details, then
            // original tables, then curves, so the document is grouped by part rather than by
            // project.
            int pageindex = -1;
            if (isPrintOne)
            {
                Initilized(curProInfo);
                if (!App.PrintPageInfo.TablePartModel.PrintOrder)
                {
                    pageindex = 0;
                }
            }


            // The loop ends through bLast or an empty list. Separate output and ordered combined
            // output leave after one pass, because the last project sets bLast true. Unordered
            // combined output runs passes 0, 1 and 2 with bLast false and stops after pass 3, when
            // pageindex has reached 4.
            while (pageindex < 4)
            {
                for (int sel = 0; sel < exportiems.Count; sel++)
                {
                    try
                    {
                        // Separate output gives each project its own document, title and file,
                        // named OutPath\PileNo_title_timestamp.doc and saved with SaveFormat.Docx;
                        // the file is opened and the image folder removed after each one.
                        if (!isPrintOne)
                        {
                            Initilized(exportiems[sel]);

                            tableHead = (exportiems[sel].m_OpenFileType == default(OpenFileType) || exportiems[sel].m_OpenFileType == OpenFileType.NewJC6BasicOld) ? App.PrintPageInfo.TablePartModel.TableJC6HeadList[exportiems[sel].TableHeadSelect].HeadName : App.PrintPageInfo.TablePartModel.TableJC5HeadList[exportiems[sel].TableHeadSelect].HeadName;
                            wordPath = OutPath + "\\" + exportiems[sel].m_ParaSetInit.PileNo + "_" + tableHead + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc";
                            bLast = true;
                            RefreshInfo(exportiems[sel], tableHead, pageindex);
                            HeadersFooters(exportiems[sel]);
                            doc.Save(wordPath, SaveFormat.Docx);
                            if (File.Exists(wordPath))
                            {
                                OpenCurWord(wordPath);
                                DirectoryInfo dir = new DirectoryInfo(strCurvePath);
                                //打开一次就删一次
                                if (dir.Exists)
                                    dir.Delete(true);
                            }
                        }
                        else
                        {
                            //最后一个或报表打印顺序为按序时才允许结束
                            if (sel < exportiems.Count - 1)
                            {
                                // In combined output every project but the last leaves bLast
                                // false, so its final curve table still ends with a page break.
                                // For the last project, ordered output sets bLast true, while
                                // unordered output sets it only in pass 3 and otherwise keeps the
                                // false left by the previous project.
                                bLast = false;
                            }
                            else if (App.PrintPageInfo.TablePartModel.PrintOrder)
                            {
                                bLast = true;
                            }
                            else if (pageindex == 3)
                            {
                                bLast = true;
                            }

                            RefreshInfo(exportiems[sel], tableHead, pageindex);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure for one project shows a message with the exception text, and
                        // the loop moves on to the next project; in separate mode the document is
                        // still released below.
                        EvMessageBox evMessageBox = new EvMessageBox("导出报吿失败，请关闭目标文件或修改报吿文件名称!" + ex.Message,
                            0);
                        evMessageBox.ShowDialog();
                    }

                    // Separate mode drops doc and builder after each project so that the next
                    // Initilized starts clean; combined mode keeps the one document created before
                    // the loop.
                    if (!isPrintOne)
                    {
                        builder = null;
                        doc = null;
                    }
                }
                // pageindex only advances in unordered combined mode; at −1 it stays fixed, and
                // the bLast check ends the loop instead.
                if (pageindex >= 0)
                {
                    pageindex++;
                }
                if (bLast || exportiems.Count <= 0)
                {
                    break;
                }
            }
            // In combined output, headers and footers are added once all projects are written, so
            // the page-number fields cover the whole document; the single file is then saved,
            // opened, and the image folder removed.
            if (isPrintOne)
            {
                HeadersFooters(curProInfo);//此步骤主要为了获取页脚第几页和共几页几个域
                doc.Save(wordPath, SaveFormat.Docx);
                if (File.Exists(wordPath))
                {
                    OpenCurWord(wordPath);
                    DirectoryInfo dir = new DirectoryInfo(strCurvePath);
                    //打开一次就删一次
                    if (dir.Exists)
                        dir.Delete(true);
                }
            }


        }

        /// <summary>
        /// 生成单项图表并输出为XPS
        /// </summary>
        public void DoPrintChart(ref MemoryStream ms, CProjectInfo m_proInfo, int type)
        {
            // Chart mode switches to A4 pages, 500-point tables and the 250-point default image
            // width.
            isNormal = false;
            Initilized(m_proInfo);
            // type 0–2 selects one curve, 3 the summary table and anything else the detail table;
            // the returned section is a clone of the first section holding the new content.
            Section section = RefreshAndGenerate(m_proInfo, type);

            // The clone keeps the first section's page setup; adding it and then removing section
            // 0 leaves only the generated content in the saved XPS.
            doc.Sections.Add(section);
            //删除预置无用section
            doc.Sections.RemoveAt(0);

            Aspose.Words.Saving.XpsSaveOptions saveOption = new Aspose.Words.Saving.XpsSaveOptions();
            doc.Save(ms, saveOption);

            builder = null;
            doc = null;
        }

        /// <summary>
        /// 清理数据
        /// </summary>
        private void ClearInfo()
        {
            // Resets only the four per-pass tables; ComPicPath is reset separately in
            // RefreshInfo's curve part, and totalComTable and M_WaveQsCom are left as they are.
            totalSummaryTable = null;
            totalDetailTable = null;
            totalCurveTableList = null;
            totalOriginalTable = null;
        }


        /// <summary>
        /// 导出最原始数据表
        /// </summary>
        public void DoExportWord(CProjectInfo m_proInfo)
        {
            // Writes the per-minute readings of one project as a single table, saved with
            // SaveFormat.Docx to OutPath\PileNo每分钟数据_timestamp.doc and opened if Office is
            // installed.
            Initilized(m_proInfo);
            Aspose.Words.Tables.Table dataTable = builder.StartTable();
            // The area from GetArea divides the control load; with an area of 0, float division
            // yields infinity or NaN instead of throwing.
            float pile = m_proInfo.m_ParaSetInit.GetArea();

            // ExpUnit 0 labels loads in kN, and any other value labels them in kPa.
            string strExpUnit = m_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : ("(kPa)");
            // WeiShu sets the decimals for sensor readings and Dot the decimals for loads, both as
            // "F" format strings; with Dot 2, a load of 12.5 prints as "12.50".
            string strP = string.Format("F{0}", m_proInfo.m_ParaSetData.WeiShu);//参数 控制小数点
            string strD = string.Format("F{0}", m_proInfo.Dot);//参数 控制小数点

            float rowHeight = App.PrintPageInfo.PaperMarginsModel.RowHeight;

            // The first table row holds the headings, and each later row r reads record r − 1.
            // With PreMinDataStart 5 and PreMinDataEnd 7, the table has a heading row followed by
            // records 5, 6 and 7.
            for (int row = m_proInfo.PreMinDataStart; row <= m_proInfo.PreMinDataEnd + 1; row++)
            {
                int col = 0;
                // Columns 0–2 hold control load, time and load; columns 3–18 hold up to 16
                // sensors, each shown only when its SensorCustom entry is nonzero.
                for (int icol = 0; icol < 19; icol++)
                {
                    // A hidden sensor decrements col, and the col++ below restores it, so visible
                    // columns stay contiguous: with sensor 2 hidden, sensor 3 lands in table
                    // column 4.
                    if (icol >= 3 && (int)(m_proInfo.m_ParaSetSensor.SensorCustom[icol - 3]) == 0)
                    {
                        col--;
                    }
                    else
                    {
                        // builder.InsertCell creates the cell in the builder's current row, and
                        // the CurRow and CurCol set below let InsertCellText find that same cell
                        // through GetCell.
                        builder.InsertCell();
                        ParaTable paraTable = new ParaTable();
                        paraTable.CurCol = col;
                        paraTable.CurRow = row - m_proInfo.PreMinDataStart;

                        if (icol == 0)
                        {
                            // The heading row shows the label; data rows show the stored control
                            // load divided by the area.
                            float kongzaiTemp = 0;
                            if (row > m_proInfo.PreMinDataStart)
                            {
                                kongzaiTemp = m_proInfo.m_FileData.M_FileDataStructTemp[row - 1].Kongzai / pile;
                            }
                            paraTable.Display = (row == m_proInfo.PreMinDataStart) ? ("控载" + strExpUnit) : kongzaiTemp.ToString(strD);
                        }
                        else if (icol == 1)
                        {
                            paraTable.Display = (row == m_proInfo.PreMinDataStart) ? "观测时间" : m_proInfo.m_FileData.M_FileDataStructTemp[row - 1].StrTime;
                        }
                        else if (icol == 2)
                        {
                            paraTable.Display = (row == m_proInfo.PreMinDataStart) ? ("荷载" + strExpUnit) : m_proInfo.m_FileData.M_FileDataStructTemp[row - 1].Hezai.ToString(strD);
                        }
                        else
                        {
                            paraTable.Display = (row == m_proInfo.PreMinDataStart) ? ("表" + (icol - 2).ToString()) : m_proInfo.m_FileData.M_FileDataStructTemp[row - 1].Pile[icol - 3].ToString(strP);
                        }
                        paraTable.FontName = App.PrintPageInfo.TableHeaderModel.Headfont;//fnt 其实实在没设置headfont的情况下指定的字号，这里修改会导致表格排版异常
                        InsertCellText(dataTable, paraTable, rowHeight);
                    }
                    col++;
                }
                builder.EndRow();
            }

            builder.EndTable();

            string saveName = App.FileProject.OutPath + "\\" + m_proInfo.m_ParaSetInit.PileNo + "每分钟数据" + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".doc";
            doc.Save(saveName, SaveFormat.Docx);
            if (File.Exists(saveName))
            {
                OpenCurWord(saveName);
            }

        }

        /// <summary>
        /// 生成单个项目（综合表、记录表、曲线）
        /// </summary>
        /// <param name="m_proInfo"></param>
        /// <param name="type">0,1,2为曲线，3为综合表，其余为记录表</param>
        private Section RefreshAndGenerate(CProjectInfo m_proInfo, int type)
        {
            //refresh info
            ClearInfo();
            //图表
            Section section = builder.CurrentSection.Clone();
            // The cloned section numbers lines from 0 and places the header at zero distance.
            section.PageSetup.LineStartingNumber = 0; //行号起始于0
            section.PageSetup.HeaderDistance = 0;//页眉距页边距距离是0
            //创建表，试验类型
            if (type >= 0 && type <= 2)
            {
                //创建图片并保存到目录中
                string imagePath = string.Empty;
                // No size is passed here, so DrawWaveImagePath uses its chart-mode default of 250
                // points wide.
                if (type == 0)
                {
                    imagePath = DrawWaveImagePath(m_proInfo, 0, m_proInfo.m_data.GraphItems[0].GraphName);
                }
                else if (type == 1)
                {
                    imagePath = DrawWaveImagePath(m_proInfo, 1, m_proInfo.m_data.GraphItems[1].GraphName);
                }
                else if (type == 2)
                {
                    imagePath = DrawWaveImagePath(m_proInfo, 2, m_proInfo.m_data.GraphItems[2].GraphName);
                }
                Paragraph p = InsertWordImage(imagePath);
                section.Body.ChildNodes.Add(p);

            }
            else if (type == 3)
            {
                //加载摘要表
                TableInfoModel summaryInfo = new TableInfoModel();
                //记录摘要
                summaryInfo.ColCount = m_proInfo.m_data.summaryChanCount;
                // A summary with last-info lines needs one extra row for the conclusion row that
                // SetSummaryTableInfo appends: 2 header rows and 5 records give 8 rows, or 7
                // without last info.
                List<sTableItem> summaryHeader = m_proInfo.m_data.SummaryHeaders;
                List<SummaryDataModel> SummaryList = m_proInfo.m_data.SummaryList;
                List<string> summaryLastInfo = m_proInfo.m_data.SummaryLastInfo;
                //部分试验类型的摘要行最后一行存有结论等文字信息
                summaryInfo.RowCount = summaryLastInfo.Count() > 0 ? SetHeaderRowCount(summaryHeader) + SummaryList.Count + 1
                                       : SetHeaderRowCount(summaryHeader) + SummaryList.Count;

                SetSummaryTableInfo(summaryInfo, summaryHeader, SummaryList, summaryLastInfo, m_proInfo);
                // 10f is passed to GenerateMainTable as the text size for every cell.
                Table table = GenerateMainTable(summaryInfo, 10f, m_proInfo);

                section.Body.ChildNodes.Add(table);
            }
            else
            {
                //记录详细
                TableInfoModel detailInfo = new TableInfoModel();
                detailInfo.ColCount = m_proInfo.m_data.detailChanCount;
                List<sTableItem> detailHeader = m_proInfo.m_data.DetailHeaders;
                List<DetailDataModel> DetailList = m_proInfo.m_data.DetailList;
                // Row count is the header depth plus one row per detail record.
                detailInfo.RowCount = SetHeaderRowCount(detailHeader) + DetailList.Count;
                SetDetailTableInfo(detailInfo, detailHeader, DetailList, m_proInfo);
                Table table = GenerateMainTable(detailInfo, 10f, m_proInfo);

                section.Body.ChildNodes.Add(table);
            }
            return section;
        }
        /// <summary>
        /// 刷新报告
        /// </summary>
        private void RefreshInfo(CProjectInfo m_proInfo, string StrName, int type = -1)
        {
            //refresh info
            ClearInfo();
            //记录摘要
            if (App.PrintPageInfo.TablePartModel.IsPrintSummary)
            {
                // type −1 builds every enabled part, while 0, 1 and 2 build only the summary,
                // detail or original table and 3 builds only the curves. Each table part is
                // written into the document at once by GenerateProjectSummary, so the parts always
                // appear in this order.
                if (type < 0 || type == 0)
                {
                    // LoadXML loads this part's header layout before SetHeaderInfoPara reads its
                    // TableItems.
                    App.PrintPageInfo.TableHeaderModel.LoadXML(App.PrintPageInfo.TableHeaderModel.SummaryTableHeader, m_proInfo);

                    totalSummaryTable = new TotalTableFormat();
                    totalSummaryTable.title = StrName + "汇总表";
                    //总表头————6列，行数待定
                    TableInfoModel headerInfo = new TableInfoModel();
                    SetHeaderInfoPara(App.PrintPageInfo.TableHeaderModel.SummaryTableHeader, headerInfo);
                    SetHeaderTableInfo(headerInfo, m_proInfo, App.PrintPageInfo.TableHeaderModel.SummaryTableHeader);
                    totalSummaryTable.headerTable = headerInfo;
                    //总值数据 列确定 为chanCount 行待定
                    TableInfoModel summaryInfo = new TableInfoModel();
                    summaryInfo.ColCount = m_proInfo.m_data.summaryChanCount;

                    List<sTableItem> summaryHeader = m_proInfo.m_data.SummaryHeaders;
                    List<SummaryDataModel> SummaryList = m_proInfo.m_data.SummaryList;
                    List<string> summaryLastInfo = m_proInfo.m_data.SummaryLastInfo;//部分试验类型的摘要行最后一行存有结论等文字信息
                    summaryInfo.RowCount = summaryLastInfo.Count() > 0 ? SetHeaderRowCount(summaryHeader) + SummaryList.Count + 1
                                           : SetHeaderRowCount(summaryHeader) + SummaryList.Count;
                    SetSummaryTableInfo(summaryInfo, summaryHeader, SummaryList, summaryLastInfo, m_proInfo);
                    totalSummaryTable.dataTable = summaryInfo;

                    // The part is written right away with a page break after it.
                    GenerateProjectSummary(totalSummaryTable, m_proInfo);
                }
            }

            //加载详细表
            if (App.PrintPageInfo.TablePartModel.IsPrintDetail)
            {
                //记录详细
                if (type < 0 || type == 1)
                {
                    App.PrintPageInfo.TableHeaderModel.LoadXML(App.PrintPageInfo.TableHeaderModel.DetailTableHeader, m_proInfo);

                    totalDetailTable = new TotalTableFormat();
                    totalDetailTable.title = StrName + "记录表";
                    //总表头 表头从摘要表转换而来
                    TableInfoModel headerInfo = new TableInfoModel();
                    // The summary header is reused only when it was built earlier in this same
                    // call; in a detail-only pass (type 1), ClearInfo has emptied
                    // totalSummaryTable, so the detail table builds its own header.
                    if (App.PrintPageInfo.TableHeaderModel.IsStayTheSame && totalSummaryTable != null)
                    {
                        // Keeping the same header copies the summary header when the summary
                        // table was built first in this pass.
                        headerInfo.Copy(totalSummaryTable.headerTable);

                    }
                    else
                    {
                        SetHeaderInfoPara(App.PrintPageInfo.TableHeaderModel.DetailTableHeader, headerInfo);
                        SetHeaderTableInfo(headerInfo, m_proInfo, App.PrintPageInfo.TableHeaderModel.DetailTableHeader);
                    }
                    totalDetailTable.headerTable = headerInfo;

                    //总值数据 列确定 行待定
                    TableInfoModel dataInfo = new TableInfoModel();
                    if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)//如果为水平循环—重新获取详情列表与表头
                    {
                        // GetHorizontalDetailTableHeaderAndInfo is called before
                        // horizontalDetailChanCount and the horizontal lists are read.
                        m_proInfo.m_data.GetHorizontalDetailTableHeaderAndInfo();
                        dataInfo.ColCount = m_proInfo.m_data.horizontalDetailChanCount;
                        List<sTableItem> HorizontalDetailHeaders = m_proInfo.m_data.HorizontalDetailHeaders;
                        List<HorizontalDataModel> HorizontalDetailList = m_proInfo.m_data.HorizontalDetailList;
                        dataInfo.RowCount = SetHeaderRowCount(HorizontalDetailHeaders) + HorizontalDetailList.Count;
                        SetHorizontalDetailTableInfo(dataInfo, HorizontalDetailHeaders, HorizontalDetailList, m_proInfo);
                    }
                    else//正常记录数据
                    {
                        dataInfo.ColCount = m_proInfo.m_data.detailChanCount;
                        List<sTableItem> detailHeader = m_proInfo.m_data.DetailHeaders;
                        List<DetailDataModel> DetailList = m_proInfo.m_data.DetailList;
                        dataInfo.RowCount = SetHeaderRowCount(detailHeader) + DetailList.Count;
                        SetDetailTableInfo(dataInfo, detailHeader, DetailList, m_proInfo);
                    }
                    totalDetailTable.dataTable = dataInfo;

                    GenerateProjectSummary(totalDetailTable, m_proInfo);
                }
            }

            //加载原始数据表
            if (App.PrintPageInfo.TablePartModel.IsPrintOriginal)
            {
                if (type < 0 || type == 2)
                {
                    App.PrintPageInfo.TableHeaderModel.LoadXML(App.PrintPageInfo.TableHeaderModel.OriginalTableHeader, m_proInfo);

                    totalOriginalTable = new TotalTableFormat();
                    totalOriginalTable.title = StrName + "原始表";
                    //总表头 表头从摘要表转换而来
                    TableInfoModel headerInfo = new TableInfoModel();
                    if (App.PrintPageInfo.TableHeaderModel.IsStayTheSame && totalSummaryTable != null)
                    {
                        headerInfo.Copy(totalSummaryTable.headerTable);

                    }
                    else
                    {
                        SetHeaderInfoPara(App.PrintPageInfo.TableHeaderModel.OriginalTableHeader, headerInfo);
                        SetHeaderTableInfo(headerInfo, m_proInfo, App.PrintPageInfo.TableHeaderModel.OriginalTableHeader);
                    }
                    totalOriginalTable.headerTable = headerInfo;

                    //总值数据 列确定 行待定
                    TableInfoModel dataInfo = new TableInfoModel();
                    // The original table goes through the same SetDetailTableInfo layout, using
                    // OriginalHeaders and OriginalList.
                    dataInfo.ColCount = m_proInfo.m_data.originalChanCount;
                    List<sTableItem> OriginalHeaders = m_proInfo.m_data.OriginalHeaders;
                    List<DetailDataModel> OriginalList = m_proInfo.m_data.OriginalList;
                    dataInfo.RowCount = SetHeaderRowCount(OriginalHeaders) + OriginalList.Count;
                    SetDetailTableInfo(dataInfo, OriginalHeaders, OriginalList, m_proInfo);
                    totalOriginalTable.dataTable = dataInfo;

                    GenerateProjectSummary(totalOriginalTable, m_proInfo);
                }
            }
            //曲线
            if (type < 0 || type == 3)
            {
                // ChanType returns channel counts through out parameters; the equivalent curve is
                // drawn only when IsPrintCom is on, the test is SelfBalance and both the first and
                // second counts are positive.
                int CyCycle = 0, JMQycle = 0, SpeedCycle = 0;
                // ComPicPath is reset for each curve pass; a non-empty path later makes
                // GenerateCurve add an equivalent Q-S curve page and GenerateProjectSummary print
                // the equivalent data table.
                ComPicPath = "";
                m_proInfo.m_ParaSetSensor.ChanType(out CyCycle, out JMQycle, out SpeedCycle);


                App.PrintPageInfo.TableHeaderModel.LoadXML(App.PrintPageInfo.TableHeaderModel.CurveTableHeader, m_proInfo);

                totalCurveTableList = new List<TotalTableFormat>();
                TableInfoModel headerInfo = new TableInfoModel();
                // Curve pages follow the same header-sharing rule as the detail and original
                // tables.
                if (App.PrintPageInfo.TableHeaderModel.IsStayTheSame && totalSummaryTable != null)
                {
                    headerInfo.Copy(totalSummaryTable.headerTable);

                }
                else
                {
                    //总表头————6列，行数待定
                    SetHeaderInfoPara(App.PrintPageInfo.TableHeaderModel.CurveTableHeader, headerInfo);
                    SetHeaderTableInfo(headerInfo, m_proInfo, App.PrintPageInfo.TableHeaderModel.CurveTableHeader);
                }
                TableInfoModel dataInfo = null;
                //简单摘要
                if (App.PrintPageInfo.CurvePartModel.PrintSimpleSummaryTable && m_proInfo.m_horizontalSpecification != HorizontalSpecification.Cycle)
                {
                    // The simple summary is built for curve pages unless the data is a horizontal
                    // cycle; otherwise dataInfo stays null and the curve pages carry no data
                    // table.
                    dataInfo = new TableInfoModel();
                    SetSimpleSummary(dataInfo, m_proInfo);
                }

                //只有自平衡类型允许输出等效数据
                if (App.PrintPageInfo.TablePartModel.IsPrintCom && m_proInfo.m_TestType == TestType.SelfBalance && CyCycle > 0 && JMQycle > 0)
                {

                    double curveWidth = 0, curveHeigth = 0;


                    //软件输出的等效数据图片

                    CalculateCurveSize(1, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                    // GetData true stores the drawn curve's points in M_WaveQsCom, which
                    // GenerateProjectSummary reads to list the equivalent loads and displacements.
                    ComPicPath = DrawWaveImagePath(m_proInfo, 6, "等效Q-s", curveWidth, curveHeigth, true);
                }
                GenerateCurve(m_proInfo, headerInfo, dataInfo);

            }

        }

        /// <summary>
        /// Header depth is the largest RowIndex plus one: items on rows 0, 1 and 1 give 2, and an
        /// empty list gives 1.
        /// </summary>
        private int SetHeaderRowCount(List<sTableItem> tableItems)
        {
            int i = 0;
            for (int r = 0; r < tableItems.Count; r++)
            {
                if (i < tableItems[r].RowIndex)
                {
                    i = tableItems[r].RowIndex;
                }
            }
            return i + 1;
        }

        /// <summary>
        /// 设置总表头格式
        /// </summary>
        /// <param name="headerInfo"></param>
        private void SetHeaderInfoPara(TableHeaderDisplay display, TableInfoModel headerInfo)
        {
            // Header tables always have 6 columns. PerRowColCount records, for each header row,
            // how many of columns 0–5 hold at least one checked item; several items at the same
            // position count once, and items with ColIndex 6 or more are not counted.
            List<sTableItem> tableItem = display.TableItems;
            headerInfo.IsHeadFrame = display.IsHeadFrame;
            headerInfo.ColCount = 6;
            headerInfo.RowCount = SetHeaderRowCount(tableItem);
            headerInfo.PerRowColCount = new List<int>();

            //以xml文档来自动计算每行应有的列数
            for (int row = 0; row < headerInfo.RowCount; row++)
            {

                int rowColCount = 0;
                for (int col = 0; col < headerInfo.ColCount; col++)
                {
                    for (int tableItemIndex = 0; tableItemIndex < tableItem.Count; tableItemIndex++)
                    {
                        if (tableItem[tableItemIndex].IsChecked &&
                                tableItem[tableItemIndex].RowIndex == row &&
                                tableItem[tableItemIndex].ColIndex == col)
                        {
                            rowColCount++;
                            break;
                        }
                    }
                }
                headerInfo.PerRowColCount.Add(rowColCount);
            }
        }

        /// <summary>
        /// 设置表头格式 显示：25mm/600f-实载/178.7KN格式
        /// 公式：对象名称/ObversionUnit+名称-转换值/转换值单位
        /// </summary>
        /// <param name="headerInfo"></param>
        private void SetHeaderTableInfo(TableInfoModel headerTable, CProjectInfo m_proInfo, TableHeaderDisplay display)
        {
            //除表头以外其他列的宽度均设置为
            float colWidth = App.PrintPageInfo.UsedPageWidth / headerTable.ColCount;
            // For the three fixed layouts ("通用格式", "自定义", "详细表头格式"), every item is placed at its
            // own row, column and span as "Name:ValueUnit" from arrHeaderValues, whether or not it
            // is checked.
            headerTable.TableInfo = new List<ParaTable>();
            List<sTableItem> tableItem = display.TableItems;
            string typeName = display.HeaderTypeName;
            if ((typeName == "通用格式") || (typeName == "自定义") || (typeName == "详细表头格式"))
            {
                for (int tableItemIndex = 0; tableItemIndex < tableItem.Count; tableItemIndex++)
                {
                    //CustomHeaderItem+":"＋CustomHeaderValue；
                    int indexI = tableItem[tableItemIndex].Index;
                    string strHeader = string.Format("{0}:{1}", m_proInfo.arrHeaderValues[indexI].Name,
                        (m_proInfo.arrHeaderValues[indexI].Value + m_proInfo.arrHeaderValues[indexI].Unit));
                    headerTable.TableInfo.Add(new ParaTable
                    {
                        Display = strHeader,
                        CurRow = tableItem[tableItemIndex].RowIndex,
                        CurCol = tableItem[tableItemIndex].ColIndex,
                        ColSpan = tableItem[tableItemIndex].ColSpan,
                        ColWidth = colWidth,
                        Alignment = Aspose.Words.ParagraphAlignment.Left,
                        FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                    });
                }
            }
            else
            {
                //对应每行的单元格  每行对应的单元格数量
                for (int row = 0; row < headerTable.RowCount; row++)
                {
                    // Other layouts place only checked items and spread them evenly over the 6
                    // columns by integer division: 3 items start at columns 0, 2 and 4, and 4
                    // items at columns 0 to 3. Rows with no checked item are skipped.
                    List<sTableItem> ListItemOfRow = tableItem.Where(item => item.IsChecked && item.RowIndex == row).ToList();
                    if (headerTable.PerRowColCount[row] > 0)
                    {
                        //当前行中每项平分总列数
                        int colSpan = headerTable.ColCount / headerTable.PerRowColCount[row];
                        int col = 0;
                        for (int j = 0; j < ListItemOfRow.Count; j++)
                        {
                            int iF = ListItemOfRow[j].Index;
                            //自定义项取自身值，其余取表头值加单位
                            string strHeader = ListItemOfRow[j].IsCustom ? ListItemOfRow[j].Value : m_proInfo.arrHeaderValues[iF].Value + m_proInfo.arrHeaderValues[iF].Unit;
                            string header = string.Format("{0}:{1}", ListItemOfRow[j].Name,
                                (strHeader));
                            headerTable.TableInfo.Add(new ParaTable
                            {
                                //文字居左
                                Display = header,
                                CurRow = row,
                                CurCol = col,
                                ColSpan = col + colSpan,
                                ColWidth = colWidth,
                                Alignment = Aspose.Words.ParagraphAlignment.Left,
                                FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                            });
                            col += colSpan;
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 设置总值格式 显示：25mm/600f-实载/178.7KN格式
        /// 公式：对象名称+名称-转换值/转换值单位
        /// </summary>
        /// <param name="headerInfo"></param>
        private void SetSummaryTableInfo(TableInfoModel dataInfo, List<sTableItem> summaryHeader, List<SummaryDataModel> SummaryList, List<string> summaryLastInfo,
            CProjectInfo m_proInfo)
        {
            //除表头以外其他列的宽度均设置为
            float colWidth = App.PrintPageInfo.UsedPageWidth / dataInfo.ColCount;
            // Header cells come first, each with its own position and spans from summaryHeader;
            // one row per summary record follows below the header rows.
            dataInfo.TableInfo = new List<ParaTable>();

            for (int h = 0; h < summaryHeader.Count; h++)
            {
                dataInfo.TableInfo.Add(new ParaTable
                {
                    Display = summaryHeader[h].Name + summaryHeader[h].Unit,
                    CurRow = summaryHeader[h].RowIndex,
                    CurCol = summaryHeader[h].ColIndex,
                    RowSpan = summaryHeader[h].RowSpan,
                    ColSpan = summaryHeader[h].ColSpan,
                    ColWidth = colWidth,
                    Alignment = ParagraphAlignment.Center,
                    FontName = App.PrintPageInfo.TableHeaderModel.Headfont

                });
            }

            int sheaderrow = SetHeaderRowCount(summaryHeader);
            //填充摘要数据
            int lastrow = 0;
            for (int c = 0; c < SummaryList.Count; c++)
            {
                int currow = sheaderrow + c;
                // For each column, the first header item that starts there and spans exactly one
                // column supplies the property name and format; a column with no such item stays
                // empty in that row.
                for (int icol = 0; icol < dataInfo.ColCount; icol++)
                {

                    int curcol = icol;
                    for (int sheaderIndex = 0; sheaderIndex < summaryHeader.Count; sheaderIndex++)
                    {
                        if (summaryHeader[sheaderIndex].ColIndex == icol && summaryHeader[sheaderIndex].ColSpan == 1)//只输出单轴的列， 起始列与列跨度都要满足才允许添加
                        {
                            //从属性得到的数值需要额外的格式控制
                            string propertyT = summaryHeader[sheaderIndex].Property;
                            // GetPropertyValue reads the named property of the record as a string,
                            // and StringFormatConverter then applies the header's format.
                            string valueString = ShareElement.GetPropertyValue(SummaryList[c], propertyT);
                            string FormatString = summaryHeader[sheaderIndex].StringFormat;
                            dataInfo.TableInfo.Add(new ParaTable
                            {
                                Display = StringFormatConverter(valueString, FormatString),
                                CurRow = currow,
                                CurCol = curcol,
                                ColWidth = colWidth,
                                Alignment = ParagraphAlignment.Center,
                                FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                            });
                            // lastrow tracks the deepest data row written, so the conclusion row
                            // goes directly below it: with 2 header rows and 3 records, data fill
                            // rows 2–4 and the conclusion row is row 5.
                            lastrow = lastrow > currow ? lastrow : currow;
                            break;
                        }
                    }
                }
            }

            //添加最后一行结论等扩展部分
            string strPile = string.Join(ControlChar.LineBreak, summaryLastInfo);
            // The conclusion row spans every column and joins the last-info lines with Word line
            // breaks. It is added even when there are no lines, but then the callers' RowCount
            // stops one row earlier, so it is not rendered.
            dataInfo.TableInfo.Add(new ParaTable
            {
                Display = strPile,
                CurRow = lastrow + 1,
                CurCol = 0,
                RowSpan = 1,
                ColSpan = dataInfo.ColCount,
                ColWidth = colWidth,
                Alignment = ParagraphAlignment.Left,
                FontName = App.PrintPageInfo.TableHeaderModel.Headfont
            });

        }
        /// <summary>
        /// 设置数据格式 显示：2019-03-14 15:33:45 25mm/600f-实载/178.7KN格式
        /// 公式：列-2019-03-14 15:33:45 校平基准桩-600f 实载-178.7 
        /// </summary>
        /// <param name="headerInfo"></param>
        private void SetDetailTableInfo(TableInfoModel dataInfo, List<sTableItem> detailHeader, List<DetailDataModel> DetailList, CProjectInfo m_proInfo)
        {
            //先去表头中找到Obversion列，将Obversion列宽度设置为固定值，其余列按比例平分
            int obversionindex = -1;
            // The Obversion column is found by the header item's position in the list. If present,
            // it gets ObversionWidth and the other columns share the rest: a width of 500 over 6
            // columns gives (500 − 52) / 5 = 89.6 for each of the other five, or 83.3 each with no
            // Obversion column.
            for (int c = 0; c < detailHeader.Count; c++)
            {
                if (detailHeader[c].Property == "Obversion")
                {
                    obversionindex = c;

                    break;

                }
            }
            //当Obversion列存在时，计算其余列的宽度
            float colWidth = (obversionindex == -1) ? App.PrintPageInfo.UsedPageWidth / dataInfo.ColCount : (App.PrintPageInfo.UsedPageWidth - ObversionWidth) / (dataInfo.ColCount - 1);



            dataInfo.TableInfo = new List<ParaTable>();
            for (int d = 0; d < detailHeader.Count; d++)
            {
                dataInfo.TableInfo.Add(new ParaTable
                {
                    Display = detailHeader[d].Name + detailHeader[d].Unit,
                    CurRow = detailHeader[d].RowIndex,
                    CurCol = detailHeader[d].ColIndex,
                    RowSpan = detailHeader[d].RowSpan,
                    ColSpan = detailHeader[d].ColSpan,
                    //obversion对应的列宽度为ObversionWidth，平常情况的列宽度为colWidth
                    ColWidth = (obversionindex == d) ? ObversionWidth : colWidth,                                        
                    Alignment = ParagraphAlignment.Center,
                    FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                });
            }

            // kongzaiIndex walks ReferenceInfoList one level at a time as the load value changes.
            int kongzaiIndex = 0;
            int dheaderrow = SetHeaderRowCount(detailHeader);
            for (int c = 0; c < DetailList.Count; c++)
            {
                int currow = dheaderrow + c;
                for (int icol = 0; icol < dataInfo.ColCount; icol++)
                {
                    int curcol = icol;
                    for (int sheaderIndex = 0; sheaderIndex < detailHeader.Count; sheaderIndex++)
                    {
                        if (detailHeader[sheaderIndex].ColIndex == icol && detailHeader[sheaderIndex].ColSpan == 1)//只输出单轴的列， 起始列与列跨度都要满足才允许添加

                        {
                            //从属性得到的数值需要额外的格式控制
                            string propertyT = detailHeader[sheaderIndex].Property;
                            string valueString = ShareElement.GetPropertyValue(DetailList[c], propertyT);
                            
                            string FormatString = detailHeader[sheaderIndex].StringFormat;

                            // Column 0 is written only on a level's first row, when KongZai
                            // differs from the previous record by more than 0.0001, and it spans
                            // levelKongzaiCount rows. With loads 100, 100, 200 and counts 2 and 1,
                            // the first cell spans two rows and the third row starts a new one.
                            // When there are more levels than ReferenceInfoList entries, the span
                            // falls back to 1.
                            if (icol == 0)
                            {
                                if (c == 0 || Math.Abs((DetailList[c].KongZai - DetailList[c - 1].KongZai)) > 0.0001)
                                {
                                    //根据本级荷载的记录数决定合并行数
                                    int levelCount = kongzaiIndex < m_proInfo.m_data.ReferenceInfoList.Count ? m_proInfo.m_data.ReferenceInfoList[kongzaiIndex].levelKongzaiCount : 1;
                                    kongzaiIndex++;


                                    dataInfo.TableInfo.Add(new ParaTable
                                    {
                                        Display = StringFormatConverter(valueString, FormatString),
                                        CurRow = currow,
                                        CurCol = curcol,
                                        RowSpan = levelCount,
                                        ColWidth = (obversionindex == icol) ? ObversionWidth : colWidth,
                                        Alignment = ParagraphAlignment.Center,
                                        FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                                    });
                                    break;
                                }
                            }

                            // Every other column writes one value per record and then stops
                            // searching the header items.
                            if (icol != 0)
                            {
                                dataInfo.TableInfo.Add(new ParaTable
                                {
                                    Display = StringFormatConverter(valueString, FormatString),
                                    CurRow = currow,
                                    CurCol = curcol,
                                    ColWidth = (obversionindex == icol) ? ObversionWidth : colWidth,
                                    Alignment = ParagraphAlignment.Center,
                                    FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                                });
                                break;
                            }



                        }
                    }
                }
            }

        }


        /// <summary>
        /// 设置数据格式 
        /// </summary>
        /// <param name="headerInfo"></param>
        private void SetHorizontalDetailTableInfo(TableInfoModel dataInfo, List<sTableItem> detailHeader, List<HorizontalDataModel> DetailList, CProjectInfo m_proInfo)
        {

            //除表头以外其他列的宽度均设置为
            float colWidth = App.PrintPageInfo.UsedPageWidth / dataInfo.ColCount;

            // Works like SetDetailTableInfo, but with equal column widths, and a new level starts
            // whenever KongZai differs at all from the previous record.
            dataInfo.TableInfo = new List<ParaTable>();
            for (int d = 0; d < detailHeader.Count; d++)
            {
                dataInfo.TableInfo.Add(new ParaTable
                {
                    Display = detailHeader[d].Name + detailHeader[d].Unit,
                    CurRow = detailHeader[d].RowIndex,
                    CurCol = detailHeader[d].ColIndex,
                    RowSpan = detailHeader[d].RowSpan,
                    ColSpan = detailHeader[d].ColSpan,
                    ColWidth = colWidth,
                    Alignment = ParagraphAlignment.Center,
                    FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                });
            }

            int kongzaiIndex = 0;
            int detailHeaderRowIndex = SetHeaderRowCount(detailHeader);
            for (int c = 0; c < DetailList.Count; c++)
            {
                int curRow = detailHeaderRowIndex + c;
                for (int icol = 0; icol < dataInfo.ColCount; icol++)
                {
                    int curColIndex = icol;
                    for (int SheaderColIndex = 0; SheaderColIndex < detailHeader.Count; SheaderColIndex++)
                    {
                        if (detailHeader[SheaderColIndex].ColIndex == icol && detailHeader[SheaderColIndex].ColSpan == 1)//只输出单轴的列， 起始列与列跨度都要满足才允许添加
                        {
                            string propertyT = detailHeader[SheaderColIndex].Property;
                            //水平循环没有数据时返回-6666，此类值不输出
                            string valueString = ShareElement.GetPropertyValue(DetailList[c], propertyT);
                            // A skipped value leaves the cell empty unless a later header item for
                            // the same column supplies one.
                            if (valueString != "-6666")
                            {
                                string formatString = detailHeader[SheaderColIndex].StringFormat;
                                if (icol == 0)
                                {
                                    if (c == 0 || Math.Abs((DetailList[c].KongZai - DetailList[c - 1].KongZai)) > 0)
                                    {
                                        int levelCount = kongzaiIndex < m_proInfo.m_data.ReferenceInfoList.Count ? m_proInfo.m_data.ReferenceInfoList[kongzaiIndex].levelKongzaiCount : 1;
                                        kongzaiIndex++;


                                        dataInfo.TableInfo.Add(new ParaTable
                                        {
                                            Display = StringFormatConverter(valueString, detailHeader[SheaderColIndex].StringFormat),
                                            CurRow = curRow,
                                            CurCol = curColIndex,
                                            RowSpan = levelCount,
                                            ColWidth = colWidth,
                                            Alignment = ParagraphAlignment.Center,
                                            FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                                        });
                                        break;
                                    }
                                }

                                if (icol != 0)
                                {
                                    dataInfo.TableInfo.Add(new ParaTable
                                    {
                                        Display = StringFormatConverter(valueString, detailHeader[SheaderColIndex].StringFormat),
                                        CurRow = curRow,
                                        CurCol = curColIndex,
                                        ColWidth = colWidth,
                                        Alignment = ParagraphAlignment.Center,
                                        FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                                    });
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 简单摘要单独处理
        /// </summary>
        /// <param name="dataInfo"></param>
        /// <param name="m_proInfo"></param>
        private void SetSimpleSummary(TableInfoModel dataInfo, CProjectInfo m_proInfo)
        {

            //设置表格中文本
            List<ParaTable> table = new List<ParaTable>();
            // The simple summary is a transposed table. Column 0 lists the short names of header
            // items marked IsSimpleHeader 1, plus those marked 2 when per-level settlement is
            // enabled, one per row, and each included summary record fills a further column.
            List<sTableItem> summaryHeader = m_proInfo.m_data.SummaryHeaders;
            List<string> PropertyNameList = new List<string>();
            List<string> formatStringList = new List<string>();
            int rowIndex = 0;
            //仅存储取出简单摘要的项，存储最简单的属性显示名和属性
            for (int summaryRow = 0; summaryRow < summaryHeader.Count; summaryRow++)
            {
                //当加载需要输出的简单摘要时
                if (summaryHeader[summaryRow].IsSimpleHeader == 1)
                {
                    table.Add(new ParaTable
                    {
                        Display = summaryHeader[summaryRow].StrSimpleHeader,
                        CurRow = rowIndex,
                        CurCol = 0,
                        Alignment = ParagraphAlignment.Center,
                        FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                    });
                    PropertyNameList.Add(summaryHeader[summaryRow].Property);
                    formatStringList.Add(summaryHeader[summaryRow].StringFormat);
                    rowIndex++;
                }
                if (App.PrintPageInfo.CurvePartModel.PrintPerClassSettlement)//若允许打印每级沉降摘要需要额外加入打印数据的选项
                {
                    if (summaryHeader[summaryRow].IsSimpleHeader == 2)
                    {
                        table.Add(new ParaTable
                        {
                            Display = summaryHeader[summaryRow].StrSimpleHeader,
                            CurRow = rowIndex,
                            CurCol = 0,
                            Alignment = ParagraphAlignment.Center,
                            FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                        });

                        PropertyNameList.Add(summaryHeader[summaryRow].Property);
                        formatStringList.Add(summaryHeader[summaryRow].StringFormat);
                        rowIndex++;
                    }
                }
            }
            //设定行数
            dataInfo.RowCount = rowIndex;

            //获取摘要项文本，仅存储值
            List<SummaryDataModel> SummaryList = m_proInfo.m_data.SummaryList;
            // A record is included when it is the first, when unloading rows are wanted, or when
            // its Load exceeds the previous record's Load. Loads 100, 200, 300, 200, 100 give
            // columns for 100, 200 and 300; loads 100, 300, 200, 250 also include 250, since each
            // record is compared only with the one before it.
            int colIndex = 1;
            for (int i = 0; i < SummaryList.Count; i++)
            {
                if (i == 0 || App.PrintPageInfo.CurvePartModel.PrintUnloadSummaryTable || SummaryList[i].Load > SummaryList[i - 1].Load)
                {
                    for (int j = 0; j < PropertyNameList.Count; j++)
                    {
                        //所有要输出的摘要项的值都加入到表中
                        string valueString = ShareElement.GetPropertyValue(SummaryList[i], PropertyNameList[j]);
                        string FormatString = formatStringList[j];
                        table.Add(new ParaTable
                        {
                            Display = StringFormatConverter(valueString, FormatString),
                            CurRow = j,
                            CurCol = colIndex,
                            Alignment = ParagraphAlignment.Center,
                            FontName = App.PrintPageInfo.TableHeaderModel.Headfont
                        });
                    }
                    colIndex++;
                }
            }
            // ColCount is the label column plus one column per included record, so three included
            // records give 4.
            dataInfo.ColCount = colIndex;

            dataInfo.TableInfo = table;
        }

        /// <summary>
        /// 生成主数据表格
        /// </summary>
        /// <param name="m_proInfo"></param>
        /// <param name="dataInfo"></param>
        private Aspose.Words.Tables.Table GenerateMainTable(TableInfoModel dataInfo, float tableRowHeight, CProjectInfo m_proInfo)
        {
            //先去表头中找到观测时间列，将观测时间列宽度设置为obversionWidth，其余列按比例平分
            int obversionindex = -1;
            // The time column is found by scanning the first ColCount entries of TableInfo, where
            // the Set*TableInfo methods put the header cells first, for text containing "观测时间".
            for (int c = 0; c < dataInfo.ColCount; c++)
            {
                if (dataInfo.TableInfo[c].Display.IndexOf("观测时间") >= 0)
                {
                    obversionindex = c;
                    break;
                }
            }
            //除观测时间列以外其他列的宽度
            double fnsmmWidth = isNormal ? App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth) : 500;
            // With a 500-point width and 6 columns, the time column takes 52 points and each other
            // column (500 − 52) / 5 = 89.6.
            double colWidth = fnsmmWidth / dataInfo.ColCount;
            if (obversionindex != -1)
            {
                colWidth = (colWidth * dataInfo.ColCount - ObversionWidth) / (dataInfo.ColCount - 1);
            }
            // Row height comes from the print settings, while tableRowHeight is passed on to
            // InsertCellText as the text size.
            Aspose.Words.Tables.Table table = InsertTable(dataInfo.RowCount, dataInfo.ColCount, App.PrintPageInfo.PaperMarginsModel.RowHeight, colWidth, obversionindex);
            SetTableFormat(table, m_proInfo);
            //根据表头逐个单元格填充
            for (int row = 0; row < dataInfo.RowCount; row++)
            {
                for (int col = 0; col < dataInfo.ColCount; col++)
                {
                    // Each cell takes the first ParaTable at its position, and positions with none
                    // stay empty; this lookup scans the whole list for every cell.
                    ParaTable paraTable = dataInfo.TableInfo.Where(c => c.CurRow == row && c.CurCol == col).FirstOrDefault();
                    if (paraTable != null)
                    {
                        InsertCellText(table, paraTable, tableRowHeight);
                    }

                }
            }

            return table;
        }

        /// <summary>
        /// 生成项目汇总
        /// </summary>
        /// <param name="totalTable"></param>
        /// <param name="m_proInfo"></param>
        private void GenerateProjectSummary(TotalTableFormat totalTable, CProjectInfo m_proInfo, bool bAddBreak = true)
        {
            // Writes one part as a title paragraph followed by tables: either the equivalent data
            // table, or a header table plus a data table, then an optional image table, and
            // finally a page break when bAddBreak is true.
            Paragraph par = builder.InsertParagraph();
            SetParaFormat(par);
            string strfont = App.PrintPageInfo.TableHeaderModel.Headfont;
            float fHeadFontSize = App.PrintPageInfo.TableHeaderModel.HeadFontHeight;
            float rowHeight = App.PrintPageInfo.PaperMarginsModel.RowHeight;


            //标题输出
            if (!bAddBreak && ComPicPath != "")
            {
                // The equivalent table is printed only for a curve page written without a page
                // break while ComPicPath is set; GenerateCurve passes no break only for the last
                // curve page when bLast is true.
                string strTitle = "等效数据表";
                AddRunToParagraph(par, strTitle, strfont, fHeadFontSize + 2, true, false);
            }
            else
            {
                // Titles are bold and two points larger than the header font.
                AddRunToParagraph(par, totalTable.title, strfont, fHeadFontSize + 2, true, false);
            }


            //等效数据表输出
            if (!bAddBreak && ComPicPath != "")
            {
                if (ComPicPath != "")
                {
                    //单元格宽度固定为最大宽度的1/3
                    double fnColWidth1 = (isNormal ? App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth) : 500) / 3;

                    // The equivalent table has a header row plus one row per point in
                    // M_WaveQsCom.m_Down, in three equal columns each a third of the page width.
                    // It shows a 1-based index, X with Dot decimals and Y with WeiShu decimals;
                    // two points give three rows.
                    string strPrecise = string.Format("F{0}", m_proInfo.m_ParaSetData.WeiShu);//参数 控制小数点
                    string strD = string.Format("F{0}", m_proInfo.Dot);
                    Aspose.Words.Tables.Table table1 = builder.StartTable();
                    for (int row = 0; row <= M_WaveQsCom.m_Down.Count; row++)
                    {
                        for (int col = 0; col < 3; col++)
                        {
                            // builder.InsertCell gives each cell an empty paragraph, so
                            // InsertCellText appends its run there.
                            Cell cell = builder.InsertCell();
                            cell.CellFormat.Width = fnColWidth1;
                            ParaTable pt = new ParaTable();
                            pt.ColWidth = fnColWidth1;
                            pt.CurCol = col;
                            pt.CurRow = row;
                            if (col == 0)
                            {
                                pt.Display = row == 0 ? "序号" : row.ToString();
                            }
                            else if (col == 1)
                            {
                                pt.Display = row == 0 ? "桩顶等效荷载(kN)" : M_WaveQsCom.m_Down[row - 1].fImageX.ToString(strD);
                            }
                            else if (col == 2)
                            {
                                pt.Display = row == 0 ? "桩顶等效位移(mm)" : M_WaveQsCom.m_Down[row - 1].fImageY.ToString(strPrecise);
                            }
                            pt.FontName = App.PrintPageInfo.TableHeaderModel.Headfont;
                            InsertCellText(table1, pt, rowHeight);
                        }

                        builder.EndRow();
                    }
     
                    builder.EndTable();
                }
            }





            //表格遍历输出
            else
            {
                // The header and the data are built as two separate tables: empty cells are laid
                // out first with builder.InsertCell, then filled by position from the TableInfo
                // lists.
                double fnsmmWidth = isNormal ? App.PrintPageInfo.MillimetersToPoints(App.PrintPageInfo.MainViewPageWidth) : 500;

                //数据表格除Obversion列以外，其余列平分剩余宽度
                TableInfoModel headerTable = totalTable.headerTable;
                TableInfoModel dataTable = totalTable.dataTable;
                int obversionindex = -1;
                if (dataTable != null)
                {
                    for (var i = 0; i < dataTable.ColCount; i++)
                    {
                        if (dataTable.TableInfo[i].Display.IndexOf("观测时间") >= 0)
                        {
                            obversionindex = i;
                            break;
                        }
                    }
                }

                Aspose.Words.Tables.Table table1 = builder.StartTable();
                if (headerTable != null)
                {

                    // Header cells share the width equally: 6 header columns over 500 points give
                    // about 83.3 each.
                    double fnColWidth1 = fnsmmWidth / headerTable.ColCount;
                    for (int row = 0; row < headerTable.RowCount; row++)
                    {
                        for (int col = 0; col < headerTable.ColCount; col++)
                        {
                            Cell cell = builder.InsertCell();
                            SetCellFormat(cell, fnColWidth1);
                        }

                        builder.EndRow();
                    }
                }
                builder.EndTable();
                // Header borders are removed unless the header layout asks for a frame.
                if (!headerTable.IsHeadFrame)
                {
                    table1.ClearBorders();
                }
                if (headerTable != null && totalTable.headerTable != null)
                {


                    for (int row = 0; row < headerTable.RowCount; row++)
                    {
                        for (int col = 0; col < headerTable.ColCount; col++)
                        {
                            ParaTable paraItem = headerTable.TableInfo.Where(c => c.CurRow == row && c.CurCol == col).FirstOrDefault();
                            if (paraItem != null)
                            {
                                InsertCellText(table1, paraItem, fHeadFontSize);
                            }
                        }
                    }
                }

                Aspose.Words.Tables.Table table2 = builder.StartTable();
                if (dataTable != null)
                {
                    // Data columns follow the same width rule as GenerateMainTable: the time
                    // column gets ObversionWidth and the others split the remainder.
                    double colWidth = fnsmmWidth / dataTable.ColCount;
                    if (obversionindex != -1)
                    {
                        colWidth = (colWidth * dataTable.ColCount - ObversionWidth) / (dataTable.ColCount - 1);
                    }
                    for (int row = 0; row < dataTable.RowCount; row++)
                    {

                        for (int col = 0; col < dataTable.ColCount; col++)
                        {
                            Cell cell = builder.InsertCell();
                            //数据中obversion对应列的宽度为ObversionWidth
                            if (col == obversionindex)
                            {
                                SetCellFormat(cell, ObversionWidth);
                            }
                            else
                            {
                                SetCellFormat(cell, colWidth);
                            }


                        }

                        builder.EndRow();
                    }
                }

                builder.EndTable();
                if (dataTable != null && totalTable.dataTable != null)
                {
                    for (int row = 0; row < dataTable.RowCount; row++)
                    {

                        for (int col = 0; col < dataTable.ColCount; col++)
                        {
                            ParaTable paraItem = dataTable.TableInfo.Where(c => c.CurRow == row && c.CurCol == col).FirstOrDefault();
                            if (paraItem != null)
                            {
                                InsertCellText(table2, paraItem, rowHeight);

                            }
                        }
                    }
                }
            }

            Aspose.Words.Tables.Table table3 = null;
            //curve数据输出
            TableInfoModel curveTable = totalTable.curveTable;
            if (curveTable != null)
            {
                // An empty paragraph separates the data table from the image table, whose rows and
                // columns are sized by CalculateCurveSize.
                builder.InsertParagraph();
                double curveWidth = 0, curveHeigth = 0;
                // The image count picks the size: 1 image gives the full-page size, 2 the
                // side-by-side size and 3 the quarter-page size.
                CalculateCurveSize(curveTable.TableInfo.Count, totalTable.headerTable, totalTable.dataTable, ref curveWidth, ref curveHeigth);
                table3 = InsertTable(curveTable.RowCount, curveTable.ColCount, curveHeigth, curveWidth);
                SetTableFormat(table3, m_proInfo);
                for (int row = 0; row < curveTable.RowCount; row++)
                {
                    for (int col = 0; col < curveTable.ColCount; col++)
                    {
                        ParaTable paraItem = curveTable.TableInfo.Where(c => c.CurRow == row && c.CurCol == col).FirstOrDefault();
                        if (paraItem != null)
                        {
                            InsertCellImage(table3, paraItem, ParagraphAlignment.Center);
                        }

                    }
                }
            }

            //以bAddBreak判断是否需要插入分页符
            if (bAddBreak)
            {
                // A page-break run ends the part, so the next part starts on a new page.
                Run runLnFeed = new Aspose.Words.Run(doc, Aspose.Words.ControlChar.PageBreak);
                builder.InsertNode(runLnFeed);
            }
        }

        /// <summary>
        /// 曲线数据转换为字符串存储
        /// </summary>
        /// <param name="m_proInfo"></param>
        /// <param name="headerInfo"></param>
        /// <param name="dataInfo"></param>
        private void GenerateCurve(CProjectInfo m_proInfo, TableInfoModel headerInfo, TableInfoModel dataInfo)
        {

            // Horizontal-cycle data always puts curves 0 and 1 side by side on one page.
            // Otherwise, PrintCurveLayout 0 gives each enabled curve its own page, 1 pairs curves
            // 0 and 2, 2 pairs curves 1 and 2, and 3 puts curves 0, 1 and 2 in a two-by-two grid;
            // in each layout, enabled curves outside the group get pages of their own.
            double curveWidth = 0, curveHeigth = 0;
            //水平循环有特殊的打印方式，其余所有类型根据打印布局确定不同的打印方式
            if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                CalculateCurveSize(2, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                List<string> strImagePath = new List<string>();
                strImagePath.Add(DrawWaveImagePath(m_proInfo, 0, m_proInfo.m_data.GraphItems[0].GraphName, curveWidth, curveHeigth));
                strImagePath.Add(DrawWaveImagePath(m_proInfo, 1, m_proInfo.m_data.GraphItems[1].GraphName, curveWidth, curveHeigth));
                List<string> graphItems = new List<string>();
                graphItems.Add(m_proInfo.m_data.GraphItems[0].GraphName);
                graphItems.Add(m_proInfo.m_data.GraphItems[1].GraphName);
                // Titles join the graph names with "、" and add "曲线", so names A and B give
                // "A、B曲线".
                string curveTitle = string.Join("、", graphItems.ToArray()) + "曲线";
                DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);

            }
            else
            {
                if (App.PrintPageInfo.CurvePartModel.PrintCurveLayout == 0)
                {
                    for (int i = 0; i < App.PrintPageInfo.CurvePartModel.PrintCurveItems.Length; i++)
                    {

                        if (App.PrintPageInfo.CurvePartModel.PrintCurveItems[i])
                        {
                            DrawImageTable(m_proInfo, i, headerInfo, dataInfo);

                        }
                    }
                }
                else if (App.PrintPageInfo.CurvePartModel.PrintCurveLayout == 1)
                {
                    CalculateCurveSize(2, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                    List<string> strImagePath = new List<string>();
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 0, m_proInfo.m_data.GraphItems[0].GraphName, curveWidth, curveHeigth));
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 2, m_proInfo.m_data.GraphItems[2].GraphName, curveWidth, curveHeigth));
                    List<string> graphItems = new List<string>();
                    graphItems.Add(m_proInfo.m_data.GraphItems[0].GraphName);
                    graphItems.Add(m_proInfo.m_data.GraphItems[2].GraphName);
                    string curveTitle = string.Join("、", graphItems.ToArray()) + "曲线";
                    DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);
                    for (int i = 0; i < App.PrintPageInfo.CurvePartModel.PrintCurveItems.Length; i++)
                    {
                        if (i != 0 && i != 2)
                        {
                            if (App.PrintPageInfo.CurvePartModel.PrintCurveItems[i])
                            {
                                DrawImageTable(m_proInfo, i, headerInfo, dataInfo);

                            }
                        }
                    }

                }
                else if (App.PrintPageInfo.CurvePartModel.PrintCurveLayout == 2)
                {
                    CalculateCurveSize(2, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                    List<string> strImagePath = new List<string>();
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 1, m_proInfo.m_data.GraphItems[1].GraphName, curveWidth, curveHeigth));
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 2, m_proInfo.m_data.GraphItems[2].GraphName, curveWidth, curveHeigth));
                    List<string> graphItems = new List<string>();
                    graphItems.Add(m_proInfo.m_data.GraphItems[1].GraphName);
                    graphItems.Add(m_proInfo.m_data.GraphItems[2].GraphName);
                    string curveTitle = string.Join("、", graphItems.ToArray()) + "曲线";
                    DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);
                    for (int i = 0; i < App.PrintPageInfo.CurvePartModel.PrintCurveItems.Length; i++)
                    {
                        if (i != 1 && i != 2)
                        {
                            if (App.PrintPageInfo.CurvePartModel.PrintCurveItems[i])
                            {
                                DrawImageTable(m_proInfo, i, headerInfo, dataInfo);

                            }
                        }
                    }

                }
                else if (App.PrintPageInfo.CurvePartModel.PrintCurveLayout == 3)
                {
                    CalculateCurveSize(3, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                    List<string> strImagePath = new List<string>();
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 0, m_proInfo.m_data.GraphItems[0].GraphName, curveWidth, curveHeigth));
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 1, m_proInfo.m_data.GraphItems[1].GraphName, curveWidth, curveHeigth));
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, 2, m_proInfo.m_data.GraphItems[2].GraphName, curveWidth, curveHeigth));
                    List<string> graphItems = new List<string>();
                    graphItems.Add(m_proInfo.m_data.GraphItems[0].GraphName);
                    graphItems.Add(m_proInfo.m_data.GraphItems[1].GraphName);
                    graphItems.Add(m_proInfo.m_data.GraphItems[2].GraphName);
                    string curveTitle = string.Join("、", graphItems.ToArray()) + "曲线";
                    DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);
                    for (int i = 0; i < App.PrintPageInfo.CurvePartModel.PrintCurveItems.Length; i++)
                    {
                        if (i != 0 && i != 1 && i != 2)
                        {
                            if (App.PrintPageInfo.CurvePartModel.PrintCurveItems[i])
                            {
                                DrawImageTable(m_proInfo, i, headerInfo, dataInfo);

                            }
                        }
                    }

                }


                //在曲线概述中输出一份本项目的等效数据，输出方式按照布局一致
                if (ComPicPath != "")
                {
                    // The equivalent curve is added last, so it becomes the final curve page,
                    // which is the one that can carry the equivalent data table.
                    List<string> strImagePath = new List<string>();
                    strImagePath.Add(ComPicPath);
                    string curveTitle = "等效Q-S曲线";
                    DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);
                }
            }

            //抛出curvetable  
            foreach (TotalTableFormat curveItem in totalCurveTableList)
            {
                //非最后一项需要分页
                bool bTemp = curveItem == totalCurveTableList.LastOrDefault() ? false : true;
                // The last curve page skips the break only when bLast is true; otherwise every
                // page ends with a break, so the next project or part of a combined document
                // starts on a new page.
                if (!bTemp && !bLast)//这种情况下还是要换页-导出该试验类型所有表为一张表，不区分项
                {
                    bTemp = true;
                }
                GenerateProjectSummary(curveItem, m_proInfo, bTemp);
            }
        }

        /// <summary>
        /// 计算曲线表格大小
        /// </summary>
        /// <param name="nCurvesPerPage"></param>
        /// <param name="curveWidth"></param>
        /// <param name="curveHeight"></param>
        private void CalculateCurveSize(int nCurvesPerPage, TableInfoModel headerInfo, TableInfoModel dataInfo, ref double curveWidth, ref double curveHeight)
        {
            // The available height is the printable height minus a title line of 1.5 × the header
            // font size, the header rows and the data rows, each row counted at the configured row
            // height; the result is multiplied by 0.75.
            float fHeadFontSize = App.PrintPageInfo.TableHeaderModel.HeadFontHeight;
            float PageRowHeight = App.PrintPageInfo.PaperMarginsModel.RowHeight;
            double paraHeight = (1.5 * fHeadFontSize);
            double headRows = 0;
            double dataRows = 0;

            //计算页面中表头所占高度，不固定
            if (headerInfo != null)
            {
                headRows = (headerInfo.RowCount * PageRowHeight);
            }

            //计算页面中数据所占高度，不固定
            if (dataInfo != null)
            {
                //筛选第0列字符串，不重复情况下逐个计算所需行数
                List<string> ParaTableInDataTable = dataInfo.TableInfo.Where(p => p.CurCol == 0).Select(p => p.Display).Distinct().ToList();
                // Data rows are counted from the distinct texts in column 0 only; each is measured
                // by CalculateTextRow against the first column's width less 4 points, with the row
                // height used as the size per character.
                int index = 0;
                //限制第一列宽度，取出第一列标题重新计算第一列中后面不定长度内容所需高度
                double fnColmumWidth = (ShareElement.MillimetersToPt(App.PrintPageInfo.MainViewPageWidth / dataInfo.ColCount)) - 4;
                foreach (string paraItem in ParaTableInDataTable)
                {
                    int paraRows = CalculateTextRow(paraItem, fnColmumWidth, PageRowHeight);
                    index += paraRows;
                }
                dataRows = (index * PageRowHeight);
            }


            //确定绘制高度：可打印高度-标题高度-表头高度-数据高度
            double fnMeasureHeight = (ShareElement.MillimetersToPt(App.PrintPageInfo.MainViewPageHeight) - paraHeight - headRows - dataRows) * 0.75;
            //确定绘制宽度
            double fnMeasureWidth = ShareElement.MillimetersToPt(App.PrintPageInfo.MainViewPageWidth);//可打印宽度

            // Counts 1 to 3 are handled; any other count leaves the incoming sizes unchanged
            // before the ratio step.
            switch (nCurvesPerPage)
            {
                case 1://单图
                    curveWidth = fnMeasureWidth;
                    curveHeight = fnMeasureHeight;
                    break;
                case 2://2图
                    curveWidth = fnMeasureWidth / 2;
                    curveHeight = fnMeasureHeight;
                    break;
                case 3://3图或4图
                    curveWidth = fnMeasureWidth / 2;
                    curveHeight = fnMeasureHeight / 2;
                    break;
            }
            // The aspect ratio is then enforced: with ratio setting 0 the height becomes at most
            // 1.5 × the width, and with any other setting the image is made square. At 500 wide by
            // 400 high, two curves give 250 by 400, a ratio of 1.6, so the height becomes 375; one
            // curve gives a ratio of 0.8, so the width becomes 266.7, or 400 with the square
            // setting.
            if (curveHeight / curveWidth > 1.5)
            {
                if (App.PrintPageInfo.CurvePartModel.PrintLengthWidthRatio == 0)
                {
                    curveHeight = 1.5 * curveWidth;
                }
                else
                {
                    curveHeight = curveWidth;
                }
            }
            else
            {
                if (App.PrintPageInfo.CurvePartModel.PrintLengthWidthRatio == 0)
                {
                    curveWidth = curveHeight / 1.5;
                }
                else
                {
                    curveWidth = curveHeight;
                }
            }
        }
        /// <summary>
        /// 计算行的个数
        /// </summary>
        /// <param name="strContent">字符串</param>
        /// <param name="maxWidth">单元格最大宽度</param>
        /// <param name="fontSize">单元格字体字号</param>
        protected int CalculateTextRow(string strContent, double maxWidth, double fontSize)
        {
            // Empty or null text takes one row.
            if (string.IsNullOrEmpty(strContent))
            {
                return 1;
            }

            // The byte count under Encoding.Default is halved, so a two-byte character counts as
            // one width unit and a one-byte character as half a unit.
            int sLength = Encoding.Default.GetBytes(strContent).Length;//字符串长度转换为字节数
            int rowCharCount = (int)(maxWidth / fontSize);//每一行可容纳的字符

            // A width narrower than one character returns 1 instead of dividing by zero.
            if (rowCharCount == 0)
            {
                return 1;
            }
            int count = 1;
            // With 8 units per line: 16 bytes (8 units) gives 1 row, 6 bytes gives 1, 17 bytes
            // (8.5 units, within half a unit) gives 1, and 20 bytes (10 units) gives 20 / 2 / 8 +
            // 1 = 2.
            if (sLength / 2f % rowCharCount == 0 || (sLength / 2f - rowCharCount <= 0.5))
            {
                // For texts shorter than one line this division gives 0, so at least one row is
                // counted.
                count = Math.Max(1, sLength / 2 / rowCharCount);
            }
            else
            {
                count = sLength / 2 / rowCharCount + 1;
            }
            return count;
        }

        /// <summary>
        /// 绘制曲线表格以及单个曲线的大小计算
        /// </summary>
        /// <param name="m_proInfo"></param>
        /// <param name="curveIndex"></param>
        /// <param name="headerInfo"></param>
        /// <param name="dataInfo"></param>
        private void DrawImageTable(CProjectInfo m_proInfo, int curveIndex, TableInfoModel headerInfo, TableInfoModel dataInfo)
        {
            double curveWidth = 0, curveHeigth = 0;
            // DiplayState 0 draws one curve sized for a full page. State 1 draws each of its
            // HideItems, using the curve index plus the item's position, into a grid sized for
            // three or four per page; other states add nothing.
            if (m_proInfo.m_data.GraphItems[curveIndex].DiplayState == 0)
            {
                CalculateCurveSize(1, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                List<string> strImagePath = new List<string>();
                strImagePath.Add(DrawWaveImagePath(m_proInfo, curveIndex, m_proInfo.m_data.GraphItems[curveIndex].GraphName, curveWidth, curveHeigth));
                List<string> graphItems = new List<string>();
                graphItems.Add(m_proInfo.m_data.GraphItems[curveIndex].GraphName);
                string curveTitle = string.Join("、", graphItems.ToArray()) + "曲线";
                DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);

            }

            if (m_proInfo.m_data.GraphItems[curveIndex].DiplayState == 1)
            {
                List<string> strImagePath = new List<string>();
                List<string> graphItems = new List<string>();
                CalculateCurveSize(3, headerInfo, dataInfo, ref curveWidth, ref curveHeigth);
                for (int itemIndex = 0; itemIndex < m_proInfo.m_data.GraphItems[curveIndex].HideItems.Count; itemIndex++)
                {
                    strImagePath.Add(DrawWaveImagePath(m_proInfo, curveIndex + itemIndex, m_proInfo.m_data.GraphItems[curveIndex].HideItems[itemIndex].GraphName, curveWidth, curveHeigth));
                }
                string curveTitle = m_proInfo.m_data.GraphItems[curveIndex].GraphName + "曲线";
                DrawPerCurveTable(curveTitle, strImagePath, headerInfo, dataInfo, m_proInfo);

            }


        }

        private string DrawWaveImagePath(CProjectInfo m_proInfo, int curveIndex, string graphName, double curveWidth = 0, double curveHeight = 0, bool GetData = false)
        {
            string path = "";
            DrawWaveBase m_drawWave = new DrawWaveBase();

            if (!isNormal)//如果不是正常打印，不计算尺寸（截曲线未传值进来）而是存储个默认值
            {
                // Chart-mode images are 250 points wide and 375 points high with ratio setting 0,
                // or 250 points square otherwise.
                curveWidth = 250;
                curveHeight = App.PrintPageInfo.CurvePartModel.PrintLengthWidthRatio == 0 ? curveWidth * 3 / 2 : curveWidth; ;
            }

            // Sizes are converted from points to pixels before drawing.
            curveWidth = ShareElement.PtToPixels(curveWidth);
            curveHeight = ShareElement.PtToPixels(curveHeight);

            // The file name is the graph name with "/" removed, since a slash would be read as a
            // folder separator, with the extension BMP or EMF according to the curve style.
            string fileType = App.PrintPageInfo.CurveStyleModel.IsBmp ? "BMP" : "EMF";
            Directory.CreateDirectory(strCurvePath);
            graphName = graphName.Replace(@"/", "");
            path = strCurvePath + string.Format("\\{0}.{1}", graphName, fileType);
            // DrawCurveValue is called before DrawWaveGraph writes the file at path; M_WaveQsCom
            // is copied between the two only when GetData is true.
            m_drawWave.DrawCurveValue(curveIndex, m_proInfo, graphName);
            if (GetData)
            {
                M_WaveQsCom = m_drawWave.M_WaveQsCom;
            }
            m_drawWave.DrawWaveGraph(curveWidth, curveHeight, path);

            return path;
        }

        private void DrawPerCurveTable(string title, List<string> imagePath, TableInfoModel headerInfo, TableInfoModel dataInfo, CProjectInfo m_proInfo)
        {
            // The header and data models are assigned by reference, so all curve pages of a pass
            // print the same header and simple summary.
            TotalTableFormat totalTable = new TotalTableFormat();
            totalTable.title = title;
            if (headerInfo != null)
            {
                totalTable.headerTable = headerInfo;
            }
            if (dataInfo != null)
            {
                totalTable.dataTable = dataInfo;
            }

            TableInfoModel curveInfo = new TableInfoModel();
            // More than one image gives a two-column grid with ceil(n / 2) rows: 3 images fill
            // (0,0), (0,1) and (1,0) in 2 rows.
            if (imagePath.Count > 1)
            {
                curveInfo.RowCount = (int)Math.Ceiling((float)(imagePath.Count / 2.0));
                curveInfo.ColCount = 2;
            }
            else
            {
                curveInfo.RowCount = 1;
                curveInfo.ColCount = 1;
            }
            curveInfo.TableInfo = new List<ParaTable>();
            for (int icol = 0; icol < imagePath.Count; icol++)
            {
                ParaTable pTable = new ParaTable();
                pTable.Display = imagePath[icol];
                pTable.CurRow = icol / 2;
                pTable.CurCol = icol % 2;
                pTable.Alignment = ParagraphAlignment.Left;
                curveInfo.TableInfo.Add(pTable);
            }
            totalTable.curveTable = curveInfo;

            // totalCurveTableList must already exist, which RefreshInfo's curve part ensures
            // before any curve is drawn.
            totalCurveTableList.Add(totalTable);
        }

        /// <summary>
        /// F0 to F3 parse the value with Convert.ToSingle in the current culture and reformat it,
        /// so "12.345" with F1 gives "12.3"; "HH:mm:ss" keeps only the time of a parsed date, and
        /// any other format returns the value unchanged. Text that cannot be parsed throws a
        /// FormatException to the caller.
        /// </summary>
        private string StringFormatConverter(string value, string stringFormat)
        {
            string strTemp = value;
            //参照设置格式转换 ParaTable.StringFormat
            switch (stringFormat)
            {
                case "F0":
                    strTemp = String.Format("{0:F0}", Convert.ToSingle(value));
                    break;
                case "F1":
                    strTemp = String.Format("{0:F1}", Convert.ToSingle(value));
                    break;
                case "F2":
                    strTemp = String.Format("{0:F2}", Convert.ToSingle(value));
                    break;
                case "F3":
                    strTemp = String.Format("{0:F3}", Convert.ToSingle(value));
                    break;
                case "HH:mm:ss":
                    strTemp = Convert.ToDateTime(value).ToString("HH:mm:ss");
                    break;
            }
            return strTemp;
        }

        /// <summary>
        /// Returns the 1-based page on which the paragraph starts, as computed by a LayoutCollector
        /// over the document; any exception yields -1.
        /// </summary>
        public static int GetParaPageNO(Document doc, Paragraph para)
        {
            int pageNO = -1;
            try
            {
                LayoutCollector lc = new LayoutCollector(doc);
                LayoutEnumerator le = new LayoutEnumerator(doc);
                pageNO = lc.GetStartPageIndex(para);
            }
            catch (Exception)
            {
                return pageNO;
            }

            return pageNO;
        }
    }
}
