/*
 * Edits the shared page margins and table row height in App.PrintPageInfo. SetInit or Restore
 * fills the text boxes from a model. JudgeValue checks the boxes in a fixed order: top, bottom,
 * left, right, then row height. Submit writes all five values only when every check passes, so a
 * failed submit changes nothing.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// 页边距与表格行高设置
    /// </summary>
    public partial class PaperMarginsWindow : UserControl
    {
        public PaperMarginsWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void SetInit()
        {
            ShowModel(App.PrintPageInfo.PaperMarginsModel);
        }

        /// <summary>
        /// 确认提交，全部输入合格时才写回模型
        /// </summary>
        public bool Submit()
        {
            bool flag = JudgeValue();
            if (flag)
            {
                PaperMarginsModel model = App.PrintPageInfo.PaperMarginsModel;
                // None of these conversions throws, because JudgeValue has just parsed each text
                // with the matching TryParse.
                model.TopMargin = Convert.ToSingle(txtTopMargin.Text);
                model.BottomMargin = Convert.ToSingle(txtBottomMargin.Text);
                model.LeftMargin = Convert.ToSingle(txtLeftMargin.Text);
                model.RightMargin = Convert.ToSingle(txtRightMargin.Text);
                model.RowHeight = Convert.ToInt32(txtRowHeight.Text);
            }
            return flag;
        }

        /// <summary>
        /// 判断数据是否符合规定：边距为不小于 0 的数，行高为大于 0 的整数；出错时提示第一项并停止
        /// </summary>
        public bool JudgeValue()
        {
            // Each failed check shows its own message and returns at once, so only the first error
            // is reported; for example, a bad top margin hides a bad row height until the next
            // submit.
            if (!IsMargin(txtTopMargin.Text))
            {
                EvMessageBox box = new EvMessageBox("上边距输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            if (!IsMargin(txtBottomMargin.Text))
            {
                EvMessageBox box = new EvMessageBox("下边距输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            if (!IsMargin(txtLeftMargin.Text))
            {
                EvMessageBox box = new EvMessageBox("左边距输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            if (!IsMargin(txtRightMargin.Text))
            {
                EvMessageBox box = new EvMessageBox("右边距输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            int rowHeight = 0;
            // Row height must be a whole number above zero, so "0" fails and so does "12.5",
            // because int.TryParse rejects a decimal point.
            if (!int.TryParse(txtRowHeight.Text, out rowHeight) || rowHeight <= 0)
            {
                EvMessageBox box = new EvMessageBox("表格行高输入的格式不正确！", 0);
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
            ShowModel(new PaperMarginsModel());
        }

        /// <summary>
        /// 把模型的值填入控件
        /// </summary>
        private void ShowModel(PaperMarginsModel model)
        {
            txtTopMargin.Text = model.TopMargin.ToString();
            txtBottomMargin.Text = model.BottomMargin.ToString();
            txtLeftMargin.Text = model.LeftMargin.ToString();
            txtRightMargin.Text = model.RightMargin.ToString();
            txtRowHeight.Text = model.RowHeight.ToString();
        }

        /// <summary>
        /// 边距须为不小于 0 的数
        /// </summary>
        private static bool IsMargin(string text)
        {
            float value = 0f;
            // The && short-circuits, so value is compared only after a successful parse; "0"
            // passes, while "-0.5" and empty text fail.
            return float.TryParse(text, out value) && value >= 0;
        }
    }
}
