/*
 * A WPF user control that shows a project's measurement rows in a ReoGrid worksheet, lets the user
 * edit cells, writes the edits back into the project's M_struct data, and offers a context menu of
 * row, level and bulk operations. SelectMS builds the sheet, or refreshes it in place, from
 * m_proInfo.m_data's DetailHeaders and DetailList: two header rows sit on top, and list item k
 * appears on sheet row k + 2. The mouse-down and before-edit handlers store the selected row,
 * column and column property in shared fields. OnCellDataChanged and the menu handlers then read
 * those fields. Every change ends by calling dataShow.InitTable so the owning view redraws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using unvell.ReoGrid;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;

namespace TELVILIA.Views
{
    public partial class DetailShow : UserControl
    {
        /// <summary>
        /// The project whose m_data supplies headers, rows and every edit operation. It is set in
        /// SelectMS, so the cell and menu handlers depend on SelectMS having run first.
        /// </summary>
        private CProjectInfo m_proInfo { get; set; }
        /// <summary>
        /// Subtracted from the control width before the rest is shared among the columns.
        /// </summary>
        private const float BarWidth = 20;// 滚动条宽度

        /// <summary>
        /// The grid's current worksheet, captured once in the constructor and reused for every
        /// layout and cell write.
        /// </summary>
        private Worksheet sheet;

        /// <summary>
        /// The owning view. Its InitTable is called after each change, and its WavePanel is used to
        /// mark the selected point on the curve.
        /// </summary>
        private CDataShow dataShow;// 存储数据

        /// <summary>
        /// The header definitions the sheet was last built from. SelectMS compares them with the
        /// project's headers to decide whether the layout must be rebuilt.
        /// </summary>
        private List<sTableItem> tableHeaders;// 存储表头

        /// <summary>
        /// Indexed by sheet column. Each entry holds the header that carries a Property for that
        /// column, so a cell maps to a model property, a string format and a read-only flag.
        /// </summary>
        private sTableItem[] ColHeaders;// 单元格存储的数据形式

        /// <summary>
        /// The number of sheet columns, taken from detailChanCount when the table is rebuilt. It is
        /// also the divisor for the column width.
        /// </summary>
        private int ChanCount = 1;

        private int _colWidth = 75;// 表格默认单元格宽度
        /// <summary>
        /// Values below 75 are raised to 75. For example, a width of 400 with 8 columns gives (400
        /// - 20) / 8 = 47.5, which truncates to 47 and is stored as 75.
        /// </summary>
        public int ColWidth
        {
            get { return _colWidth; }
            set { _colWidth = value < 75 ? 75 : value; }// 重设单元格宽度
        }

        private int _rowSelectedIndex = -1;// 选中行的索引
        /// <summary>
        /// A zero-based index into MSList, found by subtracting 2 from the sheet row. Clicking
        /// header row 0 or 1 gives -2 or -1, which the menu operations treat as no selection. The
        /// setter copies the old value to LastSelRow only when the value really changes, so
        /// LineChangeColor can restore that row's colours.
        /// </summary>
        public int rowSelectedIndex
        {
            get { return _rowSelectedIndex; }
            set
            {
                if (_rowSelectedIndex != value)
                {
                    LastSelRow = _rowSelectedIndex;
                    _rowSelectedIndex = value;
                }
            }
        }
        /// <summary>
        /// The row whose highlight LineChangeColor removes. A value of -1 means there is nothing to
        /// restore.
        /// </summary>
        private int LastSelRow = -1;// 上一选中行的索引
        /// <summary>
        /// The sheet column of the last click or edit. It is used as an index into ColHeaders.
        /// </summary>
        public int colSelectedIndex = -1;// 选中列的索引

        /// <summary>
        /// The Property name of the selected column. Edits and bulk operations branch on substrings
        /// of it such as "Obversion", "LoadArray", "Load", "DisArray" and "KongZai".
        /// </summary>
        public string SelectFlag = string.Empty;// 判断选中列的字符

        /// <summary>
        /// Set by DataPreChange. It is cleared by SelectMS and at the start of OnCellDataChanged.
        /// Because of this, only a data change that follows a user edit is handled, and the code's
        /// own writes to cells are ignored.
        /// </summary>
        private bool InputChangeData;// 判断用户是否修改的数据
        /// <summary>
        /// The cell text when editing began. It is compared with the new text, and in multi-load
        /// mode it gives the amount to spread.
        /// </summary>
        private string PreValue = "";// 修改之前的数据
        /// <summary>
        /// True when the sheet layout must be rebuilt rather than only refilled with values.
        /// </summary>
        private bool IsModifyTable = true;
        /// <summary>
        /// The rows last shown. After SelectMS it is the project's DetailList itself, and row
        /// indexes into it match M_struct indexes in the edit code.
        /// </summary>
        private List<DetailDataModel> MSList = new List<DetailDataModel>();

        /// <summary>
        /// Editing is enabled for the whole sheet, so each cell's IsReadOnly decides what can be
        /// edited. Grid lines are hidden because SelectMS draws explicit borders.
        /// </summary>
        public DetailShow()
        {
            InitializeComponent();
            sheet = reoGrid.CurrentWorksheet;
            sheet.SetSettings(WorksheetSettings.Edit_Readonly, false);
            sheet.SetSettings(WorksheetSettings.View_ShowGridLine, false);
        }

        /// <summary>
        /// The layout is rebuilt when there were no previous rows, when the row count or header
        /// count differs, or when any header differs in Name or Unit. Other header fields are not
        /// compared. Without a rebuild, only the cell values and read-only flags are rewritten, and
        /// the existing row colours and merges stay in place.
        /// </summary>
        public void SelectMS(CDataShow show, CProjectInfo proInfo)
        {
            this.InputChangeData = false;
            this.dataShow = show;
            m_proInfo = proInfo;
            this.IsModifyTable = false;
            // On the first call MSList is still the empty initial list, so the first call always
            // rebuilds.
            if (this.MSList == null || this.MSList.Count <= 0 || this.MSList.Count != this.m_proInfo.m_data.DetailList.Count)
            {
                this.IsModifyTable = true;
            }
            else
            {
                bool eq = true;
                if (this.tableHeaders.Count != this.m_proInfo.m_data.DetailHeaders.Count)
                {
                    eq = false;
                }
                if (eq)
                {
                    for (int i = 0; i < this.tableHeaders.Count && i < this.m_proInfo.m_data.DetailHeaders.Count; i++)
                    {
                        if (this.tableHeaders[i].Name != this.m_proInfo.m_data.DetailHeaders[i].Name ||
                            this.tableHeaders[i].Unit != this.m_proInfo.m_data.DetailHeaders[i].Unit)
                        {
                            eq = false;
                            break;
                        }
                    }
                }
                this.IsModifyTable = !eq;
            }
            // MSList is assigned before the rebuild so that the row count and the fill loops use
            // the new rows.
            this.MSList = this.m_proInfo.m_data.DetailList;
            if (this.IsModifyTable)
            {
                this.tableHeaders = this.m_proInfo.m_data.DetailHeaders;
                this.ChanCount = this.m_proInfo.m_data.detailChanCount;
                // The column width is based on the control's Width, with the ColWidth setter's
                // minimum of 75 applied.
                this.ColWidth = (int)((this.Width - BarWidth) / this.ChanCount);
                this.ColHeaders = new sTableItem[this.ChanCount];
                // Every existing merge is undone first, so header spans and stage merges from an
                // earlier layout do not survive into the new one. For an unmerged cell the range
                // is 1 by 1.
                for (int i = 0; i < this.sheet.Rows; i++)
                {
                    for (int j = 0; j < this.sheet.Columns; j++)
                    {
                        RangePosition rp = this.sheet.Cells[i, j].PositionAsRange;
                        this.sheet.UnmergeRange(i, j, rp.Rows, rp.Cols);
                    }
                }

                // Two header rows plus one row per data item. An empty list gives a sheet of 2
                // rows.
                int currentRow = this.MSList == null || this.MSList.Count <= 0 ? 0 : this.MSList.Count;
                this.sheet.SetRows(currentRow + 2);
                this.sheet.SetCols(this.ChanCount);
                this.sheet.SetRowsHeight(0, this.sheet.Rows, 32);
                this.sheet.SetColumnsWidth(0, this.sheet.Columns, (ushort)this.ColWidth);
                // Text format keeps values such as times and fixed-decimal numbers exactly as
                // written, instead of letting the grid parse them.
                this.sheet.SetRangeDataFormat(0, 0, this.sheet.Rows, this.sheet.Columns, unvell.ReoGrid.DataFormat.CellDataFormatFlag.Text);
                // The built-in selection frame is hidden because LineChangeColor marks the
                // selected row by its background.
                this.sheet.SelectionStyle = WorksheetSelectionStyle.None;
                this.sheet.CellMouseDown += OnCellMouseDown;
                this.sheet.BeforeCellEdit += DataPreChange;
                this.sheet.CellDataChanged += OnCellDataChanged;
                // Solid black borders go on every cell. The base style then centres the text and
                // gives every cell a grey background at 13 points, before the data rows get their
                // own colours.
                this.sheet.SetRangeBorders(0, 0, this.sheet.Rows, this.sheet.Columns, BorderPositions.All,
                    new RangeBorderStyle() { Color = new SolidColor("#000000"), Style = BorderLineStyle.Solid });
                this.sheet.SetRangeStyles(0, 0, this.sheet.Rows, this.sheet.Columns, new WorksheetRangeStyle
                {
                    Flag = PlainStyleFlag.HorizontalAlign | PlainStyleFlag.VerticalAlign
                    | PlainStyleFlag.TextColor | PlainStyleFlag.BackColor | PlainStyleFlag.FontSize,
                    HAlign = ReoGridHorAlign.Center,
                    VAlign = ReoGridVerAlign.Middle,
                    TextColor = new SolidColor("#000000"),
                    BackColor = new SolidColor("#eeeeee"),
                    FontSize = 13f
                });
                // Each header writes Name plus Unit at its RowIndex and ColIndex, becomes
                // read-only and is merged over its span. The fill loops read ColHeaders[j] for
                // every column, so each column needs one header with a non-empty Property.
                for (int i = 0; i < this.tableHeaders.Count; i++)
                {
                    string headStrValue = this.tableHeaders[i].Name + this.tableHeaders[i].Unit;
                    // A header that spans more than one row puts the unit on a second line.
                    if (this.tableHeaders[i].RowSpan > 1)
                    {
                        headStrValue = this.tableHeaders[i].Name + "\r" + this.tableHeaders[i].Unit;
                    }
                    this.sheet[this.tableHeaders[i].RowIndex, this.tableHeaders[i].ColIndex] = headStrValue;
                    this.sheet.Cells[this.tableHeaders[i].RowIndex, this.tableHeaders[i].ColIndex].IsReadOnly = true;
                    this.sheet.MergeRange(this.tableHeaders[i].RowIndex, this.tableHeaders[i].ColIndex,
                        this.tableHeaders[i].RowSpan, this.tableHeaders[i].ColSpan);
                    if (this.tableHeaders[i].Property != string.Empty)
                    {
                        this.ColHeaders[this.tableHeaders[i].ColIndex] = this.tableHeaders[i];
                    }
                }
                // With no data the sheet keeps only its headers. Returning here also skips the
                // freeze and the final LineChangeColor.
                if (this.MSList == null || this.MSList.Count <= 0)
                {
                    return;
                }
                // The two header rows are frozen so they stay visible while the rows scroll.
                this.sheet.FreezeToCell(2, 0, FreezeArea.LeftTop);

                // headIndex walks ReferenceInfoList, one entry per stage. addDeleRowCount is the
                // number of rows already covered by the stages that have been merged.
                int headIndex = 0;
                int addDeleRowCount = 0;
                // Stage merging depends on ReferenceInfoList; with no entries the rows are filled
                // without merges.
                bool hasStages = this.m_proInfo.m_data.ReferenceInfoList.Count > 0;
                // Each data row is coloured by its ExpState: "Unload" rows use the Xie colours and
                // all other rows use the Jia colours. Then each column is filled with the
                // formatted property value and the column's read-only flag.
                for (int i = 2; i < this.MSList.Count + 2; i++)
                {
                    this.sheet.SetRangeStyles(i, 0, 1, this.sheet.Columns, new WorksheetRangeStyle
                    {
                        Flag = PlainStyleFlag.TextColor | PlainStyleFlag.BackColor,
                        TextColor = new SolidColor(this.MSList[i - 2].ExpState == "Unload" ? App.PrintPageInfo.TableStyleModel.FontColorXie.ToString() : App.PrintPageInfo.TableStyleModel.FontColorJia.ToString()),
                        BackColor = new SolidColor(this.MSList[i - 2].ExpState == "Unload" ? App.PrintPageInfo.TableStyleModel.BgColorXie.ToString() : App.PrintPageInfo.TableStyleModel.BGColorJia.ToString())
                    });
                    for (int j = 0; j < this.ChanCount; j++)
                    {
                        string ss = ShareElement.GetPropertyValue(this.MSList[i - 2], this.ColHeaders[j].Property);
                        this.sheet.Cells[i, j].Data = StringFormatConverter(ss, this.ColHeaders[j].StringFormat);
                        this.sheet.Cells[i, j].IsReadOnly = this.ColHeaders[j].IsReadOnly;
                    }
                    // When row index i - 2 reaches the first row after the current stage, column 0
                    // of that stage is merged. The merge covers the levelKongzaiCount rows just
                    // before row i. For example, with counts [3, 2] and 5 rows, at i = 5 the check
                    // 3 >= 3 + 0 holds, so sheet rows 2 to 4 are merged, addDeleRowCount becomes 3
                    // and headIndex becomes 1.
                    if (hasStages && i - 2 >= (this.m_proInfo.m_data.ReferenceInfoList[headIndex].levelKongzaiCount + addDeleRowCount))
                    {
                        this.sheet.MergeRange(i - this.m_proInfo.m_data.ReferenceInfoList[headIndex].levelKongzaiCount, 0,
                            this.m_proInfo.m_data.ReferenceInfoList[headIndex].levelKongzaiCount, 1);
                        addDeleRowCount += this.m_proInfo.m_data.ReferenceInfoList[headIndex++].levelKongzaiCount;
                    }
                }
                // No row follows the last stage, so its merge is never triggered inside the loop
                // and is done here. In the example above, the count is 2, so the merge starts at 5
                // + 2 - 2 = 5 and covers rows 5 and 6. A one-row stage needs no merge.
                if (hasStages && this.m_proInfo.m_data.ReferenceInfoList[headIndex].levelKongzaiCount > 1)
                {
                    this.sheet.MergeRange(this.MSList.Count + 2 - this.m_proInfo.m_data.ReferenceInfoList[headIndex].levelKongzaiCount,
                            0, this.m_proInfo.m_data.ReferenceInfoList[headIndex].levelKongzaiCount, 1);
                }

            }
            else
            {
                // The layout is unchanged, so the values are refilled on the existing cells with
                // the same property, format and read-only mapping.
                for (int i = 2; i < this.MSList.Count + 2; i++)
                {
                    for (int j = 0; j < this.ChanCount; j++)
                    {
                        string ss = ShareElement.GetPropertyValue(this.MSList[i - 2], this.ColHeaders[j].Property);
                        this.sheet.Cells[i, j].Data = StringFormatConverter(ss, this.ColHeaders[j].StringFormat);
                        this.sheet.Cells[i, j].IsReadOnly = this.ColHeaders[j].IsReadOnly;
                    }
                }
            }
            // The selection highlight is reapplied, because a refill or rebuild resets the cell
            // styles.
            this.LineChangeColor();
        }

        /// <summary>
        /// The edit is located through rowSelectedIndex and colSelectedIndex, which DataPreChange
        /// set, not through e.Cell. After validation, an undo point is saved, the new value is
        /// written into M_struct, and the project data is extracted again and redrawn.
        /// </summary>
        private void OnCellDataChanged(object sender, CellEventArgs e)
        {
            if (this.InputChangeData == false)
            {
                return;
            }
            // The flag is cleared before any cell write, so restoring the original text below
            // raises this event again only to return at once.
            this.InputChangeData = false;
            string editData = e.Cell.Data as string;
            // A negative value means the column is not a time column and gets the numeric checks
            // below.
            int colIndex = this.SelectFlag.IndexOf("Obversion");
            // b is the model's current value, formatted the way the cell shows it. It is written
            // back whenever the input is rejected or unchanged.
            string a = ShareElement.GetPropertyValue(this.MSList[this.rowSelectedIndex], this.ColHeaders[this.colSelectedIndex].Property);
            string b = StringFormatConverter(a, this.ColHeaders[this.colSelectedIndex].StringFormat);
            if (SelectFlag.IndexOf("Obversion") >= 0)
            {
                // Hours and minutes take one or two digits and must be followed by a colon, and
                // the seconds are optional. So "12:12:10" and "12:12:" pass, but "12:12" is
                // rejected.
                if (!Regex.IsMatch(editData, @"^(?<hour>\d{1,2}):(?<minute>\d{1,2}):((?<second>\d{1,2}))?$"))
                {
                    EvMessageBox msg = new EvMessageBox("请输入正确的时间格式，例如:12:12:10!", 0);
                    msg.ShowDialog();
                    this.sheet.Cells[this.rowSelectedIndex + 2, this.colSelectedIndex].Data = b;
                    return;
                }
            }
            if (colIndex < 0)
            {
                // An unchanged value restores the formatted original and stops, so no undo step is
                // saved and no refresh occurs; a non-numeric entry is rejected and the original
                // restored.
                if (editData != null && this.PreValue != editData && !float.TryParse(editData, out _))
                {
                    EvMessageBox msg = new EvMessageBox("请输入正确的数值！", 0);
                    msg.ShowDialog();
                    this.sheet.Cells[this.rowSelectedIndex + 2, this.colSelectedIndex].Data = b;
                    return;
                }
                // The comparison is numeric with a tolerance, so "1.5" and "1.50" count as
                // unchanged.
                if (this.PreValue == editData || Math.Abs(Convert.ToSingle(this.PreValue) - Convert.ToSingle(editData)) < 0.000001f)
                {
                    this.sheet.Cells[this.rowSelectedIndex + 2, this.colSelectedIndex].Data = b;
                    return;
                }
            }
            float CefB = this.m_proInfo.m_ParaSetInit.GetArea();//用于每一次单位换算
            // The undo point is taken before any M_struct field changes, so undo returns to the
            // state before this edit.
            this.m_proInfo.m_data.SaveOperation(OperationType.Data);//保存上一次数据操作

            Data_Struct m = this.m_proInfo.m_data.M_struct[this.rowSelectedIndex];
            if (SelectFlag.IndexOf("Obversion") >= 0)
            {
                // The first 11 characters of StrTime are kept and everything after them is
                // replaced by the typed time.
                m.StrTime = m.StrTime.Substring(0, 11) + editData.ToString();
            }
            else if (SelectFlag.IndexOf("LoadArray") >= 0)
            {
                // "LoadArray" must be tested before "Load", because "Load" also matches it. The
                // array index is made of the digits in the property name, so "LoadArray3" gives 3.
                // Values are scaled by CefB.
                int popIndex = Convert.ToInt32(Regex.Replace(this.SelectFlag, @"[^0-9]+", ""));
                this.m_proInfo.m_data.M_struct[this.rowSelectedIndex].LoadArray[popIndex] = Convert.ToSingle(editData) * CefB;
            }
            else if (SelectFlag.IndexOf("Load") >= 0)
            {
                // With a single load, Hezai stores the entered value times CefB, and YouYa follows
                // the linear map FA * Hezai + FB, with a floor of 0. For example, FA = 0.5, FB =
                // -2 and Hezai = 2 give -1, which is stored as 0.
                if (!this.m_proInfo.MultiLoad)
                {
                    m.Hezai = Convert.ToSingle(editData) * CefB;
                    m.YouYa = this.m_proInfo.m_ParaSetConversion.FA * m.Hezai + this.m_proInfo.m_ParaSetConversion.FB;
                    if (m.YouYa <= 0)
                    {
                        m.YouYa = 0.0f;
                    }
                }
                else
                {
                    // With several loads, the change in the total is shared evenly among the
                    // checked loads. For example, a change from 100 to 130 with CefB = 1 and 3
                    // checked loads adds 10 to each. LoadUsed is indexed in step with LoadArray.
                    int count = this.m_proInfo.m_ParaSetExpPara.LoadUsed.Count(v => v);//获取勾选个数
                    float add = (Convert.ToSingle(editData) * CefB - Convert.ToSingle(this.PreValue) * CefB) / count;
                    for (int i = 0; i < m.LoadArray.Length; i++)
                    {
                        if (this.m_proInfo.m_ParaSetExpPara.LoadUsed[i])
                        {
                            m.LoadArray[i] += add;
                        }
                    }
                }
            }
            else if (SelectFlag.IndexOf("DisArray") >= 0)
            {
                // Displacement values are stored into Pile without scaling by the area.
                int popIndex = Convert.ToInt32(Regex.Replace(this.SelectFlag, @"[^0-9]+", ""));
                m_proInfo.m_data.M_struct[this.rowSelectedIndex].Pile[popIndex] = Convert.ToSingle(editData);
            }
            else if (this.SelectFlag.IndexOf("KongZai") >= 0)
            {
                // The stage column is merged, so one edit applies to every row of the merged
                // range. rp.Row is the range's first sheet row, so rp.Row + j - 2 gives the
                // M_struct index. For example, sheet rows 2 to 4 update items 0 to 2.
                RangePosition rp = this.sheet.Cells[this.rowSelectedIndex + 2, this.colSelectedIndex].PositionAsRange;
                for (int j = 0; j < rp.Rows; j++)
                {
                    if (this.m_proInfo.m_horizontalSpecification != HorizontalSpecification.Cycle ||
                        m_proInfo.m_data.M_struct[rp.Row + j - 2].Kongzai > 0.001f)//循环控载时,空载为0的,数值锁定不修改
                    {
                        m_proInfo.m_data.M_struct[rp.Row + j - 2].Kongzai = Convert.ToSingle(editData) * CefB;
                    }
                }
            }

            // The data is extracted again from the updated M_struct, and the owning view redraws
            // with RefreshTable false. The row and level operations pass true instead.
            this.m_proInfo.m_data.ExtractData();
            this.dataShow.InitTable(this.m_proInfo, false, RefreshStyle.RefreshAll);
        }

        /// <summary>
        /// This runs when a cell edit starts. It records the target row and column, the column
        /// property and the starting text, arms InputChangeData for OnCellDataChanged, and moves
        /// the highlight.
        /// </summary>
        private void DataPreChange(object sender, CellBeforeEditEventArgs e)
        {
            this.rowSelectedIndex = e.Cell.Row - 2;
            this.colSelectedIndex = e.Cell.Column;
            this.SelectFlag = this.ColHeaders[this.colSelectedIndex].Property;
            this.PreValue = e.EditText;
            this.InputChangeData = true;
            this.LineChangeColor();
        }

        /// <summary>
        /// It updates the selection the same way DataPreChange does, but without arming an edit, so
        /// a plain click never triggers write-back.
        /// </summary>
        private void OnCellMouseDown(object sender, CellMouseEventArgs e)
        {
            this.rowSelectedIndex = e.Cell.Row - 2;
            this.colSelectedIndex = e.Cell.Column;
            this.SelectFlag = this.ColHeaders[this.colSelectedIndex].Property;
            this.LineChangeColor();
        }

        /// <summary>
        /// The menu is rebuilt each time it opens, so the enabled states reflect the current data.
        /// Most items need at least one row in M_struct. Undo and add-unload data use their own
        /// checks. Start build is enabled only when there are no rows at all.
        /// </summary>
        private void ShowMenu(object sender, ContextMenuEventArgs e)
        {
            ContextMenu cm = new ContextMenu();
            MenuItem mi = new MenuItem();
            mi.Header = "撤销";
            mi.Click += new RoutedEventHandler(OnRevoke);
            mi.IsEnabled = CanRevoke();
            cm.Items.Add(mi);

            cm.Items.Add(new Separator());
            mi = new MenuItem();
            mi.Header = "在此行之前插入一行";
            mi.Click += new RoutedEventHandler(OnInsertRowBeforeThisRow);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "在此行之后插入一行";
            mi.Click += new RoutedEventHandler(OnInsertRowAfterThisRow);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "删除当前行";
            mi.Click += new RoutedEventHandler(OnDeleteRow);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);

            cm.Items.Add(new Separator());
            mi = new MenuItem();
            mi.Header = "在此级之前插入一级";
            mi.Click += new RoutedEventHandler(OnInsertLevelBeforeThisLevel);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "在此级之后插入一级";
            mi.Click += new RoutedEventHandler(OnInsertLevelAfterThisLevel);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "删除当前级";
            mi.Click += new RoutedEventHandler(OnDeleteLevel);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);

            cm.Items.Add(new Separator());
            mi = new MenuItem();
            mi.Header = "以后全乘";
            mi.Click += new RoutedEventHandler(OnMultiplyAllLater);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "以后全加";
            mi.Click += new RoutedEventHandler(OnAddAllLater);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "压力归准";
            mi.Click += new RoutedEventHandler(OnPressureCalibration);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "位移取反";
            mi.Click += new RoutedEventHandler(OnDisplacementInversion);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "曲线平移";
            mi.Click += new RoutedEventHandler(OnCurveTranslation);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count > 0;
            cm.Items.Add(mi);
            mi = new MenuItem();
            mi.Header = "添加卸载数据";
            mi.Click += new RoutedEventHandler(OnAddUninstallData);
            mi.IsEnabled = CanAddUninstallData();
            cm.Items.Add(mi);

            mi = new MenuItem();
            mi.Header = "开始生成";
            mi.Click += new RoutedEventHandler(OnStartBuild);
            mi.IsEnabled = this.m_proInfo.m_data.M_struct.Count <= 0;
            cm.Items.Add(mi);

            cm.IsOpen = true;
        }

        /// <summary>
        /// With an empty undo stack this does nothing. Otherwise it undoes one operation and
        /// redraws with RefreshTable true.
        /// </summary>
        internal void OnRevoke(object sender, RoutedEventArgs e)
        {
            if (this.m_proInfo.m_dataUndo.Operation.Count == 0)
            {
                return;
            }
            this.m_proInfo.m_data.UndoOperation();
            this.dataShow.InitTable(this.m_proInfo, true, RefreshStyle.RefreshAll);
        }

        /// <summary>
        /// Returns true only when the application has at least one project and this project's undo
        /// stack is not empty.
        /// </summary>
        internal bool CanRevoke()
        {
            if (App.AppFile.ProInfos.Count > 0 && this.m_proInfo.m_dataUndo.Operation.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The six row and level handlers differ only in the type code (0 to 5) and the message
        /// they pass to OperateType.
        /// </summary>
        internal void OnInsertRowBeforeThisRow(object sender, RoutedEventArgs e)
        {
            this.OperateType(0, "请选择插入点！");
        }

        internal void OnInsertRowAfterThisRow(object sender, RoutedEventArgs e)
        {
            this.OperateType(1, "请选择插入点！");
        }

        internal void OnDeleteRow(object sender, RoutedEventArgs e)
        {
            this.OperateType(2, "请选择要删除的行！");
        }

        internal void OnInsertLevelBeforeThisLevel(object sender, RoutedEventArgs e)
        {
            this.OperateType(3, "请选择插入点！");
        }

        internal void OnInsertLevelAfterThisLevel(object sender, RoutedEventArgs e)
        {
            this.OperateType(4, "请选择插入点！");
        }

        internal void OnDeleteLevel(object sender, RoutedEventArgs e)
        {
            this.OperateType(5, "请选择要删除的一级！");
        }

        /// <summary>
        /// Nothing changes until a data row is selected. The selection is adjusted after the call:
        /// inserting before shifts the selected row down by one, deleting a row or inserting a
        /// level clears the selection, and inserting a row after or deleting a level keeps it. Each
        /// case then redraws with RefreshTable true.
        /// </summary>
        private void OperateType(int type, string strMsg)
        {
            if (this.rowSelectedIndex < 0)
            {
                EvMessageBox msg = new EvMessageBox(strMsg, 0);
                msg.ShowDialog();
                return;
            }
            if (type == 0)
            {
                this.m_proInfo.m_data.InsertRowBeforeThisRow(this.rowSelectedIndex);
                // The selection follows the same data row. For example, if row 4 is selected and a
                // row is inserted before it, that row is now row 5.
                this.rowSelectedIndex++;
            }
            else if (type == 1)
            {
                this.m_proInfo.m_data.InsertRowAfterThisRow(this.rowSelectedIndex);
            }
            else if (type == 2)
            {
                this.m_proInfo.m_data.DeleteRow(this.rowSelectedIndex);
                this.rowSelectedIndex = -1;
            }
            else if (type == 3)
            {

                this.m_proInfo.m_data.InsertLevelBeforeThisLevel(this.rowSelectedIndex);
                this.rowSelectedIndex = -1;
            }
            else if (type == 4)
            {
                this.m_proInfo.m_data.InsertLevelAfterThisLevel(this.rowSelectedIndex);
                this.rowSelectedIndex = -1;
            }
            else if (type == 5)
            {
                this.m_proInfo.m_data.DeleteLevel(this.rowSelectedIndex, CurveSource.Detail);
            }
            this.dataShow.InitTable(this.m_proInfo, RefreshTable: true, RefreshStyle.RefreshAll);
        }

        /// <summary>
        /// Requires a selected data row, then passes the selected column's property to the
        /// overload.
        /// </summary>
        internal void OnMultiplyAllLater(object sender, RoutedEventArgs e)
        {
            if (this.rowSelectedIndex < 0)
            {
                EvMessageBox msg = new EvMessageBox("请选择乘入点！", 0);
                msg.ShowDialog();
                return;
            }
            this.OnMultiplyAllLater(this.SelectFlag);
        }

        /// <summary>
        /// Only load and displacement columns are accepted, and "Load" also covers the LoadArray
        /// columns. The dialog opens in mode 1 with 0 as its start value. An accepted non-zero
        /// factor is applied from the selected row onward. A cancel or a zero leaves the data
        /// unchanged.
        /// </summary>
        private void OnMultiplyAllLater(string strFlag)
        {
            if (!strFlag.Contains("Load") && !strFlag.Contains("DisArray"))
            {
                EvMessageBox msg = new EvMessageBox("该列不可执行\"以后全乘\"操作！", 0);
                msg.ShowDialog();
                return;
            }
            EditValuePopWin blockMEd = new EditValuePopWin();
            blockMEd.SetValue(1, 0f);
            blockMEd.Owner = Application.Current.MainWindow;
            bool? flag = blockMEd.ShowDialog();
            if (flag.HasValue && flag.GetValueOrDefault())
            {
                float EditValue = blockMEd.editValue;
                if (EditValue != 0)
                {
                    this.m_proInfo.m_data.MultiplyAllLater(EditValue, this.rowSelectedIndex, this.SelectFlag);
                    this.dataShow.InitTable(this.m_proInfo, false, RefreshStyle.RefreshAll);
                }
            }
        }

        /// <summary>
        /// Accepted columns are load, displacement and time ("Obversion"). Load and displacement
        /// columns open the dialog in mode 0. Time columns open it in mode 10 and are refused under
        /// the Cycle horizontal specification. A non-zero value is added from the selected row
        /// onward.
        /// </summary>
        internal void OnAddAllLater(object sender, RoutedEventArgs e)
        {
            if (this.rowSelectedIndex < 0)
            {
                EvMessageBox msg = new EvMessageBox("请选择加入点！", 0);
                msg.ShowDialog();
                return;
            }
            if (!SelectFlag.Contains("Load") && !SelectFlag.Contains("DisArray") && !SelectFlag.Contains("Obversion"))
            {
                EvMessageBox msg = new EvMessageBox("该列不可执行\"以后全加\"操作！", 0);
                msg.ShowDialog();
                return;
            }
            int type = 0;
            if (SelectFlag.Contains("Load") || SelectFlag.Contains("DisArray") || SelectFlag.Contains("LoadArray"))
            {
                type = 0;
            }
            else
            {
                if (this.m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    EvMessageBox msg = new EvMessageBox("该列不可执行\"以后全加\"操作！", 0);
                    msg.ShowDialog();
                    return;
                }
                type = 10;
            }
            EditValuePopWin blockMEd = new EditValuePopWin();
            blockMEd.SetValue(type, 0f);
            blockMEd.Owner = Application.Current.MainWindow;
            bool? flag = blockMEd.ShowDialog();
            if (flag.HasValue && flag.GetValueOrDefault())
            {
                float EditValue = blockMEd.editValue;
                if (EditValue != 0)
                {
                    this.m_proInfo.m_data.AddAllLater(EditValue, this.rowSelectedIndex, this.SelectFlag);
                    this.dataShow.InitTable(m_proInfo, false, RefreshStyle.RefreshAll);
                }
            }
        }

        /// <summary>
        /// Runs the calibration on the whole data set. It needs no selection and redraws without a
        /// table rebuild.
        /// </summary>
        internal void OnPressureCalibration(object sender, RoutedEventArgs e)
        {
            this.m_proInfo.m_data.PressureCalibration();
            this.dataShow.InitTable(this.m_proInfo, false, RefreshStyle.RefreshAll);
        }

        /// <summary>
        /// An undo point of type View is saved before isReverse is toggled and the displacements
        /// are inverted, so one undo reverses both.
        /// </summary>
        internal void OnDisplacementInversion(object sender, RoutedEventArgs e)
        {
            this.m_proInfo.m_data.SaveOperation(OperationType.View);
            this.m_proInfo.isReverse = !this.m_proInfo.isReverse;
            this.m_proInfo.m_data.DisplacementInversion();
            this.dataShow.InitTable(this.m_proInfo, false, RefreshStyle.RefreshAll);
        }

        /// <summary>
        /// Opens the dialog in mode 2. An accepted non-zero offset shifts the curve, and zero or
        /// cancel changes nothing.
        /// </summary>
        internal void OnCurveTranslation(object sender, RoutedEventArgs e)
        {
            EditValuePopWin blockMEd = new EditValuePopWin();
            blockMEd.SetValue(2, 0f);
            blockMEd.Owner = Application.Current.MainWindow;
            bool? flag = blockMEd.ShowDialog();
            if (flag.HasValue && flag.GetValueOrDefault())
            {
                float EditValue = blockMEd.editValue;
                if (EditValue != 0)
                {
                    this.m_proInfo.m_data.CurveTranslation(EditValue);
                    this.dataShow.InitTable(this.m_proInfo, false, RefreshStyle.RefreshAll);
                }
            }
        }

        /// <summary>
        /// The checks short-circuit, so JudgeAddXieZai runs only when a file is open and there is
        /// at least one row.
        /// </summary>
        internal bool CanAddUninstallData()
        {
            return App.AppFile.IsOpen && this.m_proInfo.m_data.M_struct.Count > 0 && this.m_proInfo.m_data.JudgeAddXieZai();
        }

        /// <summary>
        /// Adds the unload data, then redraws with RefreshTable true, since the number of rows
        /// changes.
        /// </summary>
        internal void OnAddUninstallData(object sender, RoutedEventArgs e)
        {
            this.m_proInfo.m_data.AddUninstallData();
            this.dataShow.InitTable(this.m_proInfo, RefreshTable: true, RefreshStyle.RefreshAll);
        }

        /// <summary>
        /// Runs HandleMenual.Doit and then rebuilds the table. The menu enables this only when
        /// there is no data yet.
        /// </summary>
        internal void OnStartBuild(object sender, RoutedEventArgs e)
        {
            HandleMenual handleMenual = new HandleMenual();
            handleMenual.Doit();
            this.dataShow.InitTable(this.m_proInfo, RefreshTable: true, RefreshStyle.RefreshAll);
        }
        /// <summary>
        /// Uses the same width formula as SelectMS and applies it to every current column.
        /// </summary>
        private void OnSizeChange(object sender, SizeChangedEventArgs e)
        {
            this.ColWidth = (int)((this.Width - BarWidth) / this.ChanCount);
            this.sheet.SetColumnsWidth(0, this.sheet.Columns, (ushort)this.ColWidth);
        }

        /// <summary>
        /// A null format returns the text unchanged. "HH:mm:ss" parses the text as a date and keeps
        /// only its time. Any format containing "F" parses the text as a float and formats it, so
        /// "3.14159" with "F2" gives "3.14". All other formats return the text as it is.
        /// </summary>
        private string StringFormatConverter(string value, string stringFormat)
        {
            if (stringFormat == null)
            {
                return value;
            }
            else if (stringFormat == "HH:mm:ss")
            {
                return Convert.ToDateTime(value).ToString("HH:mm:ss");
            }
            else if (stringFormat.IndexOf("F") >= 0)
            {
                return string.Format("{0:" + stringFormat + "}", Convert.ToSingle(value));
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Both indexes are bounds-checked against the data rows, Rows - 2, so header rows and
        /// stale indexes are skipped. The previous row gets back its Unload or load colours. The
        /// selected row gets a CadetBlue background, but its text colour is left alone. The view
        /// then scrolls to the row and marks the point on the curve.
        /// </summary>
        public void LineChangeColor()
        {
            if (this.LastSelRow >= 0 && this.LastSelRow < this.sheet.Rows - 2)
            {
                SolidColor bColor = new SolidColor(this.MSList[this.LastSelRow].ExpState == "Unload" ? App.PrintPageInfo.TableStyleModel.BgColorXie.ToString() : App.PrintPageInfo.TableStyleModel.BGColorJia.ToString());
                SolidColor tColor = new SolidColor(this.MSList[this.LastSelRow].ExpState == "Unload" ? App.PrintPageInfo.TableStyleModel.FontColorXie.ToString() : App.PrintPageInfo.TableStyleModel.FontColorJia.ToString());
                for (int i = 0; i < this.ChanCount; i++)
                {
                    this.sheet.Cells[this.LastSelRow + 2, i].Style.BackColor = bColor;
                    this.sheet.Cells[this.LastSelRow + 2, i].Style.TextColor = tColor;
                }
            }
            if (this.rowSelectedIndex >= 0 && this.rowSelectedIndex < this.sheet.Rows - 2)
            {
                for (int i = 0; i < this.ChanCount; i++)
                {
                    this.sheet.Cells[this.rowSelectedIndex + 2, i].Style.BackColor = new SolidColor(Colors.CadetBlue.ToString());
                }
                // Scrolls to column 1 of the selected row, so the row comes into view.
                this.sheet.ScrollToCell(this.rowSelectedIndex + 2, 1);
                this.MarkCurvePoint();
            }
        }

        /// <summary>
        /// Checks radio button 0 of the wave panel under the Cycle horizontal specification and
        /// button 2 otherwise. Unless column 0 is selected, it then points the wave data at the
        /// selected row index and requests a redraw.
        /// </summary>
        private void MarkCurvePoint()
        {
            WavePanel wave = this.dataShow.WavePanel;
            if (this.m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                (wave.RadioPanel.Children[0] as System.Windows.Controls.RadioButton).IsChecked = true;
            }
            else
            {
                (wave.RadioPanel.Children[2] as System.Windows.Controls.RadioButton).IsChecked = true;
            }
            if (this.colSelectedIndex != 0)
            {
                wave.waveBase.m_WaveData.GetPointIndex = this.rowSelectedIndex;
                wave.waveBase.IsReDraw = true;
            }
        }
    }
}
