/*
 * A user control that shows a project's test log in a read-only list. GenerateTableContent binds
 * M_Log directly as the items source.
 */
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// LogDataTable.xaml 的交互逻辑：以只读表格显示试验日志
    /// </summary>
    public partial class LogDataTable : UserControl
    {
        public LogDataTable()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示工程的试验日志（m_FileData.M_Log）。先解除再重新绑定，日志列表被替换或增减后也能刷新。
        /// </summary>
        public void GenerateTableContent(CProjectInfo proInfo)
        {
            this.LogList.ItemsSource = null;
            this.LogList.ItemsSource = proInfo.m_FileData.M_Log;
        }
    }
}
