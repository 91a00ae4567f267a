/*
 * Lets the user pick the load decimal-place count for one project. SetInit binds the page to a
 * CProjectInfo, Restore reselects a default based on that project's file type, and Submit writes
 * the selected index back to the project's Dot.
 */
using System.Windows.Controls;

namespace TELVILIA.Print.Pages
{
    /// <summary>
    /// 加载点设置：荷载值的小数位数（CProjectInfo.Dot）
    /// </summary>
    public partial class LoadDotSetWin : UserControl
    {
        /// <summary>
        /// 工程文件
        /// </summary>
        private CProjectInfo m_proInfo { get; set; }

        public LoadDotSetWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件。列表项的序号就是小数位数，列表外的值不选中任何项。
        /// </summary>
        public void SetInit(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
            // A Dot outside the list leaves the box empty, and Submit then refuses until an entry
            // is picked; for example, Dot 2 selects the third item.
            cmbDot.SelectedIndex = (m_proInfo.Dot >= 0 && m_proInfo.Dot < cmbDot.Items.Count) ? m_proInfo.Dot : -1;
        }

        /// <summary>
        /// 确认提交。只写回本工程的 Dot，PrintSettingWindow 确定时再把它复制到所有已打开的工程。
        /// </summary>
        public bool Submit()
        {
            if (cmbDot.SelectedIndex < 0)
            {
                EvMessageBox box = new EvMessageBox("请选择荷载小数位数！", 0);
                box.ShowDialog();
                return false;
            }
            m_proInfo.Dot = cmbDot.SelectedIndex;
            return true;
        }

        /// <summary>
        /// 恢复默认值：与打开文件时相同，新格式（JC6）为 1 位，旧格式为 0 位。只改控件，Submit 时才保存。
        /// </summary>
        public void Restore()
        {
            bool isNewFile = (m_proInfo.m_OpenFileType == OpenFileType.JC6 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld);
            cmbDot.SelectedIndex = isNewFile ? 1 : 0;
        }
    }
}
