/*
 * Shows a pile-selection dialog that lists every project in App.AppFile.ProInfos with the same
 * ExpType as the current project, one checkable PileInfos row each. Rows whose PileNo appears in
 * selPiles start checked. The current project's row is checked and disabled. In print mode every
 * row starts checked, and an extra grid row shows one-table and order options, loaded from and
 * saved back to App.PrintPageInfo.TablePartModel. OK gathers the projects of all checked rows into
 * projectInfos, while the CheckAll box and the per-row handler keep each other in step.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;

namespace TELVILIA.Views.PopWindow
{
    /// <summary>
    /// SelectPileWin.xaml 的交互逻辑
    /// </summary>
    public partial class SelectPileWin : Window
    {
        private bool PrintSet { get; set; }
        private List<PileInfos> list = new List<PileInfos>();
        private List<String> PileSels = new List<string>();
        public List<CProjectInfo> projectInfos = new List<CProjectInfo>();

        public SelectPileWin(List<CompareInfo> selPiles, string title,bool ShowPrint = false)
        {
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            this.InitializeComponent();
            PrintSet = ShowPrint;
            if(!PrintSet)
            {
                // Setting grid row 1 to height 0 hides the print options when print mode is off;
                // print mode gives it 80 pixels instead.
                this.SelPileGrid.RowDefinitions[1].Height = new GridLength(0);
                this.PrintSetInfo.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if(PrintSet)
            {
                this.SelPileGrid.RowDefinitions[1].Height = new GridLength(80);
                this.OneWord.IsChecked = App.PrintPageInfo.TablePartModel.PrintOneTable;
                this.MultiWord.IsChecked = !App.PrintPageInfo.TablePartModel.PrintOneTable;
                this.OrderOpen.IsChecked = App.PrintPageInfo.TablePartModel.PrintOrder;
                this.OrderTable.IsChecked = !App.PrintPageInfo.TablePartModel.PrintOrder;
            }

            Title = title;
            if (selPiles != null)
            {
                for (int i = 0; i < selPiles.Count; i++)
                {
                    PileSels.Add(selPiles[i].PileNo);
                }
            }
            
            // Uid is a 1-based sequence number over the listed rows only, so skipped projects
            // leave no gaps.
            int index = 1;
            for (int i = 0; i < App.AppFile.ProInfos.Count; i++)
            {
                if (App.AppFile.ProInfos[i].m_ParaSetInit.ExpType == App.AppFile.curProInfo.m_ParaSetInit.ExpType)
                {
                    bool br = false;
                    bool Enable = true;
                    for (int j = 0; j < PileSels.Count; j++)
                    {
                        // Matching is by exact PileNo string, so every project sharing a listed
                        // pile number starts checked.
                        if (PileSels[j] == App.AppFile.ProInfos[i].m_ParaSetInit.PileNo)
                        {
                            br = true;
                            break;
                        }
                    }
                    // The current project cannot be unchecked: it starts checked, and CheckBoxAll
                    // only changes enabled rows.
                    if (App.AppFile.ProInfos[i].m_ParaSetInit.PileNo == App.AppFile.curProInfo.m_ParaSetInit.PileNo)
                    {
                        Enable = false;
                        br = true;
                    }
                    if(PrintSet)
                    {
                        br = true;
                        // In print mode every listed pile is added to PileSels, so the count test
                        // below always switches CheckAll on.
                        PileSels.Add(App.AppFile.ProInfos[i].m_ParaSetInit.PileNo);
                    }
                    PileInfos pileInfo = new PileInfos() { ShowPro = App.AppFile.ProInfos[i], Enable = Enable, Check = br, Uid = index++, PileNo = App.AppFile.ProInfos[i].m_ParaSetInit.PileNo };
                    list.Add(pileInfo);
                }
            }
            // This compares counts, not matches. The minus one leaves out the current project's
            // row, which is always checked, so 5 listed rows and 4 selected piles turn CheckAll
            // on.
            if (PileSels.Count >= list.Count - 1)
            {
                this.CheckAll.IsChecked = true;
            }
            // PileSels is used only while the rows are built and is cleared once they exist.
            this.PileSels.Clear();
            PileInfoList.ItemsSource = list;

        }

        private void CheckBox(object sender,RoutedEventArgs e)
        {
            // CheckAll is set only when every enabled row is checked. Disabled rows are ignored,
            // and an empty list counts as all checked.
            bool b = true;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Check == false && list[i].Enable)
                {
                    b = false;
                    break;
                }
            }
            this.CheckAll.IsChecked = b;
        }

        private void CheckBoxAll(object sender, RoutedEventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            // PileInfos raises no change notifications, so the source is detached and reattached
            // to make the list show the new Check values.
            this.PileInfoList.ItemsSource = null;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Enable)
                {
                    list[i].Check = cb.IsChecked.Value;
                }
            }
            this.PileInfoList.ItemsSource = list;
        }
        private void OnOK(Object sender,RoutedEventArgs e)
        {
            // The current project's row stays checked, so its project always ends up in
            // projectInfos along with the user's choices.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Check)
                {
                    this.projectInfos.Add(list[i].ShowPro);
                }
            }

            if(PrintSet)
            {
                App.PrintPageInfo.TablePartModel.PrintOneTable = this.OneWord.IsChecked.Value;
                App.PrintPageInfo.TablePartModel.PrintOrder    = this.OrderOpen.IsChecked.Value;
            }
            this.DialogResult = true;
        }

        private void OnCancel(Object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
    /// <summary>
    /// Its properties are plain fields with no change notification; views only pick up new values
    /// when the list is rebound.
    /// </summary>
    public class PileInfos
    {
        // ListView.IsEnabled绑定和控制。
        private bool enable;

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        private bool check;

        public bool Check
        {
            get { return check; }
            set { check = value; }
        }
        private int uid;

        public int Uid
        {
            get { return uid; }
            set { uid = value; }
        }
        private string pileNo;

        public string PileNo
        {
            get { return pileNo; }
            set { pileNo = value; }
        }

        /// <summary>
        /// The default CProjectInfo is replaced by the object initializer in SelectPileWin, which
        /// sets ShowPro for every row.
        /// </summary>
        public CProjectInfo ShowPro = new CProjectInfo();
    }

    public class EnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed bool, and it is passed through unchanged. ConvertBack
            // throws, so the converter only supports one-way bindings.
            if((bool)value)
            {
                return true;
            }

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
