/*
 * Edits the shared header and footer settings held in App.PrintPageInfo in two steps: SetInit or
 * Restore copies a model's values into the controls, and only Submit writes them back to the
 * shared model, once JudgeValue has accepted the distance. Because Restore shows a fresh model's
 * defaults without saving, leaving without Submit keeps the stored settings unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// 页眉页脚设置
    /// </summary>
    public partial class PaperHeaderFooterWindow : UserControl
    {
        public PaperHeaderFooterWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void SetInit()
        {
            ShowModel(App.PrintPageInfo.PaperHeaderFooterModel);
        }

        /// <summary>
        /// 确认提交，距离输入合格时才写回模型。未选字体时保留原字体。
        /// </summary>
        public bool Submit()
        {
            // Validation runs first and has already shown its message box on failure, so nothing
            // is written and false is returned.
            bool flag = JudgeValue();
            if (flag)
            {
                PaperHeaderFooterModel model = App.PrintPageInfo.PaperHeaderFooterModel;
                model.IsCheckHead = (ckHead.IsChecked == true);
                model.HeadContent = txtHeadContent.Text;
                model.IsCheckFoot = (ckFoot.IsChecked == true);
                model.FootContent = txtFootContent.Text;
                if (cmbHeaderFooterFont.SelectedItem != null)
                {
                    model.HeaderFooterFont = cmbHeaderFooterFont.SelectedItem.ToString();
                }
                // This conversion succeeds because JudgeValue has just parsed the same text with
                // float.TryParse; for example "12.5" is stored as 12.5, while "-1" was already
                // rejected.
                model.HeaderFooterDistance = Convert.ToSingle(txtHeaderFooterDistance.Text);
            }
            return flag;
        }

        /// <summary>
        /// 判断数据是否符合规定：距离须为不小于 0 的数
        /// </summary>
        public bool JudgeValue()
        {
            float value = 0f;
            // Zero passes, but negative values and non-numeric text fail; the short-circuit ||
            // means value is compared only after a successful parse.
            if (!float.TryParse(txtHeaderFooterDistance.Text, out value) || value < 0)
            {
                EvMessageBox box = new EvMessageBox("页眉页脚距边界输入的格式不正确！", 0);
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
            ShowModel(new PaperHeaderFooterModel());
        }

        /// <summary>
        /// 把模型的值填入控件。字体列表先于所选字体设置，字体不在列表中时不选任何项。
        /// </summary>
        private void ShowModel(PaperHeaderFooterModel model)
        {
            ckHead.IsChecked = model.IsCheckHead;
            txtHeadContent.Text = model.HeadContent;
            ckFoot.IsChecked = model.IsCheckFoot;
            txtFootContent.Text = model.FootContent;
            // ItemsSource is set before SelectedItem, so the font name is matched against the
            // filled list rather than an empty one.
            cmbHeaderFooterFont.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbHeaderFooterFont.SelectedItem = model.HeaderFooterFont;
            txtHeaderFooterDistance.Text = model.HeaderFooterDistance.ToString();
        }
    }
}
