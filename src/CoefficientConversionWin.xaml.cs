using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA {
    /// <summary>
    /// 参数换算：荷重换算时选择使用的荷重传感器
    /// </summary>
    public partial class CoefficientConversionWin : EvWindow {
        /// <summary>
        /// 编辑用的副本。确定后其 LoadUsed 为用户勾选的荷重传感器；取消时调用方的参数不变。
        /// </summary>
        public ParaSetExpPara ParaSetExpPara { get; private set; }

        /// <summary>
        /// 换算方式 CConversionType：0 油压换算，1 荷重换算
        /// </summary>
        private int conversionType;

        public CoefficientConversionWin() {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="type">换算方式 ParaSetData.ConversionType</param>
        /// <param name="para">试验参数，窗口只编辑它的副本</param>
        public void SetInit(int type, ParaSetExpPara para) {
            conversionType = type;
            ParaSetExpPara = new ParaSetExpPara(para);

            bool isLoad = conversionType == CConversionType.Load;
            tbConversionType.Text = isLoad ? "换算方式：荷重换算" : "换算方式：油压换算（锚下张拉控制力）";
            // The load sensors only take part in load conversion, so they are shown read-only for
            // pressure conversion.
            PanelLoadUsed.IsEnabled = isLoad;
            tbPressureTip.Visibility = isLoad ? Visibility.Collapsed : Visibility.Visible;

            int index = 0;
            foreach (CheckBox box in PanelLoadUsed.Children.OfType<CheckBox>()) {
                box.IsChecked = ParaSetExpPara.LoadUsed[index];
                index++;
            }
        }

        #region 响应事件
        /// <summary>
        /// 取消
        /// </summary>
        private void BtnCancel_Click(object sender, RoutedEventArgs e) {
            this.DialogResult = false;
        }

        /// <summary>
        /// 确定
        /// </summary>
        private void BtnConfirm_Click(object sender, RoutedEventArgs e) {
            bool[] loadUsed = PanelLoadUsed.Children.OfType<CheckBox>().Select(v => v.IsChecked == true).ToArray();
            // With several load sensors (no load box) the allowed maximum load is the sensor range
            // times the number of sensors used, so at least one is needed.
            if (conversionType == CConversionType.Load && !ParaSetExpPara.LoadBox && !loadUsed.Any(v => v)) {
                EvMessageBox msgbox = new EvMessageBox("请至少选择一个荷重传感器！", 0);
                msgbox.ShowDialog();
                return;
            }
            Array.Copy(loadUsed, ParaSetExpPara.LoadUsed, loadUsed.Length);
            this.DialogResult = true;
        }
        #endregion
    }
}
