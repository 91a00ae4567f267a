/*
 * Lets the user enter up to two x values and turns each into a point on the stored curve by linear
 * interpolation. OK_Click rebuilds arrMark and calls AddMark for txtHcr and then txtHu; AddMark
 * parses the text and asks GetPoint for the interpolated y. After the dialog closes with
 * DialogResult true, the caller reads arrMark, where bIsHcr tells the two points apart.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// HyhMarkPopWin.xaml 的交互逻辑
    /// </summary>
    public partial class HyhMarkPopWin : EvWindow
    {
      
        public List<Dot_Struct> waveData { get; set; }
        public List<Dot_Struct> arrMark { get; set; }

        public HyhMarkPopWin(List<Dot_Struct> _waveMainData)
        {
            InitializeComponent();
            waveData = _waveMainData;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            arrMark = new List<Dot_Struct>();
            bool isCorrect = false;
            AddMark(txtHcr.Text,true, ref isCorrect);
            // Both calls share isCorrect, and an empty txtHu leaves it untouched, so the txtHcr
            // outcome is captured here. The dialog closes when both are valid, when Hcr is valid
            // and Hu is empty, or when Hcr is empty and Hu is valid. It stays open when both are
            // empty or when either fails to parse.
            bool hcrFailed = !isCorrect && !string.IsNullOrEmpty(txtHcr.Text);
            AddMark(txtHu.Text, false, ref isCorrect);

            if (isCorrect && !hcrFailed)
            {
                DialogResult = true;
            }
            
        }
        private void AddMark(string strInput, bool isHcr, ref bool isCorrect)
        {
            // Empty input adds no point and leaves isCorrect as it was.
            if (string.IsNullOrEmpty(strInput))
            {
                return;
            }
            try
            {
                float fXValue = Convert.ToSingle(strInput);
                arrMark.Add(GetPoint(fXValue, isHcr));
                isCorrect = true;
            }
            catch (Exception ex)
            {
                isCorrect = false;
                MessageBox.Show("校验不合法，原因: " + ex.Message.ToString());
            }
           
        }

        private Dot_Struct GetPoint(float fXValue, bool isHcr)
        {
            Dot_Struct dot1 = new Dot_Struct { fImageX = 0, fImageY = 0 };
            Dot_Struct dot2 = new Dot_Struct();

            // Takes the first sample whose x reaches fXValue within 0.01, plus the sample before
            // it, or the origin when the first sample qualifies. If no sample qualifies, the last
            // two samples are used and the line is extended past them. With (100,2),(200,5) and
            // 150, the result is 3/100*50+2 = 3.5.
            for (int i = 0; i < waveData.Count; i++)
            {
                if (fXValue < (waveData[i].fImageX + 0.01f))
                {
                    if (i > 0)
                        dot1 = waveData[i - 1];
                    dot2 = waveData[i];
                    break;
                }

                if (i == (waveData.Count - 1))
                {
                    dot1 = waveData[i - 1];
                    dot2 = waveData[i];
                    break;
                }
            }
            float net = 0;

            
            net = (float)(((dot2.fImageY - dot1.fImageY) / (dot2.fImageX - dot1.fImageX)) * (fXValue - dot1.fImageX) + (dot1.fImageY));
            return new Dot_Struct { fImageX = fXValue, fImageY = net, bIsHcr = isHcr };

        }


        /// <summary>
        /// 判断数据是否合法
        /// </summary>
        /// <returns>true: 合法, false：不合法</returns>
        private bool JudgeValue()
        {
            float hcr;          //临界荷载
            if (!float.TryParse(txtHcr.Text.ToString(), out hcr))
            {
                EvMessageBox emb = new EvMessageBox("临界荷载请输入正确值！", 0);
                emb.ShowDialog();
                return false;
            }

            float hu;           //极限荷载
            if (!float.TryParse(txtHu.Text.ToString(), out hu))
            {
                EvMessageBox emb = new EvMessageBox("极限荷载请输入正确值！", 0);
                emb.ShowDialog();
                return false;
            }
            return true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
