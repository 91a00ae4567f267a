/*
 * Shows a project's summary table: a header Grid built from the project's SummaryHeaders, with
 * cells placed by row, column and span, above a DataGrid whose columns come from the same headers.
 * SelectMS must run first. It stores the project and CDataShow, sizes equal columns, builds the
 * header cells, derives each column's binding, then fills the DataGrid from SummaryList and
 * restores the recorded selection. Selecting a row records its index and, except in slow
 * horizontal static load tests, marks that point on the waveform. The two converters choose text
 * and background brushes by whether a string value equals "Unload".
 */
using TELVILIA.Views.PopWindow;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace TELVILIA.Views
{
    /// <summary>
    /// SummaryTable.xaml 的交互逻辑
    /// </summary>
    public partial class SummaryTable : UserControl
    {
        #region 数据定义
        private CDataShow dataShow;
        // 汇总表头
        private List<sTableItem> tableHeaders = null;
        private CProjectInfo m_proInfo { get; set; }

        // 列最小宽度
        private const double ColMinWidth = 70;
        // 边框粗细（用于列宽的调整）
        private const float BarWidth = 26;
        // 行高
        private const float RowHeight = 32;
        private const double borderThickness = 0.51;
        private int RowCount;
        private double fWidth;
        private SolidColorBrush borderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#666666"));
        // 数据列表
        private List<SummaryDataModel> MSList = new List<SummaryDataModel>();
        private List<CellFormat> tableCell = new List<CellFormat>();

        public int rowSelectedIndex = -1;
        #endregion

        // 构造函数
        public SummaryTable()
        {
            InitializeComponent();
        }

        public void SelectMS(CDataShow show, CProjectInfo proInfo)
        {
            this.dataShow = show;
            this.m_proInfo = proInfo;
            // 构建表头
            // 获取各列的宽度
            tableHeaders = m_proInfo.m_data.SummaryHeaders;
            // The column width is the explicit Width minus 26 for the bar, split evenly and
            // floored at 70. With Width 1000 and 7 columns, (1000-26)/7 ≈ 139.1. With 15 columns
            // it would be 64.9, so 70 is used and the table grows wider than the control.
            fWidth = (Width - BarWidth) / m_proInfo.m_data.summaryChanCount;
            fWidth = fWidth < ColMinWidth ? ColMinWidth : fWidth;
            // 组件重构
            SummaryHead.Children.Clear();
            SummaryHead.RowDefinitions.Clear();
            SummaryHead.ColumnDefinitions.Clear();
            // Cycle tests get three header rows and others two, so each header's RowIndex plus
            // RowSpan must fit within that count.
            RowCount = (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle) ? 3 : 2;
            // 每行的高度
            for (int i = 0; i < RowCount; i++)
            {
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = new GridLength(RowHeight);
                SummaryHead.RowDefinitions.Add(rowDefinition);
            }
            for (int i = 0; i < m_proInfo.m_data.summaryChanCount; i++)
            {
                // 每列的宽度
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(fWidth);
                SummaryHead.ColumnDefinitions.Add(columnDefinition);
            }
            for (int i = 0; i < tableHeaders.Count; i++)
            {
                Border border = new Border();
                String str = tableHeaders[i].Name + tableHeaders[i].Unit;
                TextBlock textBlock = new TextBlock()
                {
                    Text = str,
                    Style = this.FindResource("CellHeaderStyle") as Style
                };
                border.Child = textBlock;
                border.BorderBrush = borderBrush;
                border.BorderThickness = new Thickness(borderThickness);
                SummaryHead.Children.Add(border);
                // Each header item places itself; items with ColSpan above 1 act as group headers
                // over the single-column cells below them.
                Grid.SetRow(border, tableHeaders[i].RowIndex);
                Grid.SetColumn(border, tableHeaders[i].ColIndex);
                Grid.SetRowSpan(border, tableHeaders[i].RowSpan);
                Grid.SetColumnSpan(border, tableHeaders[i].ColSpan);
            }
            // This must run before GenerateTableContent, which reads tableCell by column index.
            GetTableCellProperty(tableHeaders);
            // 构建数据列表
            if (m_proInfo.m_data.M_struct.Count > 0)
            {
                this.MSList = m_proInfo.m_data.SummaryList;
                GenerateTableContent();
                LineChangeColor();
            }
        }

        private void OnChangeSize(object sender, SizeChangedEventArgs e)
        {
            fWidth = (Width - BarWidth) / m_proInfo.m_data.summaryChanCount;
            fWidth = fWidth < ColMinWidth ? ColMinWidth : fWidth;

            // The loop is bounded by both counts because DataGrid columns only exist once
            // GenerateTableContent has run.
            for (int i = 0; i < SummaryHead.ColumnDefinitions.Count && i < TableList.Columns.Count; i++)
            {
                SummaryHead.ColumnDefinitions[i].Width = new GridLength(fWidth);
                TableList.Columns[i].Width = new DataGridLength(fWidth, DataGridLengthUnitType.Pixel);
            }
            // The DataGrid is sized to exactly the sum of its columns, so the header grid and the
            // data columns stay aligned.
            TableList.Width = fWidth * TableList.Columns.Count;
        }

        private void GetTableCellProperty(List<sTableItem> tableHeaders)
        {
            tableCell.Clear();
            for (int i = 0; i < m_proInfo.m_data.summaryChanCount; i++)
            {
                foreach (var item in tableHeaders)
                {
                    // Only single-column header items define a column's binding, and the first
                    // match wins. GenerateTableContent reads one entry per column, so every column
                    // needs such an item.
                    if (item.ColIndex == i && item.ColSpan == 1)
                    {
                        tableCell.Add(new CellFormat() { Property = item.Property, IsReadOnly = item.IsReadOnly, StringFormat = item.StringFormat });
                        break;
                    }
                }
            }
        }

        // 清空表内容、标题。
        // 创建列
        public void GenerateTableContent()
        {
            // The source is detached before the columns are removed and rebuilt, and it is
            // reattached only after every column exists.
            this.TableList.ItemsSource = null;
            this.TableList.Columns.Clear();
            for (int i = 0; i < m_proInfo.m_data.summaryChanCount; i++)
            {
                DataGridTextColumn column = new DataGridTextColumn
                {
                    Binding = new Binding(tableCell[i].Property),
                    IsReadOnly = tableCell[i].IsReadOnly,
                    Width = fWidth,
                    ElementStyle = this.FindResource("dgCell") as Style
                };
                column.Binding.StringFormat = tableCell[i].StringFormat;
                TableList.Columns.Add(column);
            }
            TableList.ItemsSource = MSList;
        }

        // 设置选中行响应的时曲线点
        public void LineChangeColor()
        {
            // This restores the index recorded before the rebuild. A value of -1 clears the
            // selection, and SelectedItem then stays null.
            TableList.SelectedIndex = this.rowSelectedIndex;
            SummaryDataModel msStruct = TableList.SelectedItem as SummaryDataModel;
            if (msStruct != null)
            {
                TableList.Focus();
                TableList.SelectedItem = msStruct;
                TableList.CurrentColumn = TableList.Columns[0];
                TableList.ScrollIntoView(TableList.SelectedItem, TableList.CurrentColumn);
            }
        }

        public void MarkCurvePoint()
        {
            // Marking is skipped only when the test is horizontal static load and the method is
            // Slow; any other combination marks the curve.
            if (m_proInfo.m_TestType != TestType.HorizontalStaticLoad || m_proInfo.m_ParaSetStandard.TestMethod != TestStandardItem.MethodType.Slow)
            {
                WavePanel waveform = dataShow.WavePanel;
                (waveform.RadioPanel.Children[0] as RadioButton).IsChecked = true;
                // The table row index is used directly as the curve point index, so -1 is passed
                // on when nothing is selected. IsReDraw asks the waveform to repaint.
                waveform.waveBase.m_WaveData.GetPointIndex = this.rowSelectedIndex;
                waveform.waveBase.IsReDraw = true;
            }
        }

        private void OnCellSelected(object sender, SelectedCellsChangedEventArgs e)
        {
            DataGrid dataGrid = sender as DataGrid;

            // Setting SelectedIndex in LineChangeColor also raises this event, so restoring a
            // selection marks the curve again.
            this.rowSelectedIndex = dataGrid.SelectedIndex;
            MarkCurvePoint();
        }

        private void ScrollViewer_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // 设置偏移量为鼠标滚轮拨一下的一半
            double offset = Math.Abs(e.Delta / 2);
            double pos = 0;

            // One wheel notch with Delta 120 scrolls 60 pixels. The result is clamped between 0
            // and ScrollableHeight.
            if (e.Delta > 0)
            {
                pos = Math.Max(0, (scroll.VerticalOffset - offset));
            }
            else
            {
                pos = Math.Min(scroll.ScrollableHeight, (scroll.VerticalOffset + offset));
            }

            // The event is marked handled only when the offset actually changes, so at the top or
            // bottom the wheel still reaches outer scroll viewers.
            if (pos != scroll.VerticalOffset)
            {
                // 垂直滚动
                scroll.ScrollToVerticalOffset(pos);
                e.Handled = true;
            }
        }
    }

    

    /// <summary>
    /// 转换器，将类型换成颜色
    /// </summary>
    [ValueConversion(typeof(string), typeof(System.Windows.Media.Brush))]
    public class IntToBrushConvert : IValueConverter
    {
        /// <summary>
        /// The comparison is case-sensitive. A null or any other string gets the Jia color, a
        /// non-string value fails the cast, and each call creates a new brush.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (((string)value) == "Unload")
            {
                return new SolidColorBrush(App.PrintPageInfo.TableStyleModel.FontColorXie);
            }
            else
                return new SolidColorBrush(App.PrintPageInfo.TableStyleModel.FontColorJia);
        }

        /// <summary>
        /// The value is returned unchanged, so two-way bindings write back whatever the target
        /// holds.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string aa = value.ToString();
            return value;
        }
    }

    public class IntToBGBrushConvert : IValueConverter
    {
        /// <summary>
        /// Background brushes follow the same "Unload" rule as IntToBrushConvert, using the Xie and
        /// Jia background colors.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (((string)value) == "Unload")
            {
                return new SolidColorBrush(App.PrintPageInfo.TableStyleModel.BgColorXie);
            }
            else
                return new SolidColorBrush(App.PrintPageInfo.TableStyleModel.BGColorJia);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string aa = value.ToString();
            return value;
        }
    }
}
