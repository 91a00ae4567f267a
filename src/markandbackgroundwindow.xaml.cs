/*
 * Editor for marker text, marker line styling and background colour, kept in
 * App.PrintPageInfo.MarkAndBackgroundModel. It follows the same cycle as the other panels: SetInit
 * loads the controls from the stored model, Submit checks the numbers with JudgeValue and saves,
 * and Restore shows defaults from a new model without saving. The font height is an integer
 * stepped by 1, and the marker line width is a float stepped by 0.1.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace TELVILIA
{
    /// <summary>
    /// markandbackgroundwindow.xaml 的交互逻辑
    /// </summary>
    public partial class MarkAndBackgroundWindow : UserControl
    {
        public MarkAndBackgroundWindow()
        {
            InitializeComponent();
        }

        public void SetInit()
        {
            MarkAndBackgroundModel model = App.PrintPageInfo.MarkAndBackgroundModel;
            cmbMarkColor.SelectedColor = model.MarkFontColor;
            // ItemsSource is set before SelectedItem so the stored font name can be matched in the
            // list. A name that is not in the list leaves no selection, which Submit treats as
            // keeping the stored font.
            cmbMarkFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbMarkFontType.SelectedItem = model.MarkFontType;
            txtMarkFontHeight.Text = model.MarkFontHeight.ToString();
            // The marker symbol and line type are stored as combo box indices.
            cmbMarkSign.SelectedIndex = model.MarkSign;
            cmbMarkLineColor.SelectedColor = model.MarkLineColor;
            cmbMarkLineType.SelectedIndex = model.MarkLineType;
            txtMarkLineWidth.Text= model.MarkLineWidth.ToString();
            cmbBackColor.SelectedColor = model.BKColor;
        }

        private void OnBtnSpinFontsize(object sender, SpinEventArgs e)
        {
            // Non-integer text is left as it is. Stepping down stops once the value
            // reaches 0.
            int value;
            if (!int.TryParse(this.txtMarkFontHeight.Text, out value))
            {
                return;
            }
            if (e.Direction == SpinDirection.Decrease)
            {
                if (value > 0)
                {
                    value -= 1;
                }
            }
            else
            {
                value += 1;
            }
            this.txtMarkFontHeight.Text = value.ToString();
        }

        /// <summary>
        /// Same 0.1 stepping as the font-size spin, but on a float, so values between 0 and 0.1
        /// step below zero: 0.05 becomes -0.05.
        /// </summary>
        private void OnBtnSpinMarkLineWidth(object sender, SpinEventArgs e)
        {
            float linwidth;
            if (!float.TryParse(this.txtMarkLineWidth.Text, out linwidth))
            {
                return;
            }
            if (e.Direction == SpinDirection.Decrease)
            {
                if (linwidth > 0)
                {
                    linwidth -= 0.1f;
                }
            }
            else
            {
                linwidth = linwidth + 0.1f;
            }
            this.txtMarkLineWidth.Text = linwidth.ToString();
        }

        /// <summary>
        /// Saves only after both numbers parse. With no font selected the stored font is kept.
        /// </summary>
        public bool Submit()
        {
            bool flag = JudgeValue();
            if (flag)
            {
                // SelectedColor.Value throws InvalidOperationException if a colour picker has no
                // selection.
                App.PrintPageInfo.MarkAndBackgroundModel.MarkFontColor = cmbMarkColor.SelectedColor.Value;
                if (cmbMarkFontType.SelectedItem != null)
                {
                    App.PrintPageInfo.MarkAndBackgroundModel.MarkFontType = cmbMarkFontType.SelectedItem.ToString();
                }
                // Convert.ToInt32 succeeds here because JudgeValue already parsed the same text
                // with the same culture.
                App.PrintPageInfo.MarkAndBackgroundModel.MarkFontHeight = Convert.ToInt32(txtMarkFontHeight.Text);
                App.PrintPageInfo.MarkAndBackgroundModel.MarkSign = cmbMarkSign.SelectedIndex;
                App.PrintPageInfo.MarkAndBackgroundModel.MarkLineColor = cmbMarkLineColor.SelectedColor.Value;
                App.PrintPageInfo.MarkAndBackgroundModel.MarkLineType = cmbMarkLineType.SelectedIndex;
                App.PrintPageInfo.MarkAndBackgroundModel.MarkLineWidth = Convert.ToSingle(txtMarkLineWidth.Text);
                App.PrintPageInfo.MarkAndBackgroundModel.BKColor = cmbBackColor.SelectedColor.Value;
            }

            return flag;
        }

        /// <summary>
        /// The font height must parse as an integer, so text such as 14.5 is rejected. Negative
        /// values pass both checks.
        /// </summary>
        public bool JudgeValue()
        {
            int value = 0;
            if (!Int32.TryParse(this.txtMarkFontHeight.Text, out value))
            {
                EvMessageBox box = new EvMessageBox("标记字符的字体大小输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            float fvalue = 0f;
            if (!float.TryParse(this.txtMarkLineWidth.Text, out fvalue))
            {
                EvMessageBox box = new EvMessageBox("标记线的粗细输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            return true;
        }

        public void Restore()
        {
            // Defaults from a new MarkAndBackgroundModel are only displayed; the font list is
            // rebound first so the default font name can be selected.
            MarkAndBackgroundModel model = new MarkAndBackgroundModel();
            cmbMarkColor.SelectedColor = model.MarkFontColor;
            cmbMarkFontType.ItemsSource = App.PrintPageInfo.FontTypeList;
            cmbMarkFontType.SelectedItem = model.MarkFontType;
            txtMarkFontHeight.Text = model.MarkFontHeight.ToString();
            cmbMarkSign.SelectedIndex = model.MarkSign;
            cmbMarkLineColor.SelectedColor = model.MarkLineColor;
            cmbMarkLineType.SelectedIndex = model.MarkLineType;
            txtMarkLineWidth.Text = model.MarkLineWidth.ToString();
            cmbBackColor.SelectedColor = model.BKColor;
        }
    }
}
