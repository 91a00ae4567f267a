/*
 * Provides a closable tab that stands for one entry of App.AppFile.ProInfos; its Tag holds that
 * entry's index. When loaded, it finds its parent TabControl and sizes the tabs. Closing first
 * asks whether to save the current project. If allowed, it removes the tab and the project, shifts
 * the tags of later tabs down by one, moves the current index and switches the menu when no
 * project is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace TELVILIA
{
    /// <summary>
    /// UCTabItemWithClose.xaml 的交互逻辑
    /// </summary>
    public partial class UCTabItemWithClose : TabItem
    {
        /// <summary>
        /// Stays null until Loaded finds the parent, and CloseTab does nothing once past the
        /// prompts while it is null.
        /// </summary>
        TabControl m_Parent = null;
        /// <summary>
        /// Default tab width, overwritten with the parent's Tag during sizing.
        /// </summary>
        double m_ConventionWidth = 120;

        public UCTabItemWithClose()
        {
            InitializeComponent();
        }

        private void TabItem_Loaded(object sender, RoutedEventArgs e)
        {
            m_Parent = FindParentTabControl(this);
            if (m_Parent != null)
            {
                Load();
            }
        }

        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            // CloseTab works on the current file: make this tab's file current first.
            IsSelected = true;
            CloseTab();
        }

        public void CloseTab()
        {
            bool isMessageClick = true;
            // A project with data but no file path asks for Save As instead of Save.
            if (App.AppFile.curProInfo.strPath == null && App.AppFile.curProInfo.m_data.M_struct.Count > 0)
            { 
                EvMessageBox messageBox = new EvMessageBox(string.Format("是否保存实验编号为{0}的手动记录文件？", App.AppFile.curProInfo.m_ParaSetInit.PileNo), 1);
                // A dialog result other than true, or a false clickRet, cancels closing. A yes
                // answer closes only if saving succeeds, and a no answer closes without saving.
                if (messageBox.ShowDialog() == true)
                {
                    if (!messageBox.clickRet)
                        return;
                    if (messageBox.isYes)
                        isMessageClick = App.AppFile.OnSaveAs();  
                }
                else
                {
                    isMessageClick = false;
                    return;
                }
            }
            else if (App.AppFile.curProInfo.m_dataUndo.Operation.Count > 0)//如果当前工程已修改，提示保存
            {
                TestType tsType = App.AppFile.curProInfo.m_TestType;
                string dataType = string.Empty;
                // Picks the wording for the record number in the prompt from the test type.
                if (tsType == TestType.stockUplift)
                {
                    dataType = "锚杆编号";
                }
                else if (tsType == TestType.CompositeFoundation || tsType == TestType.ShallowPlate || tsType == TestType.DeepPlate || tsType == TestType.RockLoad)
                {
                    dataType = "试点编号";
                }
                else if(tsType== TestType.HorizontalStaticLoad)
                {
                    dataType = "试验编号";
                }
                else
                {
                    dataType = "试桩编号";
                }

                EvMessageBox messageBox = new EvMessageBox(string.Format("数据已修改，是否保存{0}为{1}的文件？", dataType, App.AppFile.curProInfo.m_ParaSetInit.PileNo), 1);
                if (messageBox.ShowDialog() == true)
                {
                    if (!messageBox.clickRet)
                        return;
                    if (messageBox.isYes)
                        isMessageClick = App.AppFile.SaveCommand();
                }
                else
                {
                    return;
                }
            }

            if (isMessageClick)
            {
                if (m_Parent == null)
                    return;
                // Tags match indexes in ProInfos, so the project at the closed tab's tag is
                // removed. Later tags drop by one; for example, tags 0, 1 and 2 become 0 and 1
                // after tag 1 is closed.
                m_Parent.Items.Remove(this);
                MainWindow window = (MainWindow)Application.Current.MainWindow;
                int tag = Convert.ToInt32(this.Tag);
                App.AppFile.ProInfos.RemoveAt(tag);  //删除对应页
                foreach (UCTabItemWithClose tabItem in m_Parent.Items)
                {
                    if (Convert.ToInt32(tabItem.Tag) > tag)
                        tabItem.Tag = Convert.ToInt32(tabItem.Tag) - 1;
                }

                // Closing a tab at or before the current index moves the current index. For
                // example, with Index 2, closing tag 1 makes Index 1. At Index 0 with several
                // projects left, the last project becomes current and Index is kept.
                if (tag <= App.AppFile.Index)
                {
                    if (App.AppFile.Index <= 0 && App.AppFile.ProInfos.Count > 1)
                        App.AppFile.curProInfo = App.AppFile.ProInfos[App.AppFile.ProInfos.Count - 1];
                    else
                    {
                        App.AppFile.Index--;
                        // An index of -1 means no project is open, so an empty project takes its
                        // place.
                        App.AppFile.curProInfo = App.AppFile.Index > -1 ? App.AppFile.ProInfos[App.AppFile.Index] : new CProjectInfo();
                    }
                    window.UpdateTitle();
                }
                // With no projects left, the app leaves the open state and the menu is updated.
                if (App.AppFile.ProInfos.Count <= 0)// 切换检测状态
                {
                    App.AppFile.IsOpen = false;
                    window.ChangeMenu();
                }
            }
        }

        void Load()
        {
            // If the current index refers to an existing tab, only that tab is sized to its header
            // text width plus 30 pixels.
            if (m_Parent.Items.Count > 0 && App.AppFile.Index < m_Parent.Items.Count)
            {
                TabItem tab = ((TabItem)m_Parent.Items[App.AppFile.Index]);
                tab.Width = ShareElement.MeasureTextWidth((string)tab.Header, tab.FontSize, tab.FontFamily.Source) + 30;
            }
            else
            {
                double.TryParse(m_Parent.Tag.ToString(), out m_ConventionWidth);
                // Counts how many default-width tabs fit. For example, a width of 605 with
                // 120-pixel tabs fits 5, so 6 tabs are each set to 600 / 6 = 100 pixels.
                int number = (int)((m_Parent.ActualWidth - 5) / m_ConventionWidth);
                if (m_Parent.Items.Count <= number)
                {
                    this.Width = m_ConventionWidth;
                }
                else
                {
                    double newWidth = (m_Parent.ActualWidth - 5) / m_Parent.Items.Count;
                    foreach (UCTabItemWithClose tabItem in m_Parent.Items)
                    {
                        tabItem.Width = newWidth;
                    }
                    this.Width = newWidth;
                }
            }
        }

        TabControl FindParentTabControl(DependencyObject reference)
        {
            // Walks up the visual tree one parent at a time. Only an exact TabControl type
            // matches, so derived tab controls are passed over.
            DependencyObject parent = VisualTreeHelper.GetParent(reference);
            if (parent == null)
                return null;
            else if (parent.GetType() == typeof(TabControl))
                return (TabControl)parent;
            else
                return FindParentTabControl(parent);
        }
    }
}
