/*
 * Shows a modal dialog for editing a list of load values or unload values, depending on the
 * constructor's flag. The constructor copies the incoming list, picks the load or unload panel and
 * sets whether it can be edited. On confirm, JudgeValue checks the order of the levels, and the
 * dialog closes with DialogResult true only if that check passes. The text boxes are limited to
 * numeric input, and an emptied box is reset to 0.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Data.Odbc;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Button = System.Windows.Controls.Button;
using System.ComponentModel;
using System.Windows.Media.Animation;
namespace TELVILIA {
    /// <summary>
    /// 加载值/卸载值
    /// </summary>
    public partial class AddJiaXieValue : EvWindow, INotifyPropertyChanged {
        /// <summary>
        /// Raises PropertyChanged when the whole collection is replaced, so bindings switch to the
        /// new instance.
        /// </summary>
        public ObservableCollection<float> JiaXieList {
            get { return _jiaxieList; }
            set {
                _jiaxieList = value;
                OnPropertyChanged(nameof(JiaXieList));
            }
        }

        private bool isJia;
        ObservableCollection<float> _jiaxieList;
        
        /// <summary>
        /// 加载值/卸载值
        /// </summary>
        /// <param name="isJiaValue">true为加载值 false为卸载值</param>
        /// <param name="isCustom">true为加载值或卸载值可修改 false不可修改</param>
        /// <param name="_JiaXieList">传入加载值或卸载值</param>
        public AddJiaXieValue(bool isJiaValue, bool isCustom, ObservableCollection<float> _JiaXieList) {
            InitializeComponent();
            this.DataContext = this;
            isJia = isJiaValue;
            // Copies into a new collection, so edits in the dialog do not change the caller's
            // collection; the caller reads the edited values from JiaXieList.
            JiaXieList = new ObservableCollection<float>(_JiaXieList.ToList());
            if (isJia) {
                SetJiaPanel(isCustom);
            }
            else {
                SetXiePanel(isCustom);
            }
        }

        void SetJiaPanel(bool isCustom) {
            Title = "加载";
            // The load layout is taller (250) than the unload layout (180); both are 400 wide.
            Height = 250;
            Width = 400;
            PanelLoad.Visibility = Visibility.Visible;
            PanelUnLoad.Visibility = Visibility.Hidden;
            PanelLoadValue.IsEnabled = isCustom;
        }

        void SetXiePanel(bool isCustom) {
            Title = "卸载";
            Height = 180;
            Width = 400;
            PanelLoad.Visibility = Visibility.Hidden;
            PanelUnLoad.Visibility = Visibility.Visible;
            PanelUnLoadValue.IsEnabled = isCustom;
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
            if (!JudgeValue()) {
                return;
            }
            // Setting DialogResult closes a window opened with ShowDialog; a failed check leaves
            // the dialog open for correction.
            this.DialogResult = true;
        }
        #endregion

        #region 方法
        private bool JudgeValue() {
            if (isJia) {
                // Count ends as the index of the last value that is not -1, so trailing -1 entries
                // count as unused levels; if every entry is -1 it stays -1 and no level is
                // checked.
                int Count = -1;
                //判断链表内有多少个加载数据
                for (int j = JiaXieList.Count - 1; j >= 0; j--) {
                    if (JiaXieList[j] != -1) {
                        Count = j;
                        break;
                    }
                }
                //判断各级加载值是否递增
                for (int j = 0; j <= Count; j++) {
                    if (j > 0) {
                        // Each used level must be strictly greater than the one before. For
                        // example, [1, 2, 5, -1] passes with Count 2, while [1, 1] fails at j = 1
                        // and reports levels 2 and 1.
                        if (JiaXieList[j] - JiaXieList[j - 1] <= 0) {
                            var custommessage = new EvMessageBox(string.Format("第{0}级的加载值需不小于第{1}级的加载值，请重新输入自定义加载第{0}级或第{1}级的加载值！", j + 1, j), 0);
                            custommessage.ShowDialog();
                            return false;
                        }
                    }
                }
            }
            else {
                int Count = -1;
                //判断链表内有多少个卸载数据
                for (int j = JiaXieList.Count - 1; j >= 0; j--) {
                    if (JiaXieList[j] != -1) {
                        Count = j;
                        break;
                    }
                }
                //判断各级卸载值是否递减
                for (int j = 0; j <= Count; j++) {
                    if (j > 0) {
                        // Unload levels must strictly decrease: [5, 3, 1] passes, while [5, 5]
                        // fails at level 2.
                        if (JiaXieList[j] - JiaXieList[j - 1] >= 0) {
                            var custommessage = new EvMessageBox(string.Format("第{0}级的卸载值需不大于第{1}级的卸载值，请重新输入自定义卸载第{0}级或第{1}级的卸载值！", j + 1, j), 0);
                            custommessage.ShowDialog();
                            return false;
                        }
                    }
                }
            }

            return true;
        }
        #endregion

        #region 输入限制
        /// <summary>
        /// 输入浮点数值
        /// </summary>
        private void FloatInput(object sender, TextCompositionEventArgs e) {
            TextBox textBox = sender as TextBox;
            //特殊处理.
            if (e.Text == "." && textBox.Text.IndexOf(".") >= 0) {
                int index = textBox.Text.IndexOf(".");
                textBox.SelectionStart = index + 1;
                e.Handled = true;
            }
            else {
                // Only the newly typed text is tested, not the whole box: "5" or "." pass and "a"
                // is rejected.
                Regex re = new Regex(@"^[.][0-9]+$|^[0-9]*[.]{0,1}[0-9]*$");
                e.Handled = !re.IsMatch(e.Text);
            }
        }

        /// <summary>
        /// 文本为空时置为0
        /// </summary>
        private void textbox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e) {
            TextBox txtSearch = (TextBox)sender;
            if (txtSearch.Text == "") {
                // Setting Text raises TextChanged again, but the text is then "0", so the reset
                // happens only once.
                txtSearch.Text = "0";
            }
        }
        #endregion

        #region 数据绑定
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }


}
