/*
 * A dialog for editing self-balance pile parameters, always working on a copy of the caller's
 * object. SetInit copies the parameters, stores the pile length and fills the text boxes. Confirm
 * runs JudgeValue, which parses and range-checks each field in turn and stops at the first bad one
 * with a message box. Only when every field passes does it write all six values into the copy, and
 * DialogResult true tells the caller to read ParaSetInitBalance. JudgeValue writes into the copy
 * that SetInit creates, so SetInit has to be called before the dialog can be confirmed.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA {
    /// <summary>
    /// 自平衡参数：上段/中段桩长、弹性模量、桩身密度、修正系数、自重附加值
    /// </summary>
    public partial class AddSelfBalanceParaWin : EvWindow {
        /// <summary>
        /// 编辑用的副本。确定后为用户输入的参数；取消时调用方的参数不变。
        /// </summary>
        public ParaSetInitBalance ParaSetInitBalance { get; private set; }

        /// <summary>
        /// 桩长(m)，上段和中段桩长之和不能超过它；不大于0时不作限制
        /// </summary>
        private float pileLen;

        public AddSelfBalanceParaWin() {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="para">自平衡参数，窗口只编辑它的副本</param>
        /// <param name="pileLength">桩长(m)</param>
        public void SetInit(ParaSetInitBalance para, float pileLength) {
            // The copy constructor detaches the edited object, so typing and cancelling never
            // change the caller's instance.
            ParaSetInitBalance = new ParaSetInitBalance(para);
            pileLen = pileLength;

            // Shows the pile length that JudgeValue uses as the upper limit for the two segment
            // lengths.
            tbPileLen.Text = pileLen.ToString();
            txtUpPileLen.Text = ParaSetInitBalance.UpPileLen.ToString();
            txtMidPileLen.Text = ParaSetInitBalance.MidPileLen.ToString();
            txtPileMod.Text = ParaSetInitBalance.PileMod.ToString();
            txtPegDensity.Text = ParaSetInitBalance.PegDensity.ToString();
            txtPileDrag.Text = ParaSetInitBalance.PileDrag.ToString();
            txtAdd.Text = ParaSetInitBalance.Add.ToString();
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
            // Returning without setting DialogResult keeps the window open so the user can correct
            // the field named in the message.
            if (!JudgeValue()) {
                return;
            }
            this.DialogResult = true;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 检查输入，全部合理时写入副本
        /// </summary>
        private bool JudgeValue() {
            float upPileLen;
            // Input is trimmed before parsing, so surrounding spaces are accepted; the upper
            // segment must be strictly positive, while the middle segment below may be 0.
            if (!float.TryParse(txtUpPileLen.Text.Trim(), out upPileLen) || upPileLen <= 0) {
                ShowMessage("上段桩桩长需大于0！");
                return false;
            }
            float midPileLen;
            if (!float.TryParse(txtMidPileLen.Text.Trim(), out midPileLen) || midPileLen < 0) {
                ShowMessage("中段桩桩长不能小于0！");
                return false;
            }
            // The loading point lies inside the pile: the upper segment plus the middle segment
            // may not be longer than the pile, the same rule the init page checks on save.
            if (pileLen > 0 && upPileLen + midPileLen > pileLen) {
                // For example, with a 30 m pile, upper 20 and middle 12 sum to 32 and are
                // rejected, while middle 10 sums to exactly 30 and passes.
                ShowMessage(string.Format("上段桩桩长和中段桩桩长总和不能大于桩长{0}m！", pileLen));
                return false;
            }
            float pileMod;
            if (!float.TryParse(txtPileMod.Text.Trim(), out pileMod) || pileMod <= 0) {
                ShowMessage("桩身弹性模量需大于0！");
                return false;
            }
            float pegDensity;
            if (!float.TryParse(txtPegDensity.Text.Trim(), out pegDensity) || pegDensity <= 0) {
                ShowMessage("桩身密度需大于0！");
                return false;
            }
            // The equivalent load divides by this factor, so it must be positive; the standard
            // values are 0.7 to 1.0.
            float pileDrag;
            // The upper bound is inclusive: 1.0 is accepted and 1.05 is rejected, as are 0 and
            // negative values.
            if (!float.TryParse(txtPileDrag.Text.Trim(), out pileDrag) || pileDrag <= 0 || pileDrag > 1) {
                ShowMessage("输入修正系数范围为0-1（不含0）！");
                return false;
            }
            float add;
            // Zero is allowed, so no additional self-weight is a valid input.
            if (!float.TryParse(txtAdd.Text.Trim(), out add) || add < 0) {
                ShowMessage("自重附加值不能小于0！");
                return false;
            }

            // Assignments happen only after every check has passed, so a rejected confirm leaves
            // the copy exactly as SetInit filled it.
            ParaSetInitBalance.UpPileLen = upPileLen;
            ParaSetInitBalance.MidPileLen = midPileLen;
            ParaSetInitBalance.PileMod = pileMod;
            ParaSetInitBalance.PegDensity = pegDensity;
            ParaSetInitBalance.PileDrag = pileDrag;
            ParaSetInitBalance.Add = add;
            return true;
        }

        private void ShowMessage(string text) {
            EvMessageBox msgbox = new EvMessageBox(text, 0);
            // ShowDialog is modal, so validation resumes only after the user closes the message.
            msgbox.ShowDialog();
        }
        #endregion
    }
}
