/*
 * A user control whose tab_Main holds the per-file tabs that MainWindow builds.
 */
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// MainView.xaml 的交互逻辑：主窗口中放置各文件页签的视图
    /// </summary>
    public partial class MainView : UserControl
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
