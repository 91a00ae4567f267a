/*
 * Dialog that edits a SetCoordinateModel in place. The constructor copies the model's values into
 * the controls. OnOK parses the three number boxes, writes everything back, and closes with
 * DialogResult true.
 */
using System.Windows;

namespace TELVILIA
{
    /// <summary>
    /// 设置当前曲线的坐标（SetCoordinateModel）：自动或指定的最大最小值、起点是否为零、横轴位置
    /// </summary>
    public partial class SetCoordinateWin : EvWindow
    {
        private readonly SetCoordinateModel coordinate;

        /// <summary>
        /// 横轴位置下拉框的顺序
        /// </summary>
        private static readonly XAxisPosition[] Directions = { XAxisPosition.None, XAxisPosition.Top, XAxisPosition.Bottom, XAxisPosition.Middle };

        /// <summary>
        /// 确定时把设置写回 coordinate
        /// </summary>
        public SetCoordinateWin(SetCoordinateModel coordinate)
        {
            InitializeComponent();
            this.coordinate = coordinate;
            ckAuto.IsChecked = coordinate.IsSetCoordinateAuto;
            ckStartZero.IsChecked = coordinate.IsStartPointZero;
            txtXMax.Text = coordinate.setMaxMinValue.xMax.ToString();
            txtYMin.Text = coordinate.setMaxMinValue.yMin.ToString();
            txtYMax.Text = coordinate.setMaxMinValue.yMax.ToString();
            cmbDirection.SelectedIndex = System.Array.IndexOf(Directions, coordinate.SetDirection);
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            float xMax, yMin, yMax;
            // All three numbers are parsed before anything is assigned, so a bad entry leaves the
            // model untouched and the window open.
            if (!float.TryParse(txtXMax.Text, out xMax) || !float.TryParse(txtYMin.Text, out yMin) || !float.TryParse(txtYMax.Text, out yMax))
            {
                new EvMessageBox("坐标值输入的格式不正确！", 0).ShowDialog();
                return;
            }
            coordinate.IsSetCoordinateAuto = ckAuto.IsChecked == true;
            coordinate.IsStartPointZero = ckStartZero.IsChecked == true;
            coordinate.setMaxMinValue.xMax = xMax;
            coordinate.setMaxMinValue.yMin = yMin;
            coordinate.setMaxMinValue.yMax = yMax;
            coordinate.SetDirection = Directions[cmbDirection.SelectedIndex];
            // Setting DialogResult closes the window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
