/*
 * Editor for the print styling of two curves (Jia and Xie) and of the data points, plus the image
 * format, all kept in App.PrintPageInfo.CurveStyleModel. SetInit loads the controls from the
 * stored model. The spin handlers step the width and diameter text boxes by 0.1. Submit checks all
 * three numbers with JudgeValue and, only if they pass, copies every control into the model.
 * Restore shows the values of a new CurveStyleModel without saving them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit;

namespace TELVILIA
{
    /// <summary>
    /// curvestylewindow.xaml 的交互逻辑
    /// </summary>
    public partial class CurveStyleWindow : UserControl
    {
        public CurveStyleWindow()
        {
            InitializeComponent();
        }
        
        public void SetInit()
        {
            CurveStyleModel model = App.PrintPageInfo.CurveStyleModel;
            cmbJiaColor.SelectedColor = model.ColorJiaCurve;
            // Line style is stored as the combo box index, so the order of items in the list is
            // the stored encoding.
            cmbJiaLineStyle.SelectedIndex = model.LineTypeJiaCurve;
            txtJiaWidth.Text = model.LineWidthJiaCurve.ToString();
            cmbXieColor.SelectedColor = model.ColorXieCurve;
            cmbXieLineStyle.SelectedIndex = model.LineTypeXieCurve;
            txtXieWidth.Text = model.LineWidthXieCurve.ToString();
            cmbPointColor.SelectedColor = model.ColorPoint;
            txtPointWidth.Text = model.DiamPoint.ToString();
            // FillPoint 0 means hollow and 1 means solid; any other value leaves both unchecked.
            ckHollow.IsChecked = (model.FillPoint == 0 ? true : false);
            ckSolid.IsChecked = (model.FillPoint == 1 ? true : false);
            // Index 0 corresponds to IsBmp true; any other selection is saved as false.
            this.cmbImageFormat.SelectedIndex = (model.IsBmp) ? 0 : 1;
        }

        private void OnBtnSpinJiaWidth(object sender, SpinEventArgs e)
        {
            // Text that is not a number is left as it is, so a spin after a bad manual edit does
            // nothing. Only Submit reports the format error.
            float linwidth;
            if (!float.TryParse(this.txtJiaWidth.Text, out linwidth))
            {
                return;
            }
            // The guard checks against 0, not 0.1, so a small positive value can step below zero:
            // 0.05 becomes -0.05, and after that further decreases do nothing.
            if (e.Direction == SpinDirection.Decrease)
            {
                if (linwidth > 0)
                {
                    linwidth -= 0.1f;
                }
            }
            else
            {
                linwidth = linwidth +0.1f;
            }
            // ToString and float.TryParse both use the current culture, so the decimal separator
            // written here parses back on the next spin.
            this.txtJiaWidth.Text = linwidth.ToString();
        }

        /// <summary>
        /// Same 0.1 stepping and zero guard as OnBtnSpinJiaWidth, applied to the Xie curve width.
        /// </summary>
        private void OnBtnSpinXieWidth(object sender, SpinEventArgs e)
        {
            float linwidth;
            if (!float.TryParse(this.txtXieWidth.Text, out linwidth))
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
            this.txtXieWidth.Text = linwidth.ToString();
        }

        /// <summary>
        /// Same 0.1 stepping and zero guard, applied to the point diameter.
        /// </summary>
        private void OnBtnSpinPointWidth(object sender, SpinEventArgs e)
        {
            float linwidth;
            if (!float.TryParse(this.txtPointWidth.Text, out linwidth))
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
            this.txtPointWidth.Text = linwidth.ToString();
        }

        public bool Submit()
        {
            // Nothing is written unless all three numbers parse; on failure JudgeValue has already
            // shown its message.
            bool flag = JudgeValue();
            if (flag)
            {
                // SelectedColor is nullable, and .Value throws InvalidOperationException if a
                // colour picker has no selection.
                App.PrintPageInfo.CurveStyleModel.ColorJiaCurve = cmbJiaColor.SelectedColor.Value;
                App.PrintPageInfo.CurveStyleModel.LineTypeJiaCurve = cmbJiaLineStyle.SelectedIndex;
                App.PrintPageInfo.CurveStyleModel.LineWidthJiaCurve = Convert.ToSingle(txtJiaWidth.Text);

                App.PrintPageInfo.CurveStyleModel.ColorXieCurve = cmbXieColor.SelectedColor.Value;
                App.PrintPageInfo.CurveStyleModel.LineTypeXieCurve = cmbXieLineStyle.SelectedIndex;
                App.PrintPageInfo.CurveStyleModel.LineWidthXieCurve = Convert.ToSingle(txtXieWidth.Text);

                App.PrintPageInfo.CurveStyleModel.ColorPoint = cmbPointColor.SelectedColor.Value;
                App.PrintPageInfo.CurveStyleModel.DiamPoint = Convert.ToSingle(txtPointWidth.Text);
                // Anything other than the hollow box being checked is saved as solid (1),
                // including neither box checked.
                App.PrintPageInfo.CurveStyleModel.FillPoint = ((this.ckHollow.IsChecked == true) ? 0 : 1);
                App.PrintPageInfo.CurveStyleModel.IsBmp = (this.cmbImageFormat.SelectedIndex == 0) ? true : false;
            }
            return flag;
        }

        public bool JudgeValue()
        {
            // Checks run in the order Jia, Xie, point and stop at the first failure, so at most
            // one message shows per submit. TryParse accepts negative numbers, so a negative width
            // passes.
            float value = 0f;
            if(!float.TryParse(this.txtJiaWidth.Text, out value))
            {
                EvMessageBox box = new EvMessageBox("加载曲线粗细输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            if (!float.TryParse(this.txtXieWidth.Text, out value))
            {
                EvMessageBox box = new EvMessageBox("卸载曲线粗细输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            if (!float.TryParse(this.txtPointWidth.Text, out value))
            {
                EvMessageBox box = new EvMessageBox("数据点直径输入的格式不正确！", 0);
                box.ShowDialog();
                return false;
            }
            return true;
        }

        public void Restore()
        {
            // The defaults are only shown in the controls; the shared model changes only on a
            // later Submit.
            CurveStyleModel model = new CurveStyleModel();
            cmbJiaColor.SelectedColor = model.ColorJiaCurve;
            cmbJiaLineStyle.SelectedIndex = model.LineTypeJiaCurve;
            txtJiaWidth.Text = model.LineWidthJiaCurve.ToString();
            cmbXieColor.SelectedColor = model.ColorXieCurve;
            cmbXieLineStyle.SelectedIndex = model.LineTypeXieCurve;
            txtXieWidth.Text = model.LineWidthXieCurve.ToString();
            cmbPointColor.SelectedColor = model.ColorPoint;
            txtPointWidth.Text = model.DiamPoint.ToString();
            ckHollow.IsChecked = (model.FillPoint == 0 ? true : false);
            ckSolid.IsChecked = (model.FillPoint == 1 ? true : false);
            this.cmbImageFormat.SelectedIndex = (model.IsBmp) ? 0 : 1;
        }
    }
}
