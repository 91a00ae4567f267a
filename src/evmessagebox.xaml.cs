/*
 * Modal message dialog owned by the main window. Type 0 shows the info layout with a single
 * confirm button, and any other type shows the yes/no layout without the image. Callers run
 * ShowDialog and then read clickRet and isYes, because every button sets DialogResult to true.
 */
using System;
using System.Windows;
using System.Runtime.InteropServices;

namespace TELVILIA
{
    /// <summary>
    /// EvMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class EvMessageBox : Window
    {

        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;

        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Set to true by every button, so it stays false only when the window is closed some other
        /// way.
        /// </summary>
        public bool clickRet = false;

        //type:0---Info窗口类；1---yes/no窗口类
        public EvMessageBox(string content, int type)
        {
            InitializeComponent();

            this.Owner = Application.Current.MainWindow;
            if (type == 0)
            {
                Title = "提示";
                spYesNo.Visibility = Visibility.Collapsed;
            }
            else
            {
                Title = "询问";
                img.Visibility = Visibility.Collapsed;
                spConfirm.Visibility = Visibility.Collapsed;
            }

            tbTips.Text = content;
        }

        private void Confirm_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            clickRet = true;
        }

        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            isYes = true;
            clickRet = true;
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            clickRet = true;
            isYes =false ;
        }

        /// <summary>
        /// Starts true and only No_Click clears it, so an info dialog reports true whether it was
        /// confirmed or closed.
        /// </summary>
        public bool isYes = true;
    }
}
