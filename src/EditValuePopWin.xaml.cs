/*
 * A modal dialog that asks for one number. The caller calls SetValue with a type code, which
 * chooses the title and prompt and sets the starting value, and then calls ShowDialog. OK accepts
 * only a parsable finite number, stores it in editValue and closes with true. Cancel closes with
 * false and leaves editValue at the value SetValue gave it.
 */
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// EditValuePopWin.xaml 的交互逻辑：输入一个数值（以后全加、以后全乘、曲线平移、更改荷载值、移动到）
    /// </summary>
    public partial class EditValuePopWin : EvWindow
    {
        /// <summary>
        /// 输入的数值，ShowDialog() 返回 true 后有效
        /// </summary>
        public float editValue = 0f;

        public EditValuePopWin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按类型设置标题、提示和初始值。
        /// type：0 以后全加（数值），10 以后全加（时间，秒），1 以后全乘，2 曲线平移，3 更改荷载值，4 移动到
        /// </summary>
        public void SetValue(int type, float value)
        {
            // Codes 0 and 10 share a title and differ only in the prompt (number vs. seconds); any
            // code not listed gets a generic title and prompt.
            switch (type)
            {
                case 0:
                    Title = "以后全加";
                    tbPrompt.Text = "请输入以后全加的数值：";
                    break;
                case 10:
                    Title = "以后全加";
                    tbPrompt.Text = "请输入以后全加的时间(秒)：";
                    break;
                case 1:
                    Title = "以后全乘";
                    tbPrompt.Text = "请输入以后全乘的系数：";
                    break;
                case 2:
                    Title = "曲线平移";
                    tbPrompt.Text = "请输入曲线平移的位移值(mm)：";
                    break;
                case 3:
                    Title = "更改荷载值";
                    tbPrompt.Text = "请输入新的荷载值：";
                    break;
                case 4:
                    Title = "移动到";
                    tbPrompt.Text = "请输入要移动到的位移值(mm)：";
                    break;
                default:
                    Title = "输入数值";
                    tbPrompt.Text = "请输入数值：";
                    break;
            }
            // Preset so editValue holds the starting value even if the dialog is cancelled.
            editValue = value;
            txtValue.Text = value.ToString();
            // Selecting the text lets the user's first keystroke replace the starting value.
            txtValue.SelectAll();
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            float value;
            // 空、非数字、NaN 和无穷大都不接受，窗口保持打开
            if (!float.TryParse(txtValue.Text.Trim(), out value) || float.IsNaN(value) || float.IsInfinity(value))
            {
                EvMessageBox msg = new EvMessageBox("请输入正确的数值！", 0);
                msg.ShowDialog();
                // Focus and selection return to the box so the bad entry can be retyped at once.
                txtValue.Focus();
                txtValue.SelectAll();
                return;
            }
            // Written only after validation, so a rejected attempt never changes editValue.
            editValue = value;
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
