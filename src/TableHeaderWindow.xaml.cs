/*
 * Edits the print table-header settings of four report tables (summary, detail, curve, original
 * records), which are held in the shared App.PrintPageInfo.TableHeaderModel. SetInit must run
 * first: it refreshes that model from the project info, keeps a reference to it, and fills each
 * table's format combo and border checkbox as well as the shared font controls. Format and border
 * changes are written into the model at once through ModifyXML, and format changes also call
 * LoadXML. The font and stay-the-same values reach the model only when Submit runs. Restore sets
 * the controls back to their defaults and reuses the same handlers to store them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// 表头配置
    /// </summary>
    public partial class TableHeaderWindow : System.Windows.Controls.UserControl
    {

        /// <summary>
        /// 工程报告参数
        /// </summary>
        public CProjectInfo m_proInfo { get; set; }

        /// <summary>
        /// 表头设置model
        /// </summary>
        public TableHeaderModel tableHeaderModel { get; set; }

        /// <summary>
        /// 表头设置窗口
        /// </summary>
        public TableHeaderWindow()
        {
            // Until SetInit runs, m_proInfo and tableHeaderModel are null, so no handler below
            // should fire before then.
            InitializeComponent();
        }

        /// <summary>
        /// 表头配置
        /// </summary>
        /// <param name="proInfo">工程报告参数</param>
        public void SetInit(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
            // GetModelInfo is called before the model is cached, so the controls show values
            // prepared for this project.
            App.PrintPageInfo.TableHeaderModel.GetModelInfo(m_proInfo);
            // This is the same object as App.PrintPageInfo.TableHeaderModel, so edits made under
            // either name change the same settings.
            tableHeaderModel = App.PrintPageInfo.TableHeaderModel;

            cmbSummaryHeaderFormat.ItemsSource = tableHeaderModel.SummaryTableHeader.HeaderTypeList;
            // If the selection changes, the SelectionChanged handler runs and writes this name
            // back through ModifyXML and LoadXML. If HeaderTypeName is not in HeaderTypeList,
            // nothing is selected and that handler returns early.
            cmbSummaryHeaderFormat.SelectedItem = tableHeaderModel.SummaryTableHeader.HeaderTypeName;
            ckSummaryBorder.IsChecked = tableHeaderModel.SummaryTableHeader.IsHeadFrame;

            cmbDetailHeaderFormat.ItemsSource = tableHeaderModel.DetailTableHeader.HeaderTypeList;
            cmbDetailHeaderFormat.SelectedItem = tableHeaderModel.DetailTableHeader.HeaderTypeName;
            ckDetailBorder.IsChecked = tableHeaderModel.DetailTableHeader.IsHeadFrame;

            cmbCurveHeaderFormat.ItemsSource = tableHeaderModel.CurveTableHeader.HeaderTypeList;
            cmbCurveHeaderFormat.SelectedItem = tableHeaderModel.CurveTableHeader.HeaderTypeName;
            ckCurveBorder.IsChecked = tableHeaderModel.CurveTableHeader.IsHeadFrame;

            cmbOriginalHeaderFormat.ItemsSource = tableHeaderModel.OriginalTableHeader.HeaderTypeList;
            cmbOriginalHeaderFormat.SelectedItem = tableHeaderModel.OriginalTableHeader.HeaderTypeName;
            ckOriginalBorder.IsChecked = tableHeaderModel.OriginalTableHeader.IsHeadFrame;

            ckStaySame.IsChecked = tableHeaderModel.IsStayTheSame;
            cmbFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbFontType.SelectedItem = tableHeaderModel.Headfont;
            // A fixed list of point sizes. The next line shows a selection only when the stored
            // height equals one of these values.
            cmbFontsize.ItemsSource = new float[] { 8, 9, 10, 10.5f, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
            cmbFontsize.SelectedItem = tableHeaderModel.HeadFontHeight;
        }

        /// <summary>
        /// 概要表统一格式类别选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbSummaryHeaderFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItem is null when the selection is cleared, for example after ItemsSource is
            // reassigned. Returning here avoids calling ToString on null.
            if (cmbSummaryHeaderFormat.SelectedItem == null)
            {
                return;
            }
            tableHeaderModel.SummaryTableHeader.HeaderTypeName = cmbSummaryHeaderFormat.SelectedItem.ToString();
            // ModifyXML runs before LoadXML, so the name just stored is in place when that header
            // type is loaded with the project info.
            tableHeaderModel.ModifyXML(tableHeaderModel.SummaryTableHeader, false);
            tableHeaderModel.LoadXML(tableHeaderModel.SummaryTableHeader, m_proInfo);

            // Only the entry at index 2 enables the custom-settings button. Any other index
            // disables it; for example, choosing index 0 or 1 greys the button out.
            if (cmbSummaryHeaderFormat.SelectedIndex == 2)
            {           
                btSummaryCustom.IsEnabled = true;
            }
            else
            {
                btSummaryCustom.IsEnabled = false;        
            }
        }

        /// <summary>
        /// 概要表自定义设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtSummaryCustom_Click(object sender, RoutedEventArgs e)
        {
            // The dialog receives the shared model's SummaryTableHeader, the same object as
            // tableHeaderModel.SummaryTableHeader, so its edits are visible here.
            CustomTableHeaderSetting customTableHeaderSetting = new CustomTableHeaderSetting(m_proInfo, App.PrintPageInfo.TableHeaderModel.SummaryTableHeader);
            customTableHeaderSetting.Owner = Application.Current.MainWindow;
            // Only a true dialog result refreshes the combo. Reassigning ItemsSource picks up the
            // list as it stands after the dialog, and reselecting the name can raise
            // SelectionChanged again.
            if (customTableHeaderSetting.ShowDialog() == true)
            {
                cmbSummaryHeaderFormat.ItemsSource = tableHeaderModel.SummaryTableHeader.HeaderTypeList;
                cmbSummaryHeaderFormat.SelectedItem = tableHeaderModel.SummaryTableHeader.HeaderTypeName;
            }
        }

        /// <summary>
        /// 概要表带边框配置数据保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkSummaryBorder_Click(object sender, RoutedEventArgs e)
        {
            // Only the border flag changes, so ModifyXML stores it without a LoadXML reload of the
            // header content.
            tableHeaderModel.SummaryTableHeader.IsHeadFrame = (bool)ckSummaryBorder.IsChecked;   
            tableHeaderModel.ModifyXML(tableHeaderModel.SummaryTableHeader, false);
        }

        /// <summary>
        /// 明细表统一格式类别选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbDetailHeaderFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same null guard as the summary handler, for the detail table.
            if (cmbDetailHeaderFormat.SelectedItem == null)
            {
                return;
            }
            tableHeaderModel.DetailTableHeader.HeaderTypeName = cmbDetailHeaderFormat.SelectedItem.ToString();
            tableHeaderModel.ModifyXML(tableHeaderModel.DetailTableHeader, false);
            tableHeaderModel.LoadXML(tableHeaderModel.DetailTableHeader, m_proInfo);

            // Same rule as the summary table: only index 2 unlocks the detail custom button.
            if (cmbDetailHeaderFormat.SelectedIndex == 2)
            {
                btDetailCustom.IsEnabled = true;
            }
            else
            {
                btDetailCustom.IsEnabled = false;
            }

        }

        /// <summary>
        /// 明细表自定义设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtDetailCustom_Click(object sender, RoutedEventArgs e)
        {
            // The dialog edits the shared DetailTableHeader object directly.
            CustomTableHeaderSetting customTableHeaderSetting = new CustomTableHeaderSetting(m_proInfo, App.PrintPageInfo.TableHeaderModel.DetailTableHeader);
            customTableHeaderSetting.Owner = Application.Current.MainWindow;
            // This keeps the dialog from getting its own taskbar entry. The summary dialog does
            // not set this.
            customTableHeaderSetting.ShowInTaskbar = false;
            if (customTableHeaderSetting.ShowDialog() == true)
            {
                cmbDetailHeaderFormat.ItemsSource = tableHeaderModel.DetailTableHeader.HeaderTypeList;
                cmbDetailHeaderFormat.SelectedItem = tableHeaderModel.DetailTableHeader.HeaderTypeName;
            }
        }

        /// <summary>
        /// 明细表带边框配置数据保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkDetailBorder_Click(object sender, RoutedEventArgs e)
        {
            // Stores only the detail border flag, with no LoadXML call.
            tableHeaderModel.DetailTableHeader.IsHeadFrame = (bool)ckDetailBorder.IsChecked;  
            tableHeaderModel.ModifyXML(tableHeaderModel.DetailTableHeader, false);
        }

        /// <summary>
        /// 曲线表统一格式类别选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbCurveHeaderFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same null guard as the other tables, for the curve table.
            if (cmbCurveHeaderFormat.SelectedItem == null)
            {
                return;
            }
            tableHeaderModel.CurveTableHeader.HeaderTypeName = cmbCurveHeaderFormat.SelectedItem.ToString();
            tableHeaderModel.ModifyXML(tableHeaderModel.CurveTableHeader, false);
            tableHeaderModel.LoadXML(tableHeaderModel.CurveTableHeader,m_proInfo);

            // Only index 2 unlocks the curve custom button.
            if (cmbCurveHeaderFormat.SelectedIndex == 2)
            {
                btCurveCustom.IsEnabled = true;
            }
            else
            {
                btCurveCustom.IsEnabled = false;
            }
        }

        /// <summary>
        /// 曲线表自定义设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtCurveCustom_Click(object sender, RoutedEventArgs e)
        {
            // The dialog edits the shared CurveTableHeader object directly.
            CustomTableHeaderSetting customTableHeaderSetting = new CustomTableHeaderSetting(m_proInfo, App.PrintPageInfo.TableHeaderModel.CurveTableHeader);
            customTableHeaderSetting.Owner = Application.Current.MainWindow;
            customTableHeaderSetting.ShowInTaskbar = false;
            // On OK, the list and selection are reloaded from the model that the dialog may have
            // changed.
            if (customTableHeaderSetting.ShowDialog() == true)
            {
                cmbCurveHeaderFormat.ItemsSource = tableHeaderModel.CurveTableHeader.HeaderTypeList;
                cmbCurveHeaderFormat.SelectedItem = tableHeaderModel.CurveTableHeader.HeaderTypeName;
            }
        }

        /// <summary>
        /// 曲线表带边框配置数据保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkCurveBorder_Click(object sender, RoutedEventArgs e)
        {
            // Stores only the curve border flag, with no LoadXML call.
            tableHeaderModel.CurveTableHeader.IsHeadFrame = (bool)ckCurveBorder.IsChecked;   
            tableHeaderModel.ModifyXML(tableHeaderModel.CurveTableHeader, false);
        }

        /// <summary>
        /// 原始记录统一格式类别选项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbOriginalHeaderFormat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same null guard as the other tables, for the original-record table.
            if (cmbOriginalHeaderFormat.SelectedItem == null)
            {
                return;
            }
            tableHeaderModel.OriginalTableHeader.HeaderTypeName = cmbOriginalHeaderFormat.SelectedItem.ToString();
            tableHeaderModel.ModifyXML(tableHeaderModel.OriginalTableHeader, false);
            tableHeaderModel.LoadXML(tableHeaderModel.OriginalTableHeader, m_proInfo);

            // Only index 2 unlocks the original-record custom button.
            if (cmbOriginalHeaderFormat.SelectedIndex == 2)
            {
                btOriginalCustom.IsEnabled = true;
            }
            else
            {
                btOriginalCustom.IsEnabled = false;
            }
        }

        /// <summary>
        /// 原始记录自定义设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtOriginalCustom_Click(object sender, RoutedEventArgs e)
        {
            // The dialog edits the shared OriginalTableHeader object directly.
            CustomTableHeaderSetting customTableHeaderSetting = new CustomTableHeaderSetting(m_proInfo, App.PrintPageInfo.TableHeaderModel.OriginalTableHeader);
            customTableHeaderSetting.Owner = Application.Current.MainWindow;
            customTableHeaderSetting.ShowInTaskbar = false;
            // On OK, the list and selection are reloaded from the model that the dialog may have
            // changed.
            if (customTableHeaderSetting.ShowDialog() == true)
            {
                cmbOriginalHeaderFormat.ItemsSource = tableHeaderModel.OriginalTableHeader.HeaderTypeList;
                cmbOriginalHeaderFormat.SelectedItem = tableHeaderModel.OriginalTableHeader.HeaderTypeName;
            }
        }

        /// <summary>
        /// 原始记录带边框配置数据保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CkOriginalBorder_Click(object sender, RoutedEventArgs e)
        {
            // Stores only the original-record border flag, with no LoadXML call.
            tableHeaderModel.OriginalTableHeader.IsHeadFrame = (bool)ckOriginalBorder.IsChecked;  
            tableHeaderModel.ModifyXML(tableHeaderModel.OriginalTableHeader, false);

        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <returns></returns>
        public bool Submit()
        {
            // Writes to App.PrintPageInfo.TableHeaderModel, which is the same object as
            // tableHeaderModel. Nothing from these controls reaches the model until Submit is
            // called.
            App.PrintPageInfo.TableHeaderModel.IsStayTheSame = (bool)ckStaySame.IsChecked;
            // With no font selected, the previous Headfont is kept.
            if (cmbFontType.SelectedItem != null)
            {
                App.PrintPageInfo.TableHeaderModel.Headfont = cmbFontType.SelectedItem.ToString();
            }
            // Convert.ToSingle returns 0 for a null object, so with no size selected
            // HeadFontHeight becomes 0. A boxed float such as 10.5f is stored as 10.5.
            App.PrintPageInfo.TableHeaderModel.HeadFontHeight = Convert.ToSingle(cmbFontsize.SelectedItem);
            // Every path returns true; no input is checked.
            return true;
        }

        /// <summary>
        /// 恢复默认
        /// </summary>
        public void Restore()
        {
            // The new model supplies defaults only for the stay-same flag, the font and the size.
            // The table formats fall back to each combo's first entry instead.
            TableHeaderModel restoreModel = new TableHeaderModel();
            // If the selection changes, selecting index 0 runs the SelectionChanged handler, which
            // stores and loads that format and disables the custom button.
            cmbSummaryHeaderFormat.SelectedIndex = 0;
            ckSummaryBorder.IsChecked = false;
            // Setting IsChecked does not raise Click, so the Click routed event is raised by hand.
            // This runs the border handler wired to it, which stores false through ModifyXML.
            ckSummaryBorder.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            cmbDetailHeaderFormat.SelectedIndex = 0;
            ckDetailBorder.IsChecked = false;
            // Same manual Click, so the detail border handler stores false.
            ckDetailBorder.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            cmbCurveHeaderFormat.SelectedIndex = 0;
            ckCurveBorder.IsChecked = false;
            // Same manual Click, so the curve border handler stores false.
            ckCurveBorder.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            cmbOriginalHeaderFormat.SelectedIndex = 0;
            ckOriginalBorder.IsChecked = false;
            // Same manual Click, so the original-record border handler stores false.
            ckOriginalBorder.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            // These three values only reset the controls. They reach the model when Submit runs.
            ckStaySame.IsChecked = restoreModel.IsStayTheSame;
            cmbFontType.SelectedItem = restoreModel.Headfont;
            // The default size is selected only if it equals one of the listed sizes; otherwise
            // the size combo is left with no selection.
            cmbFontsize.SelectedItem = restoreModel.HeadFontHeight;
        }

    }
}
