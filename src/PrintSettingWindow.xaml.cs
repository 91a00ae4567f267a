/*
 * Dialog that gathers print settings for one project from several setting pages. SetInit must run
 * before the dialog is shown, since it stores the project and initializes every page. Confirm and
 * Preview both push each page's values through SubmitPages. Confirm then copies the dot value to
 * every loaded project, saves the settings file and closes, while Preview renders without saving
 * or closing.
 */
using TELVILIA.Print.Pages;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// PrintSettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PrintSettingWindow : EvWindow
    {
        public CProjectInfo projectInfo { get; set; }
        public PrintSettingWindow()
        {
            InitializeComponent();
        }
        public void SetInit(CProjectInfo m_proInfo)
        {
            projectInfo = m_proInfo;
            // The load-dot page stays visible only for the two file types checked here; every
            // other type collapses it.
            if (projectInfo.m_OpenFileType != OpenFileType.NewJC3 && projectInfo.m_OpenFileType != OpenFileType.NewJC6BasicOld)
            {
                tvLoadDot.Visibility = Visibility.Collapsed;
            }
            tableHeaderWin.SetInit(m_proInfo);
            loadDotSetWin.SetInit(m_proInfo);
            curveStyleWin.SetInit();
            titleAndCoordinateWin.SetInit();
            markAndBackgroundWin.SetInit();
            TableStyleWin.SetInit();
            paperWin.SetInit();
            paperMarginsWin.SetInit();
            paperHeaderFooterWin.SetInit();
            curvePartWin.SetInit(m_proInfo);
            tablePartWin.SetInit(m_proInfo);
        }
        private void OnConfirm(object sender, RoutedEventArgs e)
        {
            if (SubmitPages())
            {
                // Every entry in App.AppFile.ProInfos receives this project's Dot, so the choice
                // applies to all loaded projects, not just this one.
                for (int i = 0; i < App.AppFile.ProInfos.Count; i++)
                {
                    App.AppFile.ProInfos[i].Dot = projectInfo.Dot;
                }
                App.PrintStyleJsonIni.WriteJsonIni();
                DialogResult = true;
            }
        }

        /// <summary>
        /// 各页的设置交给 App.PrintPageInfo；全部通过时返回 true
        /// </summary>
        private bool SubmitPages()
        {
            // Results are collected in a list instead of being combined with &&, so a failing page
            // does not stop later pages from being submitted.
            List<bool> vs = new List<bool>();
            vs.Add(tableHeaderWin.Submit());
            vs.Add(loadDotSetWin.Submit());
            vs.Add(curveStyleWin.Submit());
            vs.Add(titleAndCoordinateWin.Submit());
            vs.Add(markAndBackgroundWin.Submit());
            vs.Add(TableStyleWin.Submit());
            vs.Add(paperWin.Submit());
            vs.Add(paperMarginsWin.Submit());
            vs.Add(paperHeaderFooterWin.Submit());
            vs.Add(curvePartWin.Submit());
            vs.Add(tablePartWin.Submit());
            // Counts the failed pages; for example, one false among the eleven results gives 1,
            // and the method returns false.
            int num = (from v in vs where v == false select v).ToList<bool>().Count;
            return num <= 0;
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// 按页上现在的设置预览本文件的报告（不写 OutputSet.ini，不关闭）
        /// </summary>
        private void OnPreview(object sender, RoutedEventArgs e)
        {
            if (SubmitPages())
            {
                // Requires the dialog's Owner to be a MainWindow; any other owner makes this cast
                // throw.
                MainWindow main = (MainWindow)Owner;
                main.ShowXps(main.ExportXps(projectInfo), "打印预览");
            }
        }

        /// <summary>
        /// Resets every page to its defaults; nothing is submitted or saved until Confirm.
        /// </summary>
        private void OnRestoreDefault(object sender, RoutedEventArgs e)
        {
            tableHeaderWin.Restore();
            loadDotSetWin.Restore();
            curveStyleWin.Restore();
            titleAndCoordinateWin.Restore();
            markAndBackgroundWin.Restore();
            TableStyleWin.Restore();
            paperWin.Restore();
            paperMarginsWin.Restore();
            paperHeaderFooterWin.Restore();
            curvePartWin.Restore();
            tablePartWin.Restore();
        }
    }
}
