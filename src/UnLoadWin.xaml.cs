using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA {
    /// <summary>
    /// 添加卸载数据：卸载级数、最大回弹量及卸载记录时间
    /// </summary>
    public partial class UnLoadWin : EvWindow {
        /// <summary>
        /// 卸载级数。调用方在 SetInit 前置入建议的级数，确定后为用户输入的级数。
        /// </summary>
        public int UnloadGread { get; set; }

        /// <summary>
        /// 最大回弹量(mm)：卸载到零后位移回弹的总量。调用方在 SetInit 前置入最大累计位移的一半，
        /// 确定后为用户输入的值。
        /// </summary>
        public float MaxFlow { get; set; }

        /// <summary>
        /// 每级卸载内相邻两次读数的时间间隔(min)，从第一次读数之后起算。确定后列表足够长，
        /// 累加能达到 PerUnloadTime 和 LastTime，并且之后还多一项。
        /// </summary>
        public List<int> UnloadTimeList { get; private set; }

        /// <summary>
        /// 非末级卸载时间(min)
        /// </summary>
        public int PerUnloadTime { get; private set; }

        /// <summary>
        /// 末级（卸载到零）卸载时间(min)
        /// </summary>
        public int LastTime { get; private set; }

        /// <summary>
        /// 最大累计位移(mm)，回弹量不能超过它；为0时不作限制
        /// </summary>
        private float maxTotal;

        /// <summary>
        /// 位移的显示格式（按数据小数位数）
        /// </summary>
        private string digit = "F2";

        public UnLoadWin() {
            InitializeComponent();
            UnloadTimeList = new List<int>();
        }

        /// <summary>
        /// 以调用方置入的级数、回弹量和当前工程规范的卸载时间填写界面
        /// </summary>
        public void SetInit() {
            CProjectInfo proInfo = App.AppFile.curProInfo;
            ParaSetStandard standard = proInfo.m_ParaSetStandard;
            // The caller offers half of the largest total displacement, so twice the offered value
            // is the largest displacement the rebound may reach.
            maxTotal = MaxFlow * 2;

            // The offered grade count can be 0 or less when the scheme's unload grades are already
            // present; at least one grade is shown.
            txtUnloadGread.Text = Math.Max(UnloadGread, 1).ToString();
            digit = string.Format("F{0}", proInfo.m_ParaSetData.WeiShu);
            txtMaxFlow.Text = MaxFlow.ToString(digit);
            txtPerUnloadTime.Text = standard.PerUnloadTime.ToString();
            txtLastTime.Text = standard.LastTime.ToString();

            // The standard's unload intervals fill the boxes; an unset (0) entry repeats the one
            // before it.
            int index = 0;
            int prevValue = 0;
            foreach (TextBox box in PanelUnloadTime.Children.OfType<TextBox>()) {
                int value = index < standard.UnloadTime.Length && standard.UnloadTime[index] > 0 ? standard.UnloadTime[index] : prevValue;
                box.Text = value.ToString();
                prevValue = value;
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
            if (!JudgeValue()) {
                return;
            }
            this.DialogResult = true;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 检查输入，全部合理时写入属性
        /// </summary>
        private bool JudgeValue() {
            int gread;
            if (!int.TryParse(txtUnloadGread.Text.Trim(), out gread) || gread < 1 || gread > 50) {
                ShowMessage("输入卸载级数范围为1-50！");
                return false;
            }
            float maxFlow;
            if (!float.TryParse(txtMaxFlow.Text.Trim(), out maxFlow) || maxFlow < 0) {
                ShowMessage("请输入正确的最大回弹量！");
                return false;
            }
            if (maxTotal > 0 && maxFlow > maxTotal) {
                ShowMessage(string.Format("最大回弹量不能大于最大位移量{0}mm！", maxTotal.ToString(digit)));
                return false;
            }
            int perUnloadTime;
            if (!int.TryParse(txtPerUnloadTime.Text.Trim(), out perUnloadTime) || perUnloadTime < 1 || perUnloadTime > 99999) {
                ShowMessage("输入非末级卸载时间范围为1-99999！");
                return false;
            }
            int lastTime;
            if (!int.TryParse(txtLastTime.Text.Trim(), out lastTime) || lastTime < 1 || lastTime > 600) {
                ShowMessage("输入末级卸载时间范围为1-600！");
                return false;
            }

            List<int> timeList = new List<int>();
            int index = 0;
            foreach (TextBox box in PanelUnloadTime.Children.OfType<TextBox>()) {
                index++;
                int value;
                if (!int.TryParse(box.Text.Trim(), out value) || value < 1 || value > 600) {
                    ShowMessage(string.Format("第{0}个卸载记录时间间隔范围为1-600！", index));
                    return false;
                }
                timeList.Add(value);
            }
            CoverTime(timeList, perUnloadTime);
            CoverTime(timeList, lastTime);

            UnloadGread = gread;
            MaxFlow = maxFlow;
            PerUnloadTime = perUnloadTime;
            LastTime = lastTime;
            UnloadTimeList = timeList;
            return true;
        }

        /// <summary>
        /// Data.AddUninstallData adds intervals until their sum reaches the level time, then reads
        /// one entry more while stepping the readings. The last interval is repeated until the
        /// list covers that. Example: 15, 15, 30 and 90 minutes give 15, 15, 30, 30, 30.
        /// </summary>
        private static void CoverTime(List<int> timeList, int totalTime) {
            int sum = 0;
            int count = 0;
            while (sum < totalTime) {
                if (count >= timeList.Count) {
                    timeList.Add(timeList[timeList.Count - 1]);
                }
                sum += timeList[count];
                count++;
            }
            if (timeList.Count < count + 1) {
                timeList.Add(timeList[timeList.Count - 1]);
            }
        }

        private void ShowMessage(string text) {
            EvMessageBox msgbox = new EvMessageBox(text, 0);
            msgbox.ShowDialog();
        }
        #endregion
    }
}
