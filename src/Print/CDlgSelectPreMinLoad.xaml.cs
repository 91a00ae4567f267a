/*
 * Shows a dialog for choosing a range of the project's records by their Kongzai value. The
 * constructor splits the records into runs of consecutive entries with nearly equal Kongzai and
 * builds one SelectLoad per run, holding the value divided by the area and the run's first and
 * last record index. The same list feeds both the Start and End combo boxes. OnOK checks that
 * Start does not come after End, then writes the first index of the Start run and the last index
 * of the End run to the current project. OnLoad removes the title-bar system menu once the window
 * handle exists.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Interop;

namespace TELVILIA.Print
{
    /// <summary>
    /// CDlgSelectPreMinLoad.xaml 的交互逻辑
    /// </summary>
    public partial class CDlgSelectPreMinLoad : Window
    {
        public List<SelectLoad> selectLoads = new List<SelectLoad>();
        public CDlgSelectPreMinLoad(Window myOwner,CProjectInfo proInfo)
        {
            this.Owner = myOwner;
            this.InitializeComponent();
            selectLoads.Clear();
            float area = proInfo.m_ParaSetInit.GetArea();
            int start = 0;
            int end = 0;
            // The run value is seeded from element 0 before the loop runs, so the constructor
            // needs at least one record.
            float smloadTemp = proInfo.m_FileData.M_FileDataStructTemp[0].Kongzai;
            for (int i = 0; i < proInfo.m_FileData.M_FileDataStructTemp.Count; i++)
            {
                // A run breaks when a record differs from the run's first value by more than 0.01,
                // not from the record before it. For example, 10.00, 10.008, 10.015 gives two
                // runs: 10.015 is within 0.01 of 10.008 but 0.015 away from 10.00.
                if(i == 0 || Math.Abs(proInfo.m_FileData.M_FileDataStructTemp[i].Kongzai - smloadTemp) > 0.01f)
                {
                    // The previous run is closed at i-1 before smloadTemp and start move on to the
                    // current record, so each run is added only once.
                    if(i != 0)
                    {
                        end = i - 1;
                        SelectLoad load = new SelectLoad();
                        // Load is the run's first Kongzai divided by the area; under float
                        // division a zero area gives infinity or NaN instead of an exception.
                        load.Load = smloadTemp / area;
                        load.Start = start;
                        load.End = end;
                        selectLoads.Add(load);
                    }
                    smloadTemp = proInfo.m_FileData.M_FileDataStructTemp[i].Kongzai;
                    start = i;
                }
                // The last record closes whatever run is still open. If that record just started a
                // new run, the result is a one-record run, so values 5, 5, 8 give runs [0,1] and
                // [2,2].
                if(i == proInfo.m_FileData.M_FileDataStructTemp.Count - 1)
                {
                    SelectLoad load = new SelectLoad();
                    load.Load = smloadTemp / area;
                    load.Start = start;
                    load.End = i;
                    selectLoads.Add(load);
                }
            }
            // Both boxes share one list, so their SelectedIndex values point at the same runs and
            // OnOK can compare them directly.
            Start.ItemsSource = selectLoads;
            End.ItemsSource = selectLoads;
        }

        private void OnCancel(object sender,RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void OnOK(object sender,RoutedEventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen, so an empty End with a chosen Start is
            // rejected here. An empty Start is rejected as well.
            if (this.Start.SelectedIndex < 0 || this.Start.SelectedIndex > this.End.SelectedIndex)
            {
                EvMessageBox box = new EvMessageBox("请选择正确的控载区间!",0);
                box.ShowDialog();
                return;
            }
            SelectLoad start = this.Start.SelectedItem as SelectLoad;
            SelectLoad end = this.End.SelectedItem as SelectLoad;
            // The range is written to App.AppFile.curProInfo, not to the proInfo that was passed
            // to the constructor.
            App.AppFile.curProInfo.PreMinDataStart = start.Start;
            App.AppFile.curProInfo.PreMinDataEnd = end.End;
            this.DialogResult = true;
        }

        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;  // Window menu
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            // 去掉标题栏的系统菜单
            int style;

            // The window handle is only valid once the window exists, which is why the style
            // change is made in the Loaded handler rather than in the constructor.
            IntPtr handle = new WindowInteropHelper(this).Handle;
            style = GetWindowLong(handle, GWL_STYLE);
            // Clearing the WS_SYSMENU bit in the window style removes the system menu together
            // with the title-bar close button. All other style bits are kept.
            SetWindowLong(handle, GWL_STYLE, style & ~WS_SYSMENU);
        }
    }

    /// <summary>
    /// Only Load raises PropertyChanged; Start and End are plain properties, so later changes to
    /// them do not reach bound controls.
    /// </summary>
    public class SelectLoad : INotifyPropertyChanged
    {
        private float _load;
        public float Load
        {
            get { return this._load; }
            set { this._load = value; OnPropertyChanged("Load"); }
        }


        public int Start { get; set; }

        public int End { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
