/*
 * The main window binds every CustomCommands command to a handler and keeps one tab per open file.
 * Each tab's Tag is its index in App.AppFile.ProInfos. Selecting a tab sets App.AppFile.Index and
 * curProInfo, which nearly all handlers then use. HasFile and HasReadings serve as CanExecute
 * predicates, and ChangeMenu asks WPF to re-evaluate them after state changes. Opening a file or
 * creating a manual record appends to ProInfos, and AddTab builds the tab for the last entry.
 * Reports and prints are rendered by CMyWord into a MemoryStream holding XPS, which UseXps opens
 * for viewing or printing. Closing the window closes the tabs one by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Xps.Packaging;
using Microsoft.Win32;
using TELVILIA.Print;
using TELVILIA.Views.PopWindow;

namespace TELVILIA
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑：CustomCommands 的命令与各文件的页签。
    /// 页签 k 对应 App.AppFile.ProInfos[k]（Tag = k），App.AppFile.Index 为选中的页签。
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 本次运行中打开过的文件，供“最近打开”使用
        /// </summary>
        private readonly List<string> recentFiles = new List<string>();

        public MainWindow()
        {
            InitializeComponent();
            BindCommands();
            // Selection changes on the tab control are what move curProInfo between files.
            myMainView.tab_Main.SelectionChanged += OnTabSelectionChanged;
            // Title and menu are set once here for the state with no file open.
            UpdateTitle();
            ChangeMenu();
        }

        #region 主窗口接口

        /// <summary>
        /// 标题显示程序名、版本与当前文件
        /// </summary>
        public void UpdateTitle()
        {
            string title = myAppVersionInfo.AppShortName + " " + myAppVersionInfo.AppVersion;
            if (HasFile())
            {
                // A file without a path is identified by its pile number instead.
                title += " - " + (App.AppFile.curProInfo.strPath ?? App.AppFile.curProInfo.m_ParaSetInit.PileNo);
            }
            Title = title;
        }

        /// <summary>
        /// 按打开状态与当前文件刷新菜单
        /// </summary>
        public void ChangeMenu()
        {
            CProjectInfo proInfo = App.AppFile.curProInfo;
            bool hasFile = HasFile();
            // The && short-circuit means proInfo is only dereferenced when a file is open;
            // otherwise every check mark is cleared.
            menuAuxiliary.IsChecked = hasFile && proInfo.IsDisplayAuxiliary;
            menuEquivalent.IsChecked = hasFile && proInfo.IsLoadEqual;
            menuBestView.IsChecked = hasFile && proInfo.IsBestView;
            menuLog.IsChecked = hasFile && proInfo.IsDisplayLog;
            // Enablement depends on App.AppFile state that WPF cannot observe, so the CanExecute
            // handlers are re-queried explicitly.
            CommandManager.InvalidateRequerySuggested();
        }

        #endregion

        #region 命令绑定

        private void BindCommands()
        {
            // A null predicate means the command is always enabled (see Bind).
            Bind(CustomCommands.OpenFileCommand, e => OnOpenFile(), null);
            // The parameter is the path string OpenPath stores on each recent-file menu item.
            Bind(CustomCommands.RecentListCommand, e => OpenPath((string)e.Parameter), null);
            Bind(CustomCommands.HandleRecordCommand, e => OnHandleRecord(), null);
            Bind(CustomCommands.LoadStandardCommand, e => OnLoadStandard(), null);
            Bind(CustomCommands.SaveFileCommand, e => App.AppFile.SaveCommand(), HasFile);
            Bind(CustomCommands.SaveAsCommand, e => App.AppFile.OnSaveAs(), HasFile);
            // The cast is guarded by HasFile, which requires a selected tab holding a CDataShow.
            Bind(CustomCommands.CloseCommand, e => ((UCTabItemWithClose)myMainView.tab_Main.SelectedItem).CloseTab(), HasFile);
            Bind(CustomCommands.FileSwitchCommand, e => OnFileSwitch(), HasFile);
            Bind(CustomCommands.ExitCommand, e => Close(), null);
            Bind(CustomCommands.AboutCommand, e => OnAbout(), null);

            Bind(CustomCommands.ParaSetCommand, e => OnParaSet(), HasFile);
            Bind(CustomCommands.PrintSettingsCommand, e => OnPrintSettings(), HasFile);

            // Undo additionally requires the detail view to report something to undo.
            Bind(CustomCommands.RevokeCommand, e => CurrentShow().Detail.OnRevoke(this, e), () => HasFile() && CurrentShow().Detail.CanRevoke());
            // The row and level editing commands all need at least one reading.
            Bind(CustomCommands.InsertRowBeforeThisRowCommand, e => CurrentShow().Detail.OnInsertRowBeforeThisRow(this, e), HasReadings);
            Bind(CustomCommands.InsertRowAfterThisRowCommand, e => CurrentShow().Detail.OnInsertRowAfterThisRow(this, e), HasReadings);
            Bind(CustomCommands.DeleteRowCommand, e => CurrentShow().Detail.OnDeleteRow(this, e), HasReadings);
            Bind(CustomCommands.InsertRowBeforeThisLevelCommand, e => CurrentShow().Detail.OnInsertLevelBeforeThisLevel(this, e), HasReadings);
            Bind(CustomCommands.InsertRowAfterThisLevelCommand, e => CurrentShow().Detail.OnInsertLevelAfterThisLevel(this, e), HasReadings);
            Bind(CustomCommands.DeleteLevelCommand, e => CurrentShow().Detail.OnDeleteLevel(this, e), HasReadings);
            Bind(CustomCommands.MultiplyAllLaterCommand, e => CurrentShow().Detail.OnMultiplyAllLater(this, e), HasReadings);
            Bind(CustomCommands.AddAllLaterCommand, e => CurrentShow().Detail.OnAddAllLater(this, e), HasReadings);
            Bind(CustomCommands.PressureCalibrationCommand, e => CurrentShow().Detail.OnPressureCalibration(this, e), HasReadings);
            Bind(CustomCommands.DisplacementInversionCommand, e => CurrentShow().Detail.OnDisplacementInversion(this, e), HasReadings);
            Bind(CustomCommands.CurveTranslationCommand, e => CurrentShow().Detail.OnCurveTranslation(this, e), HasReadings);
            Bind(CustomCommands.AddUninstallDataCommand, e => CurrentShow().Detail.OnAddUninstallData(this, e), () => HasFile() && CurrentShow().Detail.CanAddUninstallData());
            // Generation is offered only while the record has no readings, matching HandleMenual's
            // refusal when data exists.
            Bind(CustomCommands.StartBuildCommand, e => CurrentShow().Detail.OnStartBuild(this, e), () => HasFile() && !HasReadings());

            // View switches flip a flag on the current project and redraw only its graph through
            // ToggleView.
            Bind(CustomCommands.AuxiliaryCurveCommand, e => ToggleView(p => p.IsDisplayAuxiliary = !p.IsDisplayAuxiliary), HasFile);
            Bind(CustomCommands.EquivalentMethodCommand, e => ToggleView(p => p.IsLoadEqual = !p.IsLoadEqual), HasFile);
            Bind(CustomCommands.ViewSwitchCommand, e => ToggleView(p => p.IsBestView = !p.IsBestView), HasFile);
            Bind(CustomCommands.CoordinateStyleCommand, e => OnCoordinateStyle(e.Parameter), HasFile);
            Bind(CustomCommands.SetCoordinateCommand, e => OnSetCoordinate(), HasFile);
            Bind(CustomCommands.ExpandCommand, e => OnExpand(e.Parameter), HasFile);
            Bind(CustomCommands.ShowLogTab, e => OnShowLogTab(), HasFile);

            Bind(CustomCommands.ExportWordCommand, e => OnExportWord(), HasReadings);
            Bind(CustomCommands.ExportExcelCommand, e => OnExportExcel(), HasReadings);
            // Per-minute output needs entries in M_FileDataStructTemp, not just readings.
            Bind(CustomCommands.OutPreMinuteCommand, e => OnOutPreMinute(), () => HasFile() && App.AppFile.curProInfo.m_FileData.M_FileDataStructTemp.Count > 0);
            Bind(CustomCommands.ExportLogCommand, e => OnExportLog(), HasFile);
            Bind(CustomCommands.PrintPreCommand, e => ShowXps(ExportXps(App.AppFile.curProInfo), "打印预览"), HasReadings);
            Bind(CustomCommands.PrintCommand, e => OnPrint(), HasReadings);
            // A missing parameter selects curve 0; types 3 and 4 are used by the next two commands
            // for the summary table and the record table.
            Bind(CustomCommands.PrintPartChartCommand, e => ShowXps(PrintChart(e.Parameter == null ? 0 : Convert.ToInt32(e.Parameter)), "打印曲线"), HasReadings);
            Bind(CustomCommands.PrintTestReportCommand, e => ShowXps(PrintChart(3), "打印试验汇总表"), HasReadings);
            Bind(CustomCommands.PrintLogRecordCommand, e => ShowXps(PrintChart(4), "打印记录表"), HasReadings);
        }

        private void Bind(ICommand command, Action<ExecutedRoutedEventArgs> executed, Func<bool> canExecute)
        {
            // When canExecute is null, CanExecute is always true.
            CommandBindings.Add(new CommandBinding(command, (s, e) => executed(e),
                (s, e) => e.CanExecute = canExecute == null || canExecute()));
        }

        /// <summary>
        /// 有打开的文件（IsOpen 含试用期检查）
        /// </summary>
        private bool HasFile()
        {
            // All three conditions are needed: the open flag, at least one project, and a selected
            // tab whose content is a CDataShow.
            return App.AppFile.IsOpen && App.AppFile.ProInfos.Count > 0 && CurrentShow() != null;
        }

        /// <summary>
        /// 当前文件有读数
        /// </summary>
        private bool HasReadings()
        {
            // Readings are counted in M_struct, the data the tables show.
            return HasFile() && App.AppFile.curProInfo.m_data.M_struct.Count > 0;
        }

        private CDataShow CurrentShow()
        {
            // The as casts yield null instead of throwing when nothing is selected or the content
            // is some other type.
            UCTabItemWithClose tab = myMainView.tab_Main.SelectedItem as UCTabItemWithClose;
            return tab == null ? null : tab.Content as CDataShow;
        }

        #endregion

        #region 文件

        private void OnOpenFile()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // Offers analysis files and raw org files as separate filter entries.
            dlg.Filter = "静载分析文件(*.IXREMEX)|*.IXREMEX|静载原始文件(*.org)|*.org";
            if (dlg.ShowDialog(this) == true)
            {
                OpenPath(dlg.FileName);
            }
        }

        /// <summary>
        /// 打开文件并为其建立页签；失败时 CAppFile.OpenFile 已提示
        /// </summary>
        private void OpenPath(string path)
        {
            if (!App.AppFile.OpenFile(path))
            {
                // No tab is created when opening fails.
                return;
            }
            // The menu gets each path once per run, but reopening a listed path still adds another
            // tab below.
            if (!recentFiles.Contains(path))
            {
                recentFiles.Add(path);
                menuRecent.Items.Add(new MenuItem { Header = path, Command = CustomCommands.RecentListCommand, CommandParameter = path });
            }
            AddTab();
        }

        /// <summary>
        /// 为 ProInfos 的最后一项建立页签，选中并按实际大小初始化
        /// </summary>
        private void AddTab()
        {
            // AddTab assumes the new project is the last entry in ProInfos; the index is set first
            // so the tab's Tag records it.
            App.AppFile.Index = App.AppFile.ProInfos.Count - 1;
            App.AppFile.curProInfo = App.AppFile.ProInfos[App.AppFile.Index];
            CProjectInfo proInfo = App.AppFile.curProInfo;
            CDataShow ds = new CDataShow();
            UCTabItemWithClose tab = new UCTabItemWithClose
            {
                Header = proInfo.strPath != null ? Path.GetFileNameWithoutExtension(proInfo.strPath) : proInfo.m_ParaSetInit.PileNo,
                Tag = App.AppFile.Index,
                Content = ds
            };
            myMainView.tab_Main.Items.Add(tab);
            tab.IsSelected = true;
            // Forces layout so the newly selected content has real ActualHeight and ActualWidth
            // before Init sizes the view from them.
            myMainView.tab_Main.UpdateLayout();
            ds.Init(ds.ActualHeight, ds.ActualWidth);
            // Applies the project's IsDisplayLog setting to the new view.
            ds.TabLogVisible();
            UpdateTitle();
            ChangeMenu();
        }

        /// <summary>
        /// 选中的页签决定当前文件（SelectionChanged 也会从页签内的控件冒泡上来）
        /// </summary>
        private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UCTabItemWithClose tab = myMainView.tab_Main.SelectedItem as UCTabItemWithClose;
            if (e.OriginalSource != myMainView.tab_Main || tab == null)
            {
                // A null tab, for example after the last tab is removed, leaves the current file
                // unchanged.
                return;
            }
            // The Tag must still match the project's position in ProInfos for this lookup to pick
            // the right file.
            App.AppFile.Index = Convert.ToInt32(tab.Tag);
            App.AppFile.curProInfo = App.AppFile.ProInfos[App.AppFile.Index];
            UpdateTitle();
            ChangeMenu();
        }

        /// <summary>
        /// 退出前逐个关闭页签（各自提示保存）；有页签留下时不退出
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            ItemCollection tabs = myMainView.tab_Main.Items;
            // The loop stops as soon as a tab survives its close attempt, which also cancels the
            // exit.
            while (tabs.Count > 0 && !e.Cancel)
            {
                UCTabItemWithClose tab = (UCTabItemWithClose)tabs[tabs.Count - 1];
                // Selecting first makes the tab's project current, so the close and its save
                // prompt act on that file.
                tab.IsSelected = true;
                tab.CloseTab();
                // A tab still in the collection means its close was cancelled.
                e.Cancel = tabs.Contains(tab);
            }
            base.OnClosing(e);
        }

        private void OnFileSwitch()
        {
            TabControl tabs = myMainView.tab_Main;
            // Wraps around: with three tabs, moving on from index 2 selects 0.
            tabs.SelectedIndex = (tabs.SelectedIndex + 1) % tabs.Items.Count;
        }

        /// <summary>
        /// 新建手动记录：默认参数（IXREMEX_INFO.ini），参数向导确定后生成初始数据并建立页签
        /// </summary>
        private void OnHandleRecord()
        {
            // Kept so a cancelled wizard can restore the previous current file.
            CProjectInfo previous = App.AppFile.curProInfo;
            CProjectInfo proInfo = new CProjectInfo();
            // Default parameters are loaded, and the project is made current before the wizard is
            // shown.
            App.AppFile.LoadIni(proInfo);
            App.AppFile.ProInfos.Add(proInfo);
            App.AppFile.curProInfo = proInfo;
            Wizad wizad = new Wizad { Owner = this };
            if (wizad.ShowDialog() != true)
            {
                // Cancelling removes the half-created project and restores the previous selection.
                App.AppFile.ProInfos.Remove(proInfo);
                App.AppFile.curProInfo = previous;
                return;
            }
            // The project was appended above, so AddTab, which takes the last entry, builds its
            // tab.
            proInfo.m_data.GetInitData();
            App.AppFile.InitProInfo(proInfo);
            App.AppFile.IsOpen = true;
            AddTab();
        }

        private void OnLoadStandard()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "载入规范文件";
            if (dlg.ShowDialog(this) == true)
            {
                // The path is stored even if loading then fails.
                App.FileProject.StandardPath = dlg.FileName;
                if (!App.AppFile.LoadStandard(dlg.FileName))
                {
                    new EvMessageBox("载入规范文件失败！", 0).ShowDialog();
                }
            }
        }

        private void OnAbout()
        {
            new EvMessageBox(string.Format("{0}\n版本：{1}（{2}）", myAppVersionInfo.AppShortName,
                myAppVersionInfo.AppVersion, myAppVersionInfo.AppVersionDate), 0).ShowDialog();
        }

        #endregion

        #region 设置与视图

        private void OnParaSet()
        {
            // On confirm, a record with readings is re-extracted and an empty record gets fresh
            // initial data, then the whole view is redrawn.
            Wizad wizad = new Wizad { Owner = this };
            if (wizad.ShowDialog() == true)
            {
                Data data = App.AppFile.curProInfo.m_data;
                if (data.M_struct.Count > 0)
                {
                    data.ExtractData();
                }
                else
                {
                    data.GetInitData();
                }
                CurrentShow().InitTable(App.AppFile.curProInfo, true, RefreshStyle.RefreshAll);
                UpdateTitle();
            }
        }

        private void OnPrintSettings()
        {
            PrintSettingWindow win = new PrintSettingWindow { Owner = this };
            win.SetInit(App.AppFile.curProInfo);
            if (win.ShowDialog() == true)
            {
                // Print settings can affect every open file, so all tabs are refreshed.
                RefreshTabs(RefreshStyle.RefreshAll);
            }
        }

        /// <summary>
        /// 改当前文件的一个视图开关后重绘曲线
        /// </summary>
        private void ToggleView(Action<CProjectInfo> toggle)
        {
            toggle(App.AppFile.curProInfo);
            CurrentShow().InitTable(App.AppFile.curProInfo, true, RefreshStyle.RefreshGraph);
            // ChangeMenu updates the check mark that matches the flag just flipped.
            ChangeMenu();
        }

        /// <summary>
        /// 坐标样式 0、1、2 对所有文件有效；按键时依次切换
        /// </summary>
        private void OnCoordinateStyle(object parameter)
        {
            // The style is global in FileProject; without a parameter it cycles 0, 1, 2, 0, so
            // every tab's graph is redrawn.
            App.FileProject.coordinateStyle = parameter != null ? Convert.ToInt32(parameter) : (App.FileProject.coordinateStyle + 1) % 3;
            RefreshTabs(RefreshStyle.RefreshGraph);
        }

        private void OnSetCoordinate()
        {
            CProjectInfo proInfo = App.AppFile.curProInfo;
            // The window edits a copy, so cancelling leaves the curve's coordinates unchanged.
            SetCoordinateModel coordinate = new SetCoordinateModel(proInfo.setCordinateList[proInfo.CurveIndex]);
            SetCoordinateWin win = new SetCoordinateWin(coordinate) { Owner = this };
            if (win.ShowDialog() == true)
            {
                // The undo record is saved before the copy is written back, so undo returns to the
                // old coordinates.
                proInfo.m_data.SaveOperation(OperationType.Graph);
                proInfo.setCordinateList[proInfo.CurveIndex].Copy(coordinate);
                CurrentShow().InitTable(proInfo, true, RefreshStyle.RefreshGraph);
            }
        }

        /// <summary>
        /// 0 表格与曲线，1 只显示表格，2 只显示曲线；按键时依次切换
        /// </summary>
        private void OnExpand(object parameter)
        {
            CProjectInfo proInfo = App.AppFile.curProInfo;
            // Without a parameter the mode cycles 0, 1, 2, 0.
            proInfo.IsExpand = parameter != null ? Convert.ToInt32(parameter) : (proInfo.IsExpand + 1) % 3;
            CurrentShow().Expand();
        }

        private void OnShowLogTab()
        {
            App.AppFile.curProInfo.IsDisplayLog = !App.AppFile.curProInfo.IsDisplayLog;
            // TabLogVisible applies the flipped flag to the current view.
            CurrentShow().TabLogVisible();
            ChangeMenu();
        }

        private void RefreshTabs(RefreshStyle style)
        {
            foreach (UCTabItemWithClose tab in myMainView.tab_Main.Items)
            {
                ((CDataShow)tab.Content).InitTable(App.AppFile.ProInfos[Convert.ToInt32(tab.Tag)], true, style);
            }
        }

        #endregion

        #region 报告与打印

        /// <summary>
        /// 选择输出文件夹，存入 App.FileProject.OutPath
        /// </summary>
        private bool ChooseOutPath()
        {
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.Description = "选择报告输出文件夹";
            // Browsing starts at the last output folder.
            dlg.SelectedPath = App.FileProject.OutPath;
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                // Cancelling leaves OutPath unchanged and stops the export.
                return false;
            }
            App.FileProject.OutPath = dlg.SelectedPath;
            return true;
        }

        private void OnExportWord()
        {
            SelectPileWin win = new SelectPileWin(null, "导出Word报告", true) { Owner = this };
            // Thanks to short-circuiting, the folder is asked for only after at least one pile has
            // been selected.
            if (win.ShowDialog() == true && win.projectInfos.Count > 0 && ChooseOutPath())
            {
                new CMyWord().DoExportWord(win.projectInfos, App.FileProject.OutPath, App.AppFile.curProInfo);
            }
        }

        private void OnExportExcel()
        {
            SelectPileWin win = new SelectPileWin(null, "导出Excel") { Owner = this };
            if (win.ShowDialog() == true && win.projectInfos.Count > 0)
            {
                new CMyExcel().DoExportExcel(win.projectInfos);
            }
        }

        private void OnOutPreMinute()
        {
            CDlgSelectPreMinLoad dlg = new CDlgSelectPreMinLoad(this, App.AppFile.curProInfo);
            // The output folder is asked for only after the load selection is confirmed.
            if (dlg.ShowDialog() == true && ChooseOutPath())
            {
                new CMyWord().DoExportWord(App.AppFile.curProInfo);
            }
        }

        private void OnExportLog()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "日志文件(*.txt)|*.txt";
            dlg.FileName = App.AppFile.curProInfo.m_ParaSetInit.PileNo + "日志";
            if (dlg.ShowDialog(this) == true)
            {
                // Creates or empties the file first, then appends one tab-separated line per log
                // entry.
                File.WriteAllText(dlg.FileName, string.Empty);
                foreach (Log_Struct log in App.AppFile.curProInfo.m_FileData.M_Log)
                {
                    App.AppFile.AppendFile(dlg.FileName, string.Format(" {0}\t{1}\t{2}\t{3}", log.Time, log.Content, log.OrgData, log.NewData));
                }
            }
        }

        /// <summary>
        /// 整份报告的 XPS（打印预览、打印，以及打印设置窗口的预览）
        /// </summary>
        internal MemoryStream ExportXps(CProjectInfo proInfo)
        {
            MemoryStream ms = new MemoryStream();
            // CMyWord fills the stream passed by ref; the caller owns the returned stream.
            new CMyWord().DoExportXps(ref ms, proInfo);
            return ms;
        }

        /// <summary>
        /// 0、1、2 为曲线，3 为汇总表，其余为记录表
        /// </summary>
        private MemoryStream PrintChart(int type)
        {
            MemoryStream ms = new MemoryStream();
            new CMyWord().DoPrintChart(ref ms, App.AppFile.curProInfo, type);
            return ms;
        }

        private void OnPrint()
        {
            PrintDialog dlg = new PrintDialog();
            if (dlg.ShowDialog() == true)
            {
                // The window title is passed as the print job's description.
                UseXps(ExportXps(App.AppFile.curProInfo), doc => dlg.PrintDocument(doc.DocumentPaginator, Title));
            }
        }

        internal void ShowXps(MemoryStream ms, string title)
        {
            // ShowDialog blocks until the viewer closes, so UseXps releases the package only after
            // the document is no longer shown.
            UseXps(ms, doc => new Window
            {
                Title = title,
                Owner = this,
                Width = 900,
                Height = 700,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Content = new DocumentViewer { Document = doc }
            }.ShowDialog());
        }

        /// <summary>
        /// 把内存中的 XPS 作为文档打开，用完后关闭
        /// </summary>
        private static void UseXps(MemoryStream ms, Action<FixedDocumentSequence> use)
        {
            // The producer may leave the position at the end, so reading restarts from the start.
            ms.Position = 0;
            // A fresh GUID per call keeps each package's URI unique in PackageStore, which will
            // not accept a URI it already holds.
            Uri uri = new Uri("pack://report" + Guid.NewGuid().ToString("N") + ".xps");
            Package package = Package.Open(ms);
            PackageStore.AddPackage(uri, package);
            XpsDocument xps = new XpsDocument(package, CompressionOption.NotCompressed, uri.AbsoluteUri);
            try
            {
                // The callback runs synchronously, so the cleanup below waits until printing or
                // viewing has finished.
                use(xps.GetFixedDocumentSequence());
            }
            finally
            {
                xps.Close();
                // The package is removed from the store before it is closed, and the store entry
                // is released even if the callback throws.
                PackageStore.RemovePackage(uri);
                package.Close();
            }
        }

        #endregion
    }
}
