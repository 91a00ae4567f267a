/*
 * Dialog that places a mark on a load–displacement curve held in WaveData, where x is load and y
 * is displacement. Radio buttons Rb1, Rb2 and Rb3 choose whether the user drives TxtHezai,
 * TxtWeiyi or TxtRatio. Each setter runs its Change…DataEvent, which acts only while its own radio
 * is checked and derives the other two values by linear interpolation on WaveData. RadioCheckClick
 * must run before those handlers, because it is what assigns WaveData from the main or auxiliary
 * curve. OK_Click checks the values, builds a self-balance tag from the auxiliary curve when both
 * curves exist, and stores the result in mark_Struct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TELVILIA
{
    /// <summary>
    /// MarkPopWin.xaml 的交互逻辑
    /// </summary>
    public partial class MarkPopWin : EvWindow, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing values for the bound properties. The setters compare against them, so an
        /// unchanged value triggers no recalculation and no notification, which also ends the
        /// chains of nested sets made by the change handlers.
        /// </summary>
        private float _txtHezai;
        private float _txtWeiyi;
        private float _txtRatio;

        public Mark_Struct mark_Struct { get; set; }

        public List<Dot_Struct> m_WaveMainData { get; set; }
        public List<Dot_Struct> m_WaveAuxiliaryData { get; set; }

        CProjectInfo m_proInfo { get; set; }
        float m_xMax { get; set; }
        float m_yMax { get; set; }
        /// <summary>
        /// The curve the change handlers read; it stays unset until RadioCheckClick assigns it.
        /// </summary>
        private List<Dot_Struct> WaveData { get; set; }
        public float TxtHezai
        {
            get { return _txtHezai; }        //获取该属性时执行的动作
            set
            {
                // The recalculation runs before the notification, so by the time bindings refresh
                // TxtHezai, the dependent TxtWeiyi and TxtRatio have already been updated and
                // announced.
                if (value != _txtHezai)              //设定该属性时执行的动作
                {
                    _txtHezai = value;
                    ChangeHezaiDataEvent();
                    OnPropertyChanged("TxtHezai");
                    
                }
            }
        }

        public float TxtWeiyi
        {
            get { return _txtWeiyi; }       //获取该属性时执行的动作
            set
            {
                if (value != _txtWeiyi)             //设定该属性时执行的动作
                {
                    _txtWeiyi = value;
                    ChangeWeiyiDataEvent();
                    OnPropertyChanged("TxtWeiyi");
                }
            }
        }

        public float TxtRatio
        {
            get { return _txtRatio; }       //获取该属性时执行的动作
            set
            {
                if (value != _txtRatio)             //设定该属性时执行的动作
                {
                    _txtRatio = value;
                    ChangeRatioDataEvent();
                    OnPropertyChanged("TxtRatio");
                }
            }
        }

        private string _txtContent = "";
        public string TxtContent
        {
            get { return _txtContent; }       //获取该属性时执行的动作
            set
            {
                if (value != _txtContent)             //设定该属性时执行的动作
                {
                    _txtContent = value;
                    OnPropertyChanged("TxtContent");
                }
            }
        }

        public MarkPopWin(List<Dot_Struct> waveMainData, List<Dot_Struct> waveAuxiliaryData, CProjectInfo proInfo,
            float xMax, float yMax)
        {
            m_proInfo = null;
            InitializeComponent();
            // The window is its own binding source, so the XAML reaches TxtHezai, TxtWeiyi,
            // TxtRatio and TxtContent directly.
            this.DataContext = this;

            m_WaveMainData = waveMainData;
            m_WaveAuxiliaryData = waveAuxiliaryData;

            m_proInfo = proInfo;

            m_xMax = xMax;
            m_yMax = yMax;

            // ExpUnit 0 labels loads in kN; any other value labels them in kPa.
            lbUnit.Content = m_proInfo.m_ParaSetInit.ExpUnit == 0 ? "kN" : "kPa";

            this.Rb1.IsChecked = true;
        }

        //限制文本框只输入小数点和整数
        private void FloatInput(object sender, TextCompositionEventArgs e)
        {
            // A second dot is swallowed and the caret jumps just past the existing one. Other
            // input is tested against the pattern using only the typed characters, not the whole
            // box, so digits and a single dot pass while a minus sign or letters are rejected.
            TextBox sen = sender as TextBox;
            if (e.Text == "." && sen.Text.IndexOf(".") >= 0)
            {
                int _cursor = sen.Text.IndexOf(".");
                sen.SelectionStart = _cursor + 1;
                e.Handled = true;
                return;
            }
            Regex re = new Regex("^[.][0-9]+$|^[0-9]*[.]{0,1}[0-9]*$");
            e.Handled = !re.IsMatch(e.Text);
        }

        //格式化荷载为保留一位
        private void HezaiStringFormatEvent(object sender, RoutedEventArgs e)
        {
            // Writing through the setter means that a change caused by rounding reruns the load
            // handler and updates the derived values.
            TxtHezai = (float)Math.Round(TxtHezai, 1);
        }

        //格式化位移为保留六位
        private void WeiyiStringFormatEvent(object sender, RoutedEventArgs e)
        {
            TxtWeiyi = (float)Math.Round(TxtWeiyi, 6);
        }

        //格式化比率为保留六位
        private void RatioStringFormatEvent(object sender, RoutedEventArgs e)
        {
            TxtRatio = (float)Math.Round(TxtRatio, 6);
        }

        /// <summary>
        /// 响应荷载修改时的事件
        /// </summary>
        private void ChangeHezaiDataEvent()
        {
            // Each handler is gated on its own radio, so when this handler sets TxtWeiyi or
            // TxtRatio, their handlers return at once instead of recalculating back.
            if (Rb1.IsChecked == false)
                return;

            // A load outside (0, m_xMax] resets all three fields to zero. Setting TxtHezai to 0
            // re-enters this handler, which lands in the same branch and then stops because no
            // value changes any more.
            if (TxtHezai <= m_xMax && TxtHezai > 0)
            {
                if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    if (WaveData.Count > 0)
                    {
                        // Finds the first sample whose load reaches TxtHezai, with a 0.0001
                        // tolerance, and interpolates from the sample before it, or from the
                        // origin when it is the first. With (100,2),(200,5), a load of 150 gives
                        // 3.5 and a load of 50 gives 50/100*2 = 1. A load beyond every sample
                        // finds no index and gives 0.
                        int index = -1;
                        for (int i = 0; i < WaveData.Count; i++)
                        {
                            if (WaveData[i].fImageX + 0.0001f - TxtHezai > 0.0000001f)
                            {
                                index = i;
                                break;
                            }
                        }
                        float sX = 0, sY = 0;
                        if (index > 0)
                        {
                            sX = WaveData[index - 1].fImageX;
                            sY = WaveData[index - 1].fImageY;
                        }

                        TxtWeiyi = index < 0 ? 0f : (float)((TxtHezai - sX) / (WaveData[index].fImageX - sX) * (WaveData[index].fImageY - sY) + sY);
                    }
                }
                else
                {
                    // Below the first sample, displacement follows the straight line from the
                    // origin through that sample. With a first sample of (100,2), a load of 40
                    // gives ratio 0.02 and displacement 0.8.
                    if (TxtHezai < WaveData[0].fImageX)
                    {
                        TxtRatio = WaveData[0].fImageY / WaveData[0].fImageX;
                        TxtWeiyi = TxtRatio * TxtHezai;
                    }
                    else
                    {
                        for (int i = 0; i < WaveData.Count; i++)
                        {
                            // An exact float match takes the sample's own displacement. Otherwise
                            // the load must lie strictly between two neighbours; a load that
                            // matches none and lies above the last sample leaves the values as
                            // they were.
                            if (TxtHezai == WaveData[i].fImageX)
                            {
                                TxtWeiyi = WaveData[i].fImageY;
                                TxtRatio = WaveData[i].fImageY / WaveData[i].fImageX;
                                break;
                            }
                            else if (i + 1 < WaveData.Count && TxtHezai > WaveData[i].fImageX && TxtHezai < WaveData[i + 1].fImageX)
                            {
                                float ex = (WaveData[i + 1].fImageY - WaveData[i].fImageY) /
                                           (WaveData[i + 1].fImageX - WaveData[i].fImageX);
                                TxtWeiyi = WaveData[i].fImageY + ex * (TxtHezai - WaveData[i].fImageX);
                                TxtRatio = TxtWeiyi / TxtHezai;
                                break;
                            }
                        }

                    }
                }
            }
            else
            {
                TxtHezai = 0f;
                TxtWeiyi = 0f;
                TxtRatio = 0f;
            }

            // Derived values are kept to six decimals, matching the format handlers for these
            // fields.
            TxtWeiyi = (float)Math.Round(TxtWeiyi, 6);
            TxtRatio = (float)Math.Round(TxtRatio, 6);
        }

        /// <summary>
        /// 响应位移修改时发生的事件
        /// </summary>
        private void ChangeWeiyiDataEvent()
        {
            if (Rb2.IsChecked == false)
                return;
            // A displacement above the curve's maximum shows a warning and then falls through to
            // the reset branch, which clears all three fields.
            float weiyiMax = WaveData.Max(v => v.fImageY);
            if (TxtWeiyi > weiyiMax)
            {
                EvMessageBox emb = new EvMessageBox("您输入的标记位移超出累计位移,请重新选择！", 0);
                emb.ShowDialog();
            }
            if (TxtWeiyi <= weiyiMax && TxtWeiyi > 0)
            {
                if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    if (WaveData.Count > 0)
                    {
                        // The inverse of the load case: take the first sample whose displacement
                        // reaches TxtWeiyi, plus the sample before it or the origin. With
                        // (100,2),(200,5), a displacement of 3.5 gives (3.5-2)/(5-2)*(200-100)+100
                        // = 150.
                        int index = -1;
                        for (int i = 0; i < WaveData.Count; i++)
                        {
                            if (WaveData[i].fImageY - TxtWeiyi >= 0)
                            {
                                index = i;
                                break;
                            }
                        }
                        float sX = 0, sY = 0;
                        if (index > 0)
                        {
                            sX = WaveData[index - 1].fImageX;
                            sY = WaveData[index - 1].fImageY;
                        }

                        TxtHezai = (float)((TxtWeiyi - sY) / (WaveData[index].fImageY - sY) * (WaveData[index].fImageX - sX) + sX);
                    }
                }
                else
                {
                    // Below the first sample, the load comes from the origin line as displacement
                    // / (y0/x0). Between samples, the offset from the lower sample is divided by
                    // the segment slope.
                    if (TxtWeiyi < WaveData[0].fImageY)
                    {
                        TxtRatio = WaveData[0].fImageY / WaveData[0].fImageX;
                        TxtHezai = TxtWeiyi / TxtRatio;
                    }
                    else
                    {
                        for (int i = 0; i < WaveData.Count; i++)
                        {
                            if (TxtWeiyi == WaveData[i].fImageY)
                            {
                                TxtHezai = WaveData[i].fImageX;
                                TxtRatio = WaveData[i].fImageY / WaveData[i].fImageX;
                                break;
                            }
                            else if (i + 1 < WaveData.Count && TxtWeiyi > WaveData[i].fImageY && TxtWeiyi < WaveData[i + 1].fImageY)
                            {
                                float ex = (WaveData[i + 1].fImageY - WaveData[i].fImageY) /
                                           (WaveData[i + 1].fImageX - WaveData[i].fImageX);
                                TxtHezai = WaveData[i].fImageX + (TxtWeiyi - WaveData[i].fImageY) / ex;
                                TxtRatio = TxtWeiyi / TxtHezai;
                                break;
                            }
                        }
                    }
                }
            } 

            else
            {
                TxtHezai = 0f;
                TxtWeiyi = 0f;
                TxtRatio = 0f;
            }

            TxtHezai = (float)Math.Round(TxtHezai, 1);
            TxtRatio = (float)Math.Round(TxtRatio, 6);
        }

        /// <summary>
        /// 响应比率修改时发生的事件
        /// </summary>
        private void ChangeRatioDataEvent()
        {
            if (Rb3.IsChecked == false)
                return;
            // A zero ratio cannot be turned into a load, so it is rejected with a message and
            // nothing else changes.
            if (TxtRatio == 0)
            {
                EvMessageBox emb = new EvMessageBox("输入不能为空！", 0);
                emb.ShowDialog();
                return;
            }
            float ratioMin = 0f, ratioMax = 0f;
            bool findRatio = false;
            // Walks adjacent pairs and compares TxtRatio with each sample's own y/x. A ratio
            // within 0.0001 of either end snaps to that sample; a ratio strictly between the two,
            // once they are ordered, is solved on that segment. With fewer than two samples, or a
            // ratio no segment covers, findRatio stays false and load and displacement are zeroed
            // while the ratio is kept.
            for (int i = 0; i < WaveData.Count - 1; i++)
            {
                ratioMin = WaveData[i].fImageY / WaveData[i].fImageX;
                ratioMax = WaveData[i + 1].fImageY / WaveData[i + 1].fImageX;

                //比率直接与荷载-位移曲线的值相同
                if (Math.Abs(TxtRatio - ratioMin) < 0.0001f)
                {
                    findRatio = true;
                    TxtHezai = WaveData[i].fImageX;
                    TxtWeiyi = WaveData[i].fImageY;
                    break;
                }

                //比率与下一荷载-位移曲线的值相同
                if (Math.Abs(TxtRatio - ratioMax) < 0.0001f)
                {
                    findRatio = true;
                    TxtHezai = WaveData[i + 1].fImageX;
                    TxtWeiyi = WaveData[i + 1].fImageY;
                    break;
                }

                if (ratioMax < ratioMin)
                {
                    float temp = ratioMin;
                    ratioMin = ratioMax;
                    ratioMax = temp;
                }

                if (TxtRatio > ratioMin && TxtRatio < ratioMax)
                {
                    // Solves y_i + ex * (x - x_i) = ratio * x on the segment. With (100,2),(200,5)
                    // and ratio 0.023333 the load is 150 and the displacement 3.5.
                    float ex = (WaveData[i + 1].fImageY - WaveData[i].fImageY) /
                               (WaveData[i + 1].fImageX - WaveData[i].fImageX);
                    findRatio = true;
                    TxtHezai = (WaveData[i].fImageY - ex * WaveData[i].fImageX) / (TxtRatio - ex);
                    TxtWeiyi = TxtRatio * TxtHezai;
                    break;
                }
            }

            if (!findRatio)
            {
                TxtHezai = 0f;
                TxtWeiyi = 0f;
            }

            TxtHezai = (float)Math.Round(TxtHezai, 1);
            TxtWeiyi = (float)Math.Round(TxtWeiyi, 6);
        }

        /// <summary>
        /// 确定按钮事件
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // A zero load or zero displacement is treated as missing input and keeps the dialog
            // open.
            if (TxtHezai == 0)
            {
                EvMessageBox emb = new EvMessageBox("标记荷载值输入不能为空！", 0);
                emb.ShowDialog();
                return;
            }

            if (TxtWeiyi == 0)
            {
                EvMessageBox emb = new EvMessageBox("标记位移输入不能为空！", 0);
                emb.ShowDialog();
                return;
            }

            if (TxtHezai == 0 && TxtWeiyi == 0 && TxtRatio == 0)
            {
                DialogResult = false;
                return;
            }

            string strSelfTag = "";
            //双向静载自平衡，上段标记时,设置标志位
            if (m_proInfo.m_TestType == TestType.SelfBalance)
            {
                // When both curves exist and the load drove the entry, WaveData is the main curve.
                // The matching displacement is therefore looked up on the auxiliary curve the same
                // way the load handler works, and the tag becomes load-displacement. With load 150
                // and auxiliary samples (100,2),(200,5), the tag is 150-3.5.
                if (Rb1.IsChecked == true && RbUp.IsEnabled && RbDown.IsEnabled)
                {
                    float fFindData = 0f;
                    if (TxtHezai < m_WaveAuxiliaryData[0].fImageX)
                    {
                        float ratio = m_WaveAuxiliaryData[0].fImageY / m_WaveAuxiliaryData[0].fImageX;
                        fFindData = TxtHezai * ratio;
                    }
                    else
                    {
                        for (int i = 0; i < m_WaveAuxiliaryData.Count; i++)
                        {
                            if (TxtHezai == m_WaveAuxiliaryData[i].fImageX)
                            {
                                fFindData = m_WaveAuxiliaryData[i].fImageY;
                                break;
                            }
                            else if (i + 1 < m_WaveAuxiliaryData.Count && TxtHezai > m_WaveAuxiliaryData[i].fImageX && TxtHezai < m_WaveAuxiliaryData[i + 1].fImageX)
                            {
                                float ex = (m_WaveAuxiliaryData[i + 1].fImageY - m_WaveAuxiliaryData[i].fImageY) /
                                           (m_WaveAuxiliaryData[i + 1].fImageX - m_WaveAuxiliaryData[i].fImageX);
                                fFindData = m_WaveAuxiliaryData[i].fImageY + ex * (TxtHezai - m_WaveAuxiliaryData[i].fImageX);
                                break;
                            }
                        }
                    }
                    strSelfTag = string.Format("{0}-{1}", TxtHezai, fFindData);
                }
                else if (Rb2.IsChecked == true && RbUp.IsEnabled && RbDown.IsEnabled)
                {
                    float fFindData = 0f;
                    if (TxtWeiyi < m_WaveAuxiliaryData[0].fImageY)
                    {
                        float ratio = m_WaveAuxiliaryData[0].fImageY / m_WaveAuxiliaryData[0].fImageX;
                        fFindData = TxtWeiyi / ratio;
                    }
                    else
                    {
                        for (int i = 0; i < m_WaveAuxiliaryData.Count; i++)
                        {
                            if (TxtWeiyi == m_WaveAuxiliaryData[i].fImageY)
                            {
                                fFindData = m_WaveAuxiliaryData[i].fImageX;
                                break;
                            }
                            else if (i + 1 < m_WaveAuxiliaryData.Count && TxtWeiyi > m_WaveAuxiliaryData[i].fImageY && TxtWeiyi < m_WaveAuxiliaryData[i + 1].fImageY)
                            {
                                float ex = (m_WaveAuxiliaryData[i + 1].fImageY - m_WaveAuxiliaryData[i].fImageY) /
                                           (m_WaveAuxiliaryData[i + 1].fImageX - m_WaveAuxiliaryData[i].fImageX);
                                fFindData = m_WaveAuxiliaryData[i].fImageX + (TxtWeiyi - m_WaveAuxiliaryData[i].fImageY)
                                                          / ex;
                                break;
                            }
                        }
                    }
                    strSelfTag = string.Format("{0}-{1}", (float)Math.Round(fFindData, 1), (float)Math.Round(TxtWeiyi, 6));
                }
                else if (RbUp.IsChecked == true)
                {
                    strSelfTag = "Up";
                }
                else
                {
                    strSelfTag = "Down";
                }
            }

            //自定义
            if (rdCustom.IsChecked == true)
            {
                TxtContent = txtCustom.Text;
            }

            // The load is rounded to one decimal, and the displacement sign is flipped when the
            // project is reversed.
            mark_Struct = new Mark_Struct
            {
                Hezai = (float)Math.Round(TxtHezai, 1),
                Weiyi = m_proInfo.isReverse ? TxtWeiyi * -1 : TxtWeiyi,
                SelfTag = strSelfTag,
                Content = TxtContent
            };
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void RadioCheckClick(object sender, RoutedEventArgs e)
        {
            // The position choice is shown only for Rb3 or Rb4 in a self-balance test; this check
            // reads the application's current project rather than m_proInfo.
            if (Rb3.IsChecked == true || Rb4.IsChecked == true)
            {
                if (App.AppFile.curProInfo.m_TestType == TestType.SelfBalance)
                    spPosition.Visibility = Visibility.Visible;
                else
                    spPosition.Visibility = Visibility.Collapsed;
            }
            else
            {
                spPosition.Visibility = Visibility.Collapsed;
            }

            // Each position radio is enabled only when its curve has samples, and when just one is
            // available it is checked automatically.
            if (m_WaveMainData == null || m_WaveMainData.Count <= 0)
            {
                RbDown.IsEnabled = false;
            }
            else
            {
                RbDown.IsEnabled = true;
            }
            if (m_WaveAuxiliaryData == null || m_WaveAuxiliaryData.Count <= 0)
            {
                RbUp.IsEnabled = false;
            }
            else
            {
                RbUp.IsEnabled = true;
            }

            if (RbDown.IsEnabled == true && RbUp.IsEnabled == false)
            {
                RbDown.IsChecked = true;
            }
            else if (RbDown.IsEnabled == false && RbUp.IsEnabled == true)
            {
                RbUp.IsChecked = true;
            }

            // Tests other than self-balance always use the main curve. In a self-balance test,
            // load or displacement entry uses the main curve when it exists and the auxiliary one
            // otherwise; the other modes follow RbUp. A null m_proInfo takes the self-balance
            // path.
            if (m_proInfo != null && m_proInfo.m_TestType != TestType.SelfBalance)
            {
                WaveData = m_WaveMainData;
            }
            else
            {
                if (Rb1.IsChecked == true || Rb2.IsChecked == true)
                {
                    WaveData = RbDown.IsEnabled == true ? m_WaveMainData : m_WaveAuxiliaryData;
                }
                else if (RbUp.IsChecked == true)
                {
                    WaveData = m_WaveAuxiliaryData;
                }
                else
                {
                    WaveData = m_WaveMainData;
                }
            }
        }
        private void rdMarkContentChecked(object sender, RoutedEventArgs e)
        {
            // The two presets put a fixed label into TxtContent; any other choice copies the
            // custom text box.
            if (rdTeZheng.IsChecked==true)
            {
                TxtContent = "承载力特征值";
            }
            else if (rdJiXian.IsChecked == true)
            {
                TxtContent = "承载力极限值";
            }
            else
            {
                TxtContent = txtCustom.Text;
            }
            
        }

        #region INotifyPropertyChanged 成员             //此段全部为属性更改通知

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged so the XAML bindings pick up the new value.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged
                    (this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion  
    }
}
