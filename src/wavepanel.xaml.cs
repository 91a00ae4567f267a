/*
 * Drives a wave display panel: a combo box picks which table's data to show, a row of radio
 * buttons picks the curve, and a slider's range follows the panel height. WavePart must run first,
 * because it stores the data and project objects that every handler uses. It sizes the drawing
 * area and rebuilds the curve list and buttons. On the first call it fills the table list; on
 * later calls it redraws directly. The selection and check handlers write tableIndex or CurveIndex
 * into the shared project object and then call ReDrawWave, which hands the current state to
 * waveBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// WavePanel.xaml 的交互逻辑
    /// </summary>
    public partial class WavePanel : UserControl
    {
        public WavePanel()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Panel height minus 38, set in WavePart; it bounds the slider and is the height passed to
        /// waveBase.
        /// </summary>
        private double ClientHeight = 0;
        private CDataShow dataShow;
        private List<TableDisplay> CmbTableList { get; set; }
        private CProjectInfo m_proInfo { get; set; }
        public void WavePart(CDataShow show, CProjectInfo proInfo)
        {
            dataShow = show;
            m_proInfo = proInfo;
            // Example: a height of 438 gives 400, so the slider runs from 400 to 2000.
            ClientHeight = this.Height - 38;
            slider.Minimum = ClientHeight;
            slider.Maximum = ClientHeight * 5;
            RadioVisible();
            if (CmbTableList == null)
            {
                CmbTableList = new List<TableDisplay>();
                // Scans 16 sensor slots and lists only the used ones, numbered from 1. With slots
                // 0 and 2 used, the list is 表1 and 表3 followed by the 平均 entry with Index -2,
                // which is the default selection.
                for (int i = 0; i < 16; i++)
                {
                    if (m_proInfo.m_ParaSetSensor.SensorUsed[i])
                    {
                        CmbTableList.Add(new TableDisplay { Index = i, Name = string.Format("表{0}", (i + 1).ToString()) });
                    }
                }
                CmbTableList.Add(new TableDisplay { Index = -2, Name = "平均" });
                CombSelectTable.ItemsSource = CmbTableList;
                CombSelectTable.SelectedIndex = CmbTableList.Count - 1;
            }
            else
            {
                ReDrawWave();
            }
        }
        /// <summary>
        /// 查询当前辅视通道曲线数目及名称
        /// </summary>
        private void RadioVisible()
        {
            // Rebuilt on every call. An item with DiplayState 0 contributes its own name; when
            // IsDisplayAuxiliary is on, an item with DiplayState 1 contributes the names of its
            // HideItems instead of its own.
            m_proInfo.wavePanelList = new List<string>();
            for (int i = 0; i < m_proInfo.m_data.GraphItems.Count(); i++)
            {
                TabGraphItemModel item = m_proInfo.m_data.GraphItems[i];
                if (item.DiplayState == 0)
                    m_proInfo.wavePanelList.Add(item.GraphName);
                if (m_proInfo.IsDisplayAuxiliary && item.DiplayState == 1)
                    m_proInfo.wavePanelList.AddRange(m_proInfo.m_data.GraphItems[i].HideItems.Select(x => x.GraphName).ToList());
            }
            // Stops one short of the last child, which this loop neither shows nor hides; the i-th
            // button takes the i-th curve name, and buttons beyond the list are collapsed.
            for (int i = 0; i < RadioPanel.Children.Count - 1; i++)
            {
                RadioButton radio = (RadioButton)RadioPanel.Children[i];
                if (i < m_proInfo.wavePanelList.Count)
                {
                    radio.Content = string.Format("{0}曲线", m_proInfo.wavePanelList[i]);
                    radio.Visibility = Visibility.Visible;
                    if (i == m_proInfo.CurveIndex)
                    {
                        radio.IsChecked = true;
                        // Checked is raised explicitly so that Checked handlers run even when the
                        // button was already checked and setting IsChecked caused no transition.
                        radio.RaiseEvent(new RoutedEventArgs(System.Windows.Controls.Primitives.ToggleButton.CheckedEvent));
                    }
                }
                else
                {
                    radio.Visibility = Visibility.Collapsed;
                }
            }
            int numOfpara = 0;
            int numOftest = 0;
            int numOfchanne = 0;
            m_proInfo.m_ParaSetSensor.ChanType(out numOfpara, out numOftest, out numOfchanne);
            // Radio7 is shown only for a SelfBalance test in which both numOftest and numOfpara
            // are above zero.
            if (m_proInfo.m_TestType == TestType.SelfBalance && numOftest > 0 && numOfpara > 0)
                Radio7.Visibility = Visibility.Visible;
            else
                Radio7.Visibility = Visibility.Collapsed;
            //判断是否为自重度模板，来对非重度视图按钮进行隐藏操作
            if ((m_proInfo.tableIndex >= 0 ? (int)m_proInfo.m_ParaSetSensor.SensorCustom[m_proInfo.tableIndex] : 0) == 3)
            {
                // For the 平均 entry tableIndex is negative, so the test uses 0 and never matches.
                // On a match this loop covers every child, including the last one, and leaves only
                // the first button visible and checked.
                for (int i = 0; i < RadioPanel.Children.Count; i++)
                {
                    RadioButton radio = (RadioButton)RadioPanel.Children[i];
                    if (i == 0)
                    {
                        radio.Visibility = Visibility.Visible;
                        radio.IsChecked = true;
                    }
                    else
                    {
                        radio.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        private void CombSelectTable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CombSelectTable.SelectedValue != null)
            {
                // The selected value is stored as tableIndex, which RadioVisible reads on its next
                // run.
                m_proInfo.tableIndex = Convert.ToInt32(CombSelectTable.SelectedValue);
                ReDrawWave();
            }
        }
        public void ReDrawWave()
        {
            // With no M_struct entries nothing is handed over, and waveBase keeps its previous
            // state.
            if (m_proInfo.m_data.M_struct.Count > 0)
            {
                waveBase.SetValue(dataShow, (float)ClientHeight, m_proInfo);
                waveBase.IsReDraw = true;
            }
        }

        private void UniformGrid_Checked(object sender, RoutedEventArgs e)
        {
            // The handler sits on the panel, so e.Source is the radio button that raised Checked,
            // and that button's position among the panel's children becomes CurveIndex.
            m_proInfo.CurveIndex = (sender as System.Windows.Controls.Panel).Children.IndexOf(e.Source as System.Windows.UIElement);//e.Source as UIElement为当前选中的UI对象
            ReDrawWave();
        }
    }

    /// <summary>
    /// Pairs an index with a display name for the table combo box: either a sensor slot number or
    /// -2 for the 平均 entry.
    /// </summary>
    public class TableDisplay
    {
        public int Index { get; set; }
        public string Name { get; set; }
    }
}
