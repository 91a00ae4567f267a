/*
 * Shows the summary rows of a project as a grid table: a header grid built from header items and a
 * body grid with one text box per row and column, each bound two-way to a property of a row
 * object. SelectMS is the entry point and must run first, because it sets m_proInfo, ChanCount and
 * the column width that every other method uses. It either rebuilds the whole table or only
 * rewrites cell texts through ChangeData. Each body cell carries a tag of the form
 * "row-column-property". ChangeData, Row_MouseDown and LineChangeColor parse that tag to locate
 * the cell. A click stores the row in rowSelectedIndex, recolours the rows and tells the current
 * tab's wave panel which point to mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace TELVILIA
{
    /// <summary>
    /// SummaryDataTable.xaml 的交互逻辑
    /// </summary>
    public partial class SummaryDataTable : UserControl
    {
        /// <summary>
        /// Row objects behind the body cells. DataFilling and ChangeData replace it by reference
        /// with the project's SummaryList, and SelectMS compares its count with DetailList to
        /// decide whether a rebuild is needed.
        /// </summary>
        List<SummaryDataModel> MSList = new List<SummaryDataModel>();

        /// <summary>
        /// One brush shared by every header border and body cell border.
        /// </summary>
        SolidColorBrush borderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#666666"));
        
        const double borderThickness = 0.6;

        /// <summary>
        /// Lower limit in pixels for a data column. BarWidth keeps room for the scroll bar, and
        /// RowHeight is the pixel height of every header and body row.
        /// </summary>
        const int ColMinWidth = 70;
        const float BarWidth = 26,  //滚动条预留宽度
             RowHeight = 32;

        /// <summary>
        /// RowCount is the number of header rows, ChanCount the number of data columns and fWidth
        /// the current width of one column in pixels.
        /// </summary>
        CProjectInfo m_proInfo;
        int RowCount, ChanCount, fWidth;

        /// <summary>
        /// Header items used for the last full layout. SelectMS compares them with the project's
        /// DetailHeaders.
        /// </summary>
        List<sTableItem> tableHeaders;
        /// <summary>
        /// One entry per data column, in column order, giving the bound property path and its
        /// string format.
        /// </summary>
        List<CellFormat> tableCell = new List<CellFormat>();

        /// <summary>
        /// Index of the highlighted row, or -1 when no row has been clicked.
        /// </summary>
        public int rowSelectedIndex = -1;

        public SummaryDataTable()
        {
            InitializeComponent();
        }

        ///在静载试验数据处理窗口调用
        public void SelectMS(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
            // A quick refresh is possible only when a table has already been built with at least
            // one row.
            if (tableHeaders != null && MSList != null && MSList.Count > 0)
            {
                // SequenceEqual compares item by item with the default equality of sTableItem, so
                // any added, removed or changed item forces a rebuild.
                bool re = !tableHeaders.SequenceEqual(m_proInfo.m_data.DetailHeaders);//测点数量变化
                if (MSList.Count != m_proInfo.m_data.DetailList.Count)//加卸载级数变化
                    re = true;
                if (!re)
                {
                    // Keeps the existing cells and bindings and only rewrites their texts.
                    ChangeData();
                    return;
                }
            }

            tableHeaders = m_proInfo.m_data.SummaryHeaders;     //切换按钮时更新（原始数据）
            ChanCount = m_proInfo.m_data.summaryChanCount;      //切换按钮时更新（通道数量）
            // Divides the free width evenly among the columns. For example, a Width of 800 with 9
            // columns gives (800 - 26) / 9 = 86 pixels; with 12 columns it gives 64, which is
            // raised to 70.
            fWidth = (int)((this.Width - BarWidth) / ChanCount);
            if (fWidth < ColMinWidth) fWidth = ColMinWidth;
            // The header grid is emptied fully so that old headers and definitions do not pile up
            // under the new ones.
            SummaryHead.Children.Clear();
            SummaryHead.RowDefinitions.Clear();
            SummaryHead.ColumnDefinitions.Clear();

            // Cycle tests get three header rows; all others get two.
            RowCount = m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle ? 3 : 2;

            for (int i = 0; i < RowCount; i++)
            {
                RowDefinition row = new RowDefinition();
                row.Height = new GridLength(RowHeight, GridUnitType.Pixel);
                SummaryHead.RowDefinitions.Add(row);
            }
            for (int i = 0; i < ChanCount; i++)
            {
                ColumnDefinition col = new ColumnDefinition();
                col.Width = new GridLength(fWidth, GridUnitType.Pixel);
                SummaryHead.ColumnDefinitions.Add(col);
            }
            ///添加列使矩阵数量正常，因xaml至少需要2行2列
            ColumnDefinition colend = new ColumnDefinition();
            colend.Width = new GridLength(10, GridUnitType.Pixel);
            SummaryHead.ColumnDefinitions.Add(colend);
            // Each header is placed at its own row and column with its spans, so a header that
            // spans cells covers the cells below or beside it.
            for (int i = 0; i < tableHeaders.Count; i++)
            {
                Border tbh = new Border();
                string str = tableHeaders[i].Name + tableHeaders[i].Unit;
                TextBlock cell = new TextBlock() { Text = str, Style = this.FindResource("CellHeaderStyle") as Style };
                tbh.Child = cell;
                tbh.BorderBrush = borderBrush;
                tbh.BorderThickness = new Thickness(borderThickness);
                SummaryHead.Children.Add(tbh);
                Grid.SetRow(tbh, tableHeaders[i].RowIndex);
                Grid.SetColumn(tbh, tableHeaders[i].ColIndex);
                Grid.SetRowSpan(tbh, tableHeaders[i].RowSpan);
                Grid.SetColumnSpan(tbh, tableHeaders[i].ColSpan);
            }

            // Must run before the body is generated, because GenerateTableContent reads tableCell
            // by column index.
            GetTableCellProperty(tableHeaders);

            // The body is built only when M_struct has entries; otherwise the body grid is left as
            // it was.
            if (m_proInfo.m_data.M_struct.Count > 0)
            {
                DataFilling();   //是否有数据
                // Reapplies the selection highlight to the newly created cells.
                LineChangeColor();
            }
        }

        /// <summary>
        /// 改变窗口大小以节点表格大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnChangeSize(object sender, SizeChangedEventArgs e)
        {
            // Same width rule as in SelectMS, with a floor of ColMinWidth.
            fWidth = (int)((this.Width - BarWidth) / ChanCount);
            if (fWidth < ColMinWidth) fWidth = ColMinWidth;
            // The loop stops at the smallest of the three counts. If TableList has no columns yet,
            // nothing is resized here, not even the header.
            for (int i = 0; i < SummaryHead.ColumnDefinitions.Count && i < ChanCount && i < TableList.ColumnDefinitions.Count; i++)
            {
                SummaryHead.ColumnDefinitions[i].Width = new GridLength(fWidth, GridUnitType.Pixel);
                TableList.ColumnDefinitions[i].Width = new GridLength(fWidth, GridUnitType.Pixel);
            }
            // The outer grids get the total data width. For example, 9 columns of 86 pixels give
            // 774.
            HeadGrid.ColumnDefinitions[0].Width = new GridLength(ChanCount * fWidth, GridUnitType.Pixel);
            DataGrid.ColumnDefinitions[0].Width = new GridLength(ChanCount * fWidth, GridUnitType.Pixel);
        }

        void GetTableCellProperty(List<sTableItem> tableHeaders)
        {
            tableCell.Clear();
            // For each column, the first header at that column with ColSpan 1 gives the cell
            // format. Group headers that span several columns are passed over.
            for (int i = 0; i < ChanCount; i++)
            {
                foreach (sTableItem s in tableHeaders)
                {
                    if (s.ColIndex == i && s.ColSpan == 1)
                    {
                        tableCell.Add(new CellFormat() { Property = s.Property, IsReadOnly = s.IsReadOnly, StringFormat = s.StringFormat });
                        break;
                    }
                }
            }
        }

        public void DataFilling()
        {
            // Takes the project's list by reference, so edits made through the bindings change the
            // project data directly.
            MSList = m_proInfo.m_data.SummaryList;
            GenerateTableContent();
        }

        public void GenerateTableContent()
        {
            // Clears all old cells and definitions before rows and columns are laid out again from
            // MSList and ChanCount.
            TableList.Children.Clear();
            TableList.RowDefinitions.Clear();
            TableList.ColumnDefinitions.Clear();
            for (int i = 0; i < MSList.Count; i++)
            {
                RowDefinition row = new RowDefinition();
                row.Height = new GridLength(RowHeight, GridUnitType.Pixel);
                TableList.RowDefinitions.Add(row);
            }

            for (int i = 0; i < ChanCount; i++)
            {
                ColumnDefinition col = new ColumnDefinition();
                col.Width = new GridLength(fWidth, GridUnitType.Pixel);
                TableList.ColumnDefinitions.Add(col);
            }

            for (int i = 0; i < MSList.Count; i++)
            {
                for (int j = 0; j < ChanCount; j++)
                {
                    // tableCell needs at least ChanCount entries, because it is indexed by column
                    // here.
                    Binding myBinding = new Binding(tableCell[j].Property);
                    myBinding.Source = MSList[i];
                    myBinding.Mode = BindingMode.TwoWay;
                    myBinding.StringFormat = tableCell[j].StringFormat;
                    // The source is updated on every keystroke, not only when the box loses focus.
                    myBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    TextBox cell = new TextBox() { Style = this.FindResource("CellStyle") as Style };
                    cell.SetBinding(TextBox.TextProperty, myBinding);
                    cell.HorizontalContentAlignment = HorizontalAlignment.Center;
                    cell.VerticalContentAlignment = VerticalAlignment.Center;
                    cell.BorderBrush = borderBrush;
                    cell.BorderThickness = new Thickness(borderThickness);
                    // The tag holds the position as text. For example, row 3, column 2 with
                    // property P gives "3-2-P", and later code splits it on '-'.
                    cell.Tag = string.Format("{0}-{1}-{2}", i, j, tableCell[j].Property);
                    // The preview event is raised before the text box handles the click itself, so
                    // a row is selected by any click in it.
                    cell.PreviewMouseDown += Row_MouseDown;
                    // A row gets the unloading colours when the previous row's Load is more than
                    // 0.1 higher. For example, 400 followed by 300 qualifies. Rows 0 and 1 always
                    // get the loading colours.
                    if (i > 1 && MSList[i - 1].Load - MSList[i].Load > 0.1)
                    {
                        cell.Foreground = new SolidColorBrush(App.PrintPageInfo.TableStyleModel.FontColorXie);
                        cell.Background = new SolidColorBrush(App.PrintPageInfo.TableStyleModel.BgColorXie);
                    }
                    else
                    {
                        cell.Foreground = new SolidColorBrush(App.PrintPageInfo.TableStyleModel.FontColorJia);
                        cell.Background = new SolidColorBrush(App.PrintPageInfo.TableStyleModel.BGColorJia);
                    }
                    TableList.Children.Add(cell);
                    Grid.SetRow(cell, i);
                    Grid.SetColumn(cell, j);
                }
            }
        }

        /// <summary>
        /// 数据变化刷新的时机！
        /// </summary>
        public void ChangeData()
        {
            MSList = m_proInfo.m_data.SummaryList;
            // Decimal places come from the settings. For example, WeiShu 2 gives "F2", so 1.5 is
            // shown as "1.50". Load uses the project's Dot value.
            string ndlfmt = string.Format("F{0}", m_proInfo.m_ParaSetData.WeiShu);
            string datafmt = string.Format("F{0}", m_proInfo.Dot);
            ///位移的小数位数跟随测试数据
            foreach (TextBox child in TableList.Children)
            {
                string tag = child.Tag.ToString();
                // Tags without a '-' after the first character are skipped.
                if (tag.IndexOf("-") > 0)
                {
                    string tempval = tag;
                    string[] ss = tempval.Split('-');
                    int r = Convert.ToInt32(ss[0]);
                    if (ss[2].IndexOf("[") >= 0)
                    {////位移单独显示
                        int c = Convert.ToInt32(System.Text.RegularExpressions.Regex.Replace(ss[2], "[^0-9]+", ""));
                    }
                    // Every branch ends with break, so each cell is written at most once. A tag
                    // that matches no branch leaves the text unchanged.
                    for (int col = 0; col < ChanCount; col++)
                    {
                        // Tags that contain Dis or Horizontal are kept out of this branch, so
                        // combined names reach their own branches further down.
                        if (tempval.IndexOf("Load") >= 0 && tempval.IndexOf("Dis") < 0 && tempval.IndexOf("Horizontal") < 0)
                        {
                            child.Text = MSList[r].Load.ToString(datafmt);
                            break;
                        }
                        if (tempval.IndexOf("Duration") >= 0)
                        {
                            // N0 rounds and adds group separators. For example, 1234.6 is shown as
                            // "1,235".
                            if (tempval.IndexOf("fLevel") > 0) { child.Text = string.Format("{0:N0}", MSList[r].Duration.fLevel); break; }
                            else if (tempval.IndexOf("fTotal") > 0) { child.Text = string.Format("{0:N0}", MSList[r].Duration.fTotal); break; }
                            break;
                        }
                        if (tempval.IndexOf("CycleNum") >= 0) { child.Text = string.Format("{0}", MSList[r].CycleNum); break; }
                        #region 位移
                        // Within each group, the sub-field is chosen by its name in the tag. It
                        // always comes after the row prefix, so IndexOf > 0 is enough.
                        if (tempval.IndexOf("LoadDis") >= 0)
                        {
                            if (tempval.IndexOf("UpDis") > 0) { child.Text = MSList[r].LoadDis.UpDis.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("DownDis") > 0) { child.Text = MSList[r].LoadDis.DownDis.ToString(ndlfmt); break; }
                            break;
                        }
                        if (tempval.IndexOf("UnLoadDis") >= 0)
                        {
                            if (tempval.IndexOf("UpDis") > 0) { child.Text = MSList[r].UnLoadDis.UpDis.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("DownDis") > 0) { child.Text = MSList[r].UnLoadDis.DownDis.ToString(ndlfmt); break; }
                            break;
                        }
                        if (tempval.IndexOf("HorizontalLoad") >= 0)
                        {
                            if (tempval.IndexOf("fTotal") > 0) { child.Text = MSList[r].HorizontalLoad.fTotal.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fLevel") > 0) { child.Text = MSList[r].HorizontalLoad.fLevel.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fTime") > 0) { child.Text = MSList[r].HorizontalLoad.fTime.ToString(ndlfmt); break; }
                            break;
                        }
                        if (tempval.IndexOf("HorizontalUnLoad") >= 0)
                        {
                            if (tempval.IndexOf("fTotal") > 0) { child.Text = MSList[r].HorizontalUnLoad.fTotal.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fLevel") > 0) { child.Text = MSList[r].HorizontalUnLoad.fLevel.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fTime") > 0) { child.Text = MSList[r].HorizontalUnLoad.fTime.ToString(ndlfmt); break; }
                            break;
                        }
                        if (tempval.IndexOf("UpDownDifferent") >= 0) { child.Text = MSList[r].UpDownDifferent.ToString(ndlfmt); break; }
                        #endregion
                        // Corner is shown with three decimals, for example 0.12345 as "0.123".
                        if (tempval.IndexOf("Corner") >= 0) { child.Text = string.Format("{0:N3}", MSList[r].Corner); break; }
                        if (tempval.IndexOf("UpStruct") >= 0)
                        {
                            if (tempval.IndexOf("fTime") > 0) { child.Text = MSList[r].UpStruct.fTime.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fTotal") > 0) { child.Text = MSList[r].UpStruct.fTotal.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fLevel") > 0) { child.Text = MSList[r].UpStruct.fLevel.ToString(ndlfmt); break; }
                            break;
                        }
                        if (tempval.IndexOf("DownStruct") >= 0)
                        {
                            if (tempval.IndexOf("fTime") > 0) { child.Text = MSList[r].DownStruct.fTime.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fTotal") > 0) { child.Text = MSList[r].DownStruct.fTotal.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fLevel") > 0) { child.Text = MSList[r].DownStruct.fLevel.ToString(ndlfmt); break; }
                            break;
                        }
                        if (tempval.IndexOf("TopStruct") >= 0)
                        {
                            if (tempval.IndexOf("fTime") > 0) { child.Text = MSList[r].TopStruct.fTime.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fTotal") > 0) { child.Text = MSList[r].TopStruct.fTotal.ToString(ndlfmt); break; }
                            else if (tempval.IndexOf("fLevel") > 0) { child.Text = MSList[r].TopStruct.fLevel.ToString(ndlfmt); break; }
                            break;
                        }
                    }
                }
            }
        }


        void Row_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.Source is TextBox)
            {
                // The first part of the tag is the row index. A click whose source is not a text
                // box keeps the previous selection.
                string[] ss = (e.Source as TextBox).Tag.ToString().Split('-');
                rowSelectedIndex = Convert.ToInt32(ss[0]);
            }
            // The row is recoloured first, then the curve is told which point to mark.
            LineChangeColor();
            MarkCurvePoint();
        }

        public void LineChangeColor()
        {
            // With no row selected, the loading and unloading colours are kept. Otherwise every
            // cell is recoloured, and those colours are replaced.
            if (rowSelectedIndex > -1)
            {
                foreach (TextBox child in TableList.Children)
                {
                    string[] ss = child.Tag.ToString().Split('-');
                    int r = Convert.ToInt32(ss[0]);
                    if (rowSelectedIndex == r)
                    {
                        // The clicked row is highlighted; every other row gets a transparent
                        // background and grey text.
                        child.Background = (SolidColorBrush)new BrushConverter().ConvertFromString("#DCEEFF");
                        child.Foreground = (SolidColorBrush)new BrushConverter().ConvertFromString("#2797FF");
                    }
                    else
                    {
                        child.Background = Brushes.Transparent;
                        child.Foreground = (SolidColorBrush)new BrushConverter().ConvertFromString("#666666");
                    }
                }
            }
        }

        public void MarkCurvePoint()
        {
            // Finds the wave panel through the main window's tab at App.AppFile.Index. The casts
            // throw if that tab does not hold a CDataShow.
            WavePanel wavePanel = ((((MainWindow)Application.Current.MainWindow).myMainView.tab_Main.Items[App.AppFile.Index] as UCTabItemWithClose).Content as CDataShow).WavePanel;
            // Marking is skipped for horizontal static load tests that use TestMethod 0.
            if (!(m_proInfo.m_TestType == TestType.HorizontalStaticLoad && m_proInfo.m_ParaSetStandard.TestMethod == 0))
            {

                ((RadioButton)wavePanel.RadioPanel.Children[0]).IsChecked = true;
                wavePanel.waveBase.m_WaveData.GetPointIndex = rowSelectedIndex;
                wavePanel.waveBase.IsReDraw = true;
            }
        }

    }
}
