/*
 * Dialog that shows one button per header of a project plus a custom button; it closes and reports
 * which button was clicked through public fields.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// TableHeaderSetting.xaml 的交互逻辑
    /// </summary>
    public partial class TableHeaderSetting : EvWindow
    {
        public TableHeaderSetting(CProjectInfo proInfo)
        {
            InitializeComponent();
            m_proInfo = proInfo;
            // m_proInfo must be assigned before the grid is built, because the buttons are read
            // from it.
            InitializedTableGrid();
        }
        private void InitializedTableGrid()
        {
            // With no headers the method returns early, so not even the custom button is added.
            if (m_proInfo.arrHeaderValues == null || m_proInfo.arrHeaderValues.Count == 0)
                return;
            int gridToltalCount = m_proInfo.arrHeaderValues.Count;//获得当前表头全部的数量
            for (int i = 0; i < gridToltalCount; i++)
            {
                Button btn = new Button() { Content = m_proInfo.arrHeaderValues[i].Name, Tag = i };
                gridTable.Children.Add(btn);
                // Buttons fill three columns per row; for example, index 7 goes to row 2, column
                // 1.
                Grid.SetRow(btn,i/3);
                Grid.SetColumn(btn,i%3);
                btn.Click += SelectedClick;
            }
            Button button = new Button() { Content ="自定义", Tag="CustomBtn" };
            gridTable.Children.Add(button);
            Grid.SetRow(button, 7);
            Grid.SetColumn(button, 2);
            button.Click+= SelectedClick;
        }
        public bool IsCustom = false;
        public string SelectedName = "";
        public int IndexTab = -1;
        public CProjectInfo m_proInfo
        {
            get;
            set;
        }
        private void SelectedClick(object sender, RoutedEventArgs e)
        {
            Button btn = e.Source as Button;
            SelectedName = btn.Content.ToString();
            // The custom button sets IsCustom and leaves IndexTab at -1; a header button sets
            // IndexTab from its integer Tag. SelectedName is set in both cases.
            if (btn.Tag!=null)
            {
                if (btn.Tag.ToString() == "CustomBtn")
                {
                    IsCustom = true;
                }
                else
                {
                    IndexTab=Convert.ToInt32(btn.Tag);
                }
            }
            DialogResult = true;
        }
         /// <summary>
        /// 字符串是否为数字
        /// </summary>
        private bool IsNumeric(String number)
        {
            try
            {
                // Any parse failure, including null, non-digits or a value beyond the int range,
                // gives false.
                int.Parse(number);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
