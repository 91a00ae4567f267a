/*
 * Runs a three-page parameter wizard over the Init, Data and Sensor pages, moving between them
 * with Previous and Next and finishing with Confirm or Cancel. Each page change first calls
 * SavePara on all three pages and then SetInit on the page being shown, so edits are stored before
 * any page reloads from the project. MaxPageIndex records the furthest page reached, and Confirm
 * uses it to validate only pages the user has seen. App.AppFile.bParaSave is set true on open and
 * false when the user abandons the wizard; CSetSensor.SavePara writes nothing while it is false.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    public partial class Wizad : EvWindow
    {
        int CurrentPageIndex;
        int MaxPageIndex;
        public Wizad()
        {
            InitializeComponent();
            //文件管理的参数修改标志
            App.AppFile.bParaSave = true;
            // Showing page 0 runs the first SavePara, before any page has had SetInit called.
            CurrentPageIndex = 0;
            this.PageDisplay();
        }
        #region 按钮操作
        private void CancelClick(object sender, RoutedEventArgs e)
        {
            EvMessageBox win = new EvMessageBox("参数设置尚未完成，确定退出吗？", 1);
            // The window closes only when the dialog returns true with clickRet and isYes both
            // set. The false DialogResult then reaches Window_Closing as non-null, so no second
            // prompt appears.
            if (win.ShowDialog() == true)
            {
                if (!win.clickRet)
                {
                    return;
                }
                if (win.isYes)
                {
                    //文件管理的参数修改标志
                    App.AppFile.bParaSave = false;
                    this.DialogResult = false;
                }
            }

        }

        private void PreviousClick(object sender, RoutedEventArgs e)
        {
            // Going back skips validation, but PageDisplay still saves the page being left.
            CurrentPageIndex--;
            this.PageDisplay();
        }

        private void NextClick(object sender, RoutedEventArgs e)
        {

            // Only the current page has to pass before the wizard moves on.
            if (this.JudgeValue())
            {
                CurrentPageIndex++;
                this.PageDisplay();
            }
        }

        /// <summary>
        /// Every page shown so far is validated, and SavePara saves all three pages.
        /// </summary>
        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            // Validation stops at the first page that fails, which has already shown its own
            // message.
            if (this.Init.JudgeValue() && (MaxPageIndex < 1 || this.Data.JudgeValue()) && (MaxPageIndex < 2 || this.Sensor.JudgeValue()))
            {
                this.SavePara();
                this.DialogResult = true;
            }
        }
        #endregion

        private void PageDisplay()
        {
            this.SavePara();
            if (CurrentPageIndex > MaxPageIndex)
            {
                MaxPageIndex = CurrentPageIndex;
            }
            if (CurrentPageIndex == 0)
            {
                this.Height = 570;
                this.Width = 450;
                this.Init.SetInit();
                this.btnPre.IsEnabled = false;
                this.btnNext.IsEnabled = true;
                this.Init.Visibility = Visibility.Visible;
                this.Data.Visibility = Visibility.Collapsed;
                this.Sensor.Visibility = Visibility.Collapsed;
            }
            if (CurrentPageIndex == 1)
            {
                this.Height = 600;
                this.Width = 550;
                this.Data.SetInit();
                this.btnPre.IsEnabled = true;
                this.btnNext.IsEnabled = true;
                this.Init.Visibility = Visibility.Collapsed;
                this.Data.Visibility = Visibility.Visible;
                this.Sensor.Visibility = Visibility.Collapsed;
            }
            if (CurrentPageIndex == 2)
            {
                this.Height = 320;
                this.Width = 550;
                this.Sensor.SetInit();
                this.btnPre.IsEnabled = true;
                // Next is disabled on the last page and Previous on the first, so the buttons keep
                // CurrentPageIndex within 0 to 2.
                this.btnNext.IsEnabled = false;
                this.Init.Visibility = Visibility.Collapsed;
                this.Data.Visibility = Visibility.Collapsed;
                this.Sensor.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private void SavePara()
        {
            //初始化参数
            this.Init.SavePara();
            //数据处理参数
            this.Data.SavePara();
            //传感器参数
            this.Sensor.SavePara();
        }

        /// <summary>
        /// 判断参数是否合理
        /// </summary>
        /// <returns></returns>
        private bool JudgeValue()
        {
            bool val = true;
            switch (CurrentPageIndex)
            {
                case 0://初始化参数
                    val = this.Init.JudgeValue();
                    break;
                case 1://数据处理参数
                    val = this.Data.JudgeValue();
                    break;
                case 2://传感器参数
                    val = this.Sensor.JudgeValue();
                    break;
                default:
                    break;
            }
            return val;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A null DialogResult means the window is closing through neither Confirm nor Cancel,
            // for example from the title bar. The close goes ahead unless the prompt returns true
            // with clickRet set and isYes false, which sets e.Cancel.
            if (this.DialogResult == null)
            {
                EvMessageBox win = new EvMessageBox("参数设置尚未完成，确定退出吗？", 1);
                if (win.ShowDialog() == true)
                {
                    if (!win.clickRet)
                    {
                        return;
                    }
                    if (win.isYes)
                    {
                        //文件管理的参数修改标志
                        App.AppFile.bParaSave = false;
                        this.DialogResult = false;
                        return;
                    }
                    e.Cancel = true;
                }
            }
        }
    }
}
