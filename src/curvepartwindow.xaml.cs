/*
 * Settings panel that chooses which curves and summary tables are printed, plus the length-width
 * ratio and the curve layout, all kept in the shared App.PrintPageInfo.CurvePartModel. SetInit
 * must run first: it stores the project info that Submit and Restore read, and fills the controls
 * from the stored model. Submit writes the controls back to that model. Restore fills the controls
 * from a newly constructed CurvePartModel and leaves the stored model unchanged until the next
 * Submit. A project with the Cycle horizontal specification hides the summary options and locks
 * the layout to its fourth option.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// curvepartwindow.xaml 的交互逻辑
    /// </summary>
    public partial class CurvePartWindow : UserControl
    {
        /// <summary>
        /// Project whose graph list, test type and horizontal specification decide what is shown
        /// and saved; null until SetInit runs.
        /// </summary>
        private CProjectInfo m_proInfo { get; set; }
        public CurvePartWindow()
        {
            InitializeComponent();
        }

        public void SetInit(CProjectInfo proInfo)
        {
            this.m_proInfo = proInfo; 
            CurvePartModel model = App.PrintPageInfo.CurvePartModel;
            // Checkboxes in CurveList pair with GraphItems and PrintCurveItems by index. With 5
            // boxes and 3 graphs, boxes 0–2 are shown and boxes 3–4 are collapsed. PrintCurveItems
            // must have an entry for every shown index.
            for (int i = 0; i < CurveList.Children.Count; ++i)
            {
                CheckBox checkBox = (CheckBox)CurveList.Children[i];
                if(i < m_proInfo.m_data.GraphItems.Count)
                {
                    checkBox.Content = string.Format("{0}曲线", m_proInfo.m_data.GraphItems[i].GraphName);
                    checkBox.IsChecked = model.PrintCurveItems[i];
                    // A graph whose DiplayState is 0 keeps its stored check but cannot be toggled.
                    checkBox.IsEnabled = (m_proInfo.m_data.GraphItems[i].DiplayState != 0);
                    checkBox.Visibility = Visibility.Visible;
                }
                else
                {
                    checkBox.Visibility = Visibility.Collapsed;
                }
            }
            // The ratio is stored as 0 or 1; any other value leaves both buttons unchecked.
            rbRatio1.IsChecked = (model.PrintLengthWidthRatio == 0 ? true : false);
            rbRatio2.IsChecked = (model.PrintLengthWidthRatio == 1 ? true : false);

            // For Cycle, the layout is forced to the fourth option with both the first and fourth
            // buttons disabled and the middle two collapsed, so the user cannot change it.
            if(m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                this.ckPrintSummary.Visibility = Visibility.Collapsed;
                this.ckPrintUnloadSummary.Visibility = Visibility.Collapsed;
                this.ckPerClassSettlement.Visibility = Visibility.Collapsed;
                rbLayout1.IsEnabled = false;
                this.rbLayout2.Visibility = Visibility.Collapsed;
                this.rbLayout3.Visibility = Visibility.Collapsed;
                this.rbLayout4.IsChecked = true;
                this.rbLayout4.IsEnabled = false;
            }
            else
            {
                this.ckPrintSummary.IsChecked = model.PrintSimpleSummaryTable;
                this.ckPrintUnloadSummary.IsChecked = model.PrintUnloadSummaryTable;
                this.ckPerClassSettlement.IsChecked = model.PrintPerClassSettlement;
                // Layout index 0–3 maps to rbLayout1–rbLayout4; any other value leaves all four
                // unchecked.
                rbLayout1.IsChecked = (model.PrintCurveLayout == 0 ? true : false);
                rbLayout2.IsChecked = (model.PrintCurveLayout == 1 ? true : false);
                rbLayout3.IsChecked = (model.PrintCurveLayout == 2 ? true : false);
                rbLayout4.IsChecked = (model.PrintCurveLayout == 3 ? true : false);
            }

        }

        public bool Submit()
        {
            // The ratio is saved on every submit, whatever the test type.
            App.PrintPageInfo.CurvePartModel.PrintLengthWidthRatio = (rbRatio1.IsChecked.Value ? 0 : 1);
            //横限加载特殊处理
            if ((m_proInfo.m_TestType != TestType.HorizontalStaticLoad) || (m_proInfo.m_ParaSetStandard.TestMethod != TestMethod.Down))
            {
                // The tables, curve choices and layout are saved only when the test is not a
                // horizontal static load with the Down method. For that combination the stored
                // values are kept.
                App.PrintPageInfo.CurvePartModel.PrintSimpleSummaryTable = ckPrintSummary.IsChecked.Value;
                App.PrintPageInfo.CurvePartModel.PrintUnloadSummaryTable = ckPrintUnloadSummary.IsChecked.Value;
                App.PrintPageInfo.CurvePartModel.PrintPerClassSettlement = ckPerClassSettlement.IsChecked.Value;
                // Writes every child, including collapsed ones, so PrintCurveItems needs an entry
                // for each checkbox in CurveList.
                for (int i = 0; i < CurveList.Children.Count; ++i)
                {
                    CheckBox checkBox = (CheckBox)CurveList.Children[i];
                    App.PrintPageInfo.CurvePartModel.PrintCurveItems[i] = checkBox.IsChecked.Value;
                }
                // The first checked button wins in the order 1, 2, 3; if none of those is checked,
                // the layout is saved as 3.
                App.PrintPageInfo.CurvePartModel.PrintCurveLayout = rbLayout1.IsChecked.Value ? 0 : (rbLayout2.IsChecked.Value ? 1 : (rbLayout3.IsChecked.Value ? 2 : 3));
            }

            return true;
        }

        public void Restore()
        {
            // Defaults come from a new CurvePartModel; App.PrintPageInfo is not touched here.
            CurvePartModel defaultModel = new CurvePartModel();

            if(m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                this.ckPrintSummary.Visibility = Visibility.Collapsed;
                this.ckPerClassSettlement.Visibility = Visibility.Collapsed;
                rbLayout1.IsEnabled = false;
                this.rbLayout2.Visibility = Visibility.Collapsed;
                this.rbLayout3.Visibility = Visibility.Collapsed;
                this.rbLayout4.IsChecked = true;
                this.rbLayout4.IsEnabled = false;
            }

            for (int i = 0; i < CurveList.Children.Count; ++i)
            {
                CheckBox checkBox = (CheckBox)CurveList.Children[i];
                if (i < m_proInfo.m_data.GraphItems.Count)
                {
                    checkBox.Content = string.Format("{0}曲线", m_proInfo.m_data.GraphItems[i].GraphName);
                    checkBox.IsChecked = defaultModel.PrintCurveItems[i];
                    checkBox.IsEnabled = (m_proInfo.m_data.GraphItems[i].DiplayState != 0);
                    checkBox.Visibility = Visibility.Visible;
                }
                else
                {
                    checkBox.Visibility = Visibility.Collapsed;
                }
            }
            this.ckPrintSummary.IsChecked = defaultModel.PrintSimpleSummaryTable;
            this.ckPrintUnloadSummary.IsChecked = defaultModel.PrintUnloadSummaryTable;
            this.ckPerClassSettlement.IsChecked = defaultModel.PrintPerClassSettlement;
            rbRatio1.IsChecked = (defaultModel.PrintLengthWidthRatio == 0 ? true : false);
            rbRatio2.IsChecked = (defaultModel.PrintLengthWidthRatio == 1 ? true : false);
            // These lines run after the Cycle block, so the default layout index decides which
            // layout button ends up checked in every case.
            rbLayout1.IsChecked = (defaultModel.PrintCurveLayout == 0 ? true : false);
            rbLayout2.IsChecked = (defaultModel.PrintCurveLayout == 1 ? true : false);
            rbLayout3.IsChecked = (defaultModel.PrintCurveLayout == 2 ? true : false);
            rbLayout4.IsChecked = (defaultModel.PrintCurveLayout == 3 ? true : false);
        }
    }
}
