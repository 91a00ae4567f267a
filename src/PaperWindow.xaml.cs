/*
 * Edits the paper size, width, height and orientation stored in App.PrintPageInfo.PaperModel. The
 * paper-type combo box drives the size boxes: a standard entry fills in its size in millimetres
 * from paperSizes and locks the boxes, while the custom entry unlocks them. ShowModel and Submit
 * map the model's PaperType index and PaperDirection code to and from the controls. Only Submit,
 * after JudgeValue passes, changes the shared model.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// 纸张设置：纸张大小、宽高与方向
    /// </summary>
    public partial class PaperWindow : UserControl
    {
        /// <summary>
        /// cmbPaperType 各项对应的纸张宽、高（毫米），顺序与列表相同；列表最后一项为自定义。
        /// </summary>
        private static readonly float[,] paperSizes = new float[,] { { 210f, 297f }, { 297f, 420f }, { 148f, 210f }, { 176f, 250f } };

        public PaperWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void SetInit()
        {
            ShowModel(App.PrintPageInfo.PaperModel);
        }

        /// <summary>
        /// 选择纸张大小：标准纸张填入其宽高并锁定，自定义时宽高可编辑
        /// </summary>
        private void OnPaperTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            int index = cmbPaperType.SelectedIndex;
            // A negative index (nothing selected) or any index past the table's rows counts as
            // custom. For example, index 2 fills in 148 by 210, while index 4 keeps the boxes'
            // current text and unlocks them.
            bool isCustom = (index < 0 || index >= paperSizes.GetLength(0));
            if (!isCustom)
            {
                txtPaperWidth.Text = paperSizes[index, 0].ToString();
                txtPaperHeight.Text = paperSizes[index, 1].ToString();
            }
            txtPaperWidth.IsEnabled = isCustom;
            txtPaperHeight.IsEnabled = isCustom;
        }

        /// <summary>
        /// 确认提交
        /// </summary>
        public bool Submit()
        {
            bool flag = JudgeValue();
            if (flag)
            {
                PaperModel model = App.PrintPageInfo.PaperModel;
                // PaperType is stored as the raw combo index, the same number ShowModel later uses
                // to reselect the entry.
                model.PaperType = cmbPaperType.SelectedIndex;
                model.PaperWidth = Convert.ToSingle(txtPaperWidth.Text);
                model.PaperHeight = Convert.ToSingle(txtPaperHeight.Text);
                // 纵向 0，横向 1（CMyWord 据此设置页面方向）
                model.PaperDirection = (rbLandscape.IsChecked == true) ? 1 : 0;
            }
            return flag;
        }

        /// <summary>
        /// 判断数据是否符合规定：宽高须为大于 0 的数，出错时提示第一项并停止
        /// </summary>
        public bool JudgeValue()
        {
            float value = 0f;
            // Width and height must be strictly above zero, whereas the margins page accepts zero;
            // "0" and "-5" are both rejected here.
            if (!float.TryParse(txtPaperWidth.Text, out value) || value <= 0)
            {
                EvMessageBox box = new EvMessageBox("纸张宽度输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            if (!float.TryParse(txtPaperHeight.Text, out value) || value <= 0)
            {
                EvMessageBox box = new EvMessageBox("纸张高度输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 恢复默认值：取新模型的值，只改控件，Submit 时才保存
        /// </summary>
        public void Restore()
        {
            ShowModel(new PaperModel());
        }

        /// <summary>
        /// 把模型的值填入控件。先选纸张类型（会填入标准宽高），再写入模型中保存的宽高。
        /// </summary>
        private void ShowModel(PaperModel model)
        {
            int count = cmbPaperType.Items.Count;
            // An out-of-range PaperType falls back to the last entry, the custom one, so the
            // stored width and height stay editable.
            cmbPaperType.SelectedIndex = (model.PaperType >= 0 && model.PaperType < count) ? model.PaperType : count - 1;
            txtPaperWidth.Text = model.PaperWidth.ToString();
            txtPaperHeight.Text = model.PaperHeight.ToString();
            // 选项未变时不触发 SelectionChanged，这里再设一次宽高是否可编辑
            txtPaperWidth.IsEnabled = (cmbPaperType.SelectedIndex == count - 1);
            txtPaperHeight.IsEnabled = (cmbPaperType.SelectedIndex == count - 1);
            rbPortrait.IsChecked = (model.PaperDirection == 0);
            rbLandscape.IsChecked = (model.PaperDirection != 0);
        }
    }
}
