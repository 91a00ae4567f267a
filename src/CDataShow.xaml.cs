/*
 * Lays out a two-column view of table panes and a wave panel and keeps it in step with the current
 * project info. Init must run first: it stores the size that Expand later reuses, sets both
 * columns to equal star widths and fills every pane through InitTable. Expand then switches
 * between the split view and a single full-width column based on IsExpand.
 */
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// CDataShow.xaml 的交互逻辑
    /// </summary>
    public partial class CDataShow : UserControl
    {
        /// <summary>
        /// Zero until Init runs, so an earlier call to Expand sets pane sizes to zero.
        /// </summary>
        private double DataShowHeight;
        private double DataShowWidth;

        public CDataShow()
        {
            InitializeComponent();
        }

        public void Init(double height, double width)
        {
            DataShowHeight = height;
            DataShowWidth = width;

            grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
            grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);

            // Each table pane gets half the width to match the two equal columns; a width of 800
            // gives 400.
            Detail.Width = DataShowWidth / 2.0;
            Summary.Width = DataShowWidth / 2.0;
            Log.Width = DataShowWidth / 2.0;


            WavePanel.Height = DataShowHeight;
            WavePanel.Width = DataShowWidth / 2.0;

            InitTable(App.AppFile.curProInfo);
        }

        public void InitTable(CProjectInfo proInfo, bool RefreshTable = true, RefreshStyle style = RefreshStyle.RefreshAll)
        {
            // The three checks are independent. RefreshAll rebuilds tables, graph and log,
            // RefreshTable leaves out the graph and log, and RefreshGraph touches only the wave
            // panel.
            if (style == RefreshStyle.RefreshAll)
            {
                Detail.SelectMS(this, proInfo);
                Summary.SelectMS(this, proInfo);
                WavePanel.WavePart(this, proInfo);
                Log.GenerateTableContent(proInfo);
            }
            if (style == RefreshStyle.RefreshTable)
            {
                Detail.SelectMS(this, proInfo);
                Summary.SelectMS(this, proInfo);
            }
            if (style == RefreshStyle.RefreshGraph)
            {
                WavePanel.WavePart(this, proInfo);
            }
        }

        public void TabLogVisible()
        {
            TabLog.Visibility = App.AppFile.curProInfo.IsDisplayLog ? Visibility.Visible : Visibility.Collapsed;
        }

        public void Expand()
        {
            // A value of 1 gives the whole width to the left column, 0 restores the even split and
            // 2 gives it to the wave panel; any other value leaves the layout as it was.
            if (App.AppFile.curProInfo.IsExpand == 1)
            {
                grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                grid.ColumnDefinitions[1].Width = new GridLength(0, GridUnitType.Star);

                Detail.Width = DataShowWidth;
                Summary.Width = DataShowWidth;
                Log.Width = DataShowWidth;
            }
            else if( App.AppFile.curProInfo.IsExpand == 0)
            {
                grid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);

                Detail.Width = DataShowWidth / 2.0;
                Summary.Width = DataShowWidth / 2.0;
                Log.Width = DataShowWidth / 2.0;

                WavePanel.Height = DataShowHeight;
                WavePanel.Width = DataShowWidth / 2.0;
            }
            else if (App.AppFile.curProInfo.IsExpand == 2)
            {
                grid.ColumnDefinitions[0].Width = new GridLength(0, GridUnitType.Star);
                grid.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);

                WavePanel.Height = DataShowHeight;
                WavePanel.Width = DataShowWidth;
            }
        }
    }
}
