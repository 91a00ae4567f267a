/*
 * Edits chart title and axis styling held in the shared App.PrintPageInfo.TitleAndCoordinateModel.
 * SetInit copies the model into the controls, and the spinner handlers step the numeric text
 * boxes. Submit validates with JudgeValue and writes every field back only if all four numbers
 * parse. Restore fills the controls with the values a new TitleAndCoordinateModel holds, leaving
 * the shared model unchanged until the next Submit.
 */
using System;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TELVILIA
{
    /// <summary>
    /// 标题和坐标轴设置窗体
    /// </summary>
    public partial class TitleAndCoordinateWindow : UserControl
    {
        public TitleAndCoordinateWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void SetInit()
        {
            // Both font combo boxes share App.PrintPageInfo.FontTypeList; a saved font missing
            // from that list leaves nothing selected, and Submit then keeps the model's old font.
            var titleAndCoordinateModel = App.PrintPageInfo.TitleAndCoordinateModel;
            cmbTitleColor.SelectedColor = titleAndCoordinateModel.TitleColor;
            cmbTitleFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbTitleFontType.SelectedItem = titleAndCoordinateModel.TitleFontType;
            txtTitleHeight.Text = titleAndCoordinateModel.TitleHeight.ToString();
            cmbScaleColor.SelectedColor = titleAndCoordinateModel.ScaleColor;
            cmbScaleFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbScaleFontType.SelectedItem = titleAndCoordinateModel.ScaleFontType;
            txtScaleFontHeight.Text = titleAndCoordinateModel.ScaleFontHeight.ToString();
            cmbScaleLineColor.SelectedColor = titleAndCoordinateModel.ScaleLineColor;
            txtScaleLineWidth.Text = titleAndCoordinateModel.ScaleLineWidth.ToString();
            ckShowGrid.IsChecked = titleAndCoordinateModel.IsGridView;
            txtGridNums.Text = titleAndCoordinateModel.GridNums.ToString();
        }

        /// <summary>
        /// 字体大小加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnSpinTitleHeight(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            // The spinner steps from whatever the box holds. Text that does not parse as a number
            // is left as it is.
            float fval;
            if (!float.TryParse(txtTitleHeight.Text, out fval))
            {
                return;
            }
            if (e.Direction == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
            {
                // A decrease applies only while the value is above 0, so 0 stays 0, while
                // increases have no upper limit.
                if (fval > 0)
                {
                    fval = fval - 1;
                }
            }
            else
            {
                fval = fval + 1;
            }
            // The result can keep a fraction, for example 12.5 stepping to 13.5, which JudgeValue
            // rejects because it parses font sizes as whole numbers.
            txtTitleHeight.Text = fval.ToString();
        }

        /// <summary>
        /// 坐标轴字体大小加减
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnSpinScaleHeight(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            float fval;
            // Same stepping as the title size: one point per click, with a decrease applied only
            // while the value is above 0.
            if (!float.TryParse(txtScaleFontHeight.Text, out fval))
            {
                return;
            }
            if (e.Direction == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
            {
                if (fval > 0)
                {
                    fval = fval - 1;
                }
            }
            else
            {
                fval = fval + 1;
            }
            txtScaleFontHeight.Text = fval.ToString();
        }

        /// <summary>
        /// 坐标轴线加粗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnSpinScaleWidth(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            float fval;
            if (!float.TryParse(txtScaleLineWidth.Text, out fval))
            {
                return;
            }
            // Line width steps by 0.1 and stays a float, which JudgeValue accepts.
            if (e.Direction == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
            {
                if (fval > 0)
                {
                    fval = fval - 0.1f;
                }
            }
            else
            {
                fval = fval + 0.1f;
            }
            txtScaleLineWidth.Text = fval.ToString();
        }

        /// <summary>
        /// 网格点密度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnSpinGridNum(object sender, Xceed.Wpf.Toolkit.SpinEventArgs e)
        {
            float fval;
            if (!float.TryParse(txtGridNums.Text, out fval))
            {
                return;
            }
            // The buttons hold grid density to 1 through 5: 5 does not increase and 1 does not
            // decrease. A typed 8 can still only move down, to 7, and a typed 0 can only move up.
            if (e.Direction == Xceed.Wpf.Toolkit.SpinDirection.Decrease)
            {
                if (fval > 1)
                {
                    fval = fval - 1;
                }
            }
            else
            {
                if (fval < 5)
                {
                    fval = fval + 1;
                }
            }
            txtGridNums.Text = fval.ToString();
        }

        /// <summary>
        /// 确认提交
        /// </summary>
        public bool Submit()
        {
            // Nothing is written when JudgeValue fails; it has already shown its own message.
            bool flag = JudgeValue();
            if (flag)
            {
                // The color casts need a color chosen in each picker, since a null SelectedColor
                // fails the cast; ckShowGrid must likewise be true or false.
                App.PrintPageInfo.TitleAndCoordinateModel.TitleColor = (System.Windows.Media.Color)this.cmbTitleColor.SelectedColor;
                if (this.cmbTitleFontType.SelectedItem != null)
                {
                    App.PrintPageInfo.TitleAndCoordinateModel.TitleFontType = this.cmbTitleFontType.SelectedItem.ToString();
                }
                // Convert.ToInt32 and Convert.ToSingle here only see text that JudgeValue has
                // already parsed the same way.
                App.PrintPageInfo.TitleAndCoordinateModel.TitleHeight = Convert.ToInt32(txtTitleHeight.Text);
                App.PrintPageInfo.TitleAndCoordinateModel.ScaleColor = (System.Windows.Media.Color)this.cmbScaleColor.SelectedColor;
                if (this.cmbScaleFontType.SelectedItem != null)
                {
                    App.PrintPageInfo.TitleAndCoordinateModel.ScaleFontType = this.cmbScaleFontType.SelectedItem.ToString();
                }
                App.PrintPageInfo.TitleAndCoordinateModel.ScaleFontHeight = Convert.ToInt32(txtScaleFontHeight.Text);
                App.PrintPageInfo.TitleAndCoordinateModel.ScaleLineColor = (System.Windows.Media.Color)this.cmbScaleLineColor.SelectedColor;
                App.PrintPageInfo.TitleAndCoordinateModel.ScaleLineWidth = Convert.ToSingle(txtScaleLineWidth.Text);
                App.PrintPageInfo.TitleAndCoordinateModel.IsGridView = (bool)ckShowGrid.IsChecked;
                App.PrintPageInfo.TitleAndCoordinateModel.GridNums = Convert.ToInt32(txtGridNums.Text);
            }
            return flag;
        }
        /// <summary>
        /// 判断数据是否符合规定
        /// </summary>
        /// <returns></returns>
        public bool JudgeValue()
        {
            // Checks the title size, scale size and grid density as integers, then the line width
            // as a float, stopping at the first failure with its own message. Values are not
            // range-checked, so 0 or a negative size passes.
            int i = 0;
            bool flag = int.TryParse(txtTitleHeight.Text, out i);
            if (!flag)
            {
                EvMessageBox message = new EvMessageBox("曲线标题的字体大小输入的格式不正确！", 0);
                message.ShowDialog();
                return false;
            }
            flag = int.TryParse(txtScaleFontHeight.Text, out i);
            if (!flag)
            {
                EvMessageBox message = new EvMessageBox("坐标刻度值的字体大小输入的格式不正确！", 0);
                message.ShowDialog();
                return false;
            }
            flag = int.TryParse(txtGridNums.Text, out i);
            if (!flag)
            {
                EvMessageBox message = new EvMessageBox("网格线密度输入的格式不正确！", 0);
                message.ShowDialog();
                return false;
            }
            float f = 0;
            flag =  float.TryParse(txtScaleLineWidth.Text, out f);
            if (!flag)
            {
                EvMessageBox message = new EvMessageBox("坐标线粗细输入的格式不正确！", 0);
                message.ShowDialog();
                return false;
            }
          
            return flag;
        }


        /// <summary>
        /// 恢复默认值
        /// </summary>
        public void Restore()
        {
            // Only the controls change here; the shared model keeps its values until Submit copies
            // these defaults into it.
            TitleAndCoordinateModel titleAndCoordinateModel = new TitleAndCoordinateModel();

            cmbTitleColor.SelectedColor = titleAndCoordinateModel.TitleColor;
            // ItemsSource is reassigned before SelectedItem so the default font is matched against
            // the current font list.
            cmbTitleFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbTitleFontType.SelectedItem = titleAndCoordinateModel.TitleFontType;
            txtTitleHeight.Text = titleAndCoordinateModel.TitleHeight.ToString();

            cmbScaleColor.SelectedColor = titleAndCoordinateModel.ScaleColor;
            cmbScaleFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbScaleFontType.SelectedItem = titleAndCoordinateModel.ScaleFontType;
            txtScaleFontHeight.Text = titleAndCoordinateModel.ScaleFontHeight.ToString();

            cmbScaleLineColor.SelectedColor = titleAndCoordinateModel.ScaleLineColor;
            txtScaleLineWidth.Text = titleAndCoordinateModel.ScaleLineWidth.ToString();
            ckShowGrid.IsChecked = titleAndCoordinateModel.IsGridView;
            txtGridNums.Text = titleAndCoordinateModel.GridNums.ToString();
        }
    }
}
