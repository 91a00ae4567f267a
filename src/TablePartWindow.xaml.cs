/*
 * Builds and reads back the table-printing options panel. SetInit copies the shared settings in
 * App.PrintPageInfo.TablePartModel into a private working model, fills the header-title combo box,
 * and generates check boxes for detail, original and total table columns in grids laid out four
 * per row (two for totals). Adding or deleting header titles changes only that working copy until
 * Submit writes the combo choice, flags and check box states back to the shared model and the
 * project info. Restore resets the controls to a freshly constructed model's defaults and relies
 * on fields that SetInit sets. Two one-way value converters for XAML bindings follow the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// TablePartWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TablePartWindow : UserControl
    {
        /// <summary>
        /// Number of columns in the detail and original grids. Every box is placed at row index /
        /// 4, column index % 4, so changing this value reflows all of them.
        /// </summary>
        private const int cellNumInline = 4;

        /// <summary>
        /// Creates an empty working model so the field is never null; real values arrive only when
        /// SetInit copies the shared model into it.
        /// </summary>
        public TablePartWindow()
        {
            InitializeComponent();
            partModel = new TablePartModel();
        }

        /// <summary>
        /// Entry point for filling the panel. It must run before Submit, Restore or any event
        /// handler, because all of them read m_proInfo, and Submit and Restore also read
        /// detailHeaderList, which are both set here.
        /// </summary>
        public void SetInit(CProjectInfo proInfo)
        {
            m_proInfo = proInfo;
            // Works on a copy so that combo and check box edits reach App.PrintPageInfo only when
            // Submit succeeds.
            partModel.Copy(App.PrintPageInfo.TablePartModel);
            //表头表样式
            if (m_proInfo.m_OpenFileType == OpenFileType.NewJC5 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
            {
                // The NewJC5 and NewJC6BasicOld file types use the JC6 head list and every other
                // type uses the JC5 list. Submit, DeleteButton_Click, OnChangeSelect and AddTitle
                // repeat this exact test, so they must stay in step.
                cmbTableTitle.ItemsSource = partModel.TableJC6HeadList;
                // TableHeadSelect must be a valid index into the chosen list, or this indexing
                // throws.
                cmbTableTitle.Text = partModel.TableJC6HeadList[proInfo.TableHeadSelect].HeadName;
            }
            else
            {
                cmbTableTitle.ItemsSource = partModel.TableJC5HeadList;
                cmbTableTitle.Text = partModel.TableJC5HeadList[proInfo.TableHeadSelect].HeadName;
            }
            //常规表选项
            ckDetail.IsChecked = partModel.IsPrintDetail;
            ckSummary.IsChecked = partModel.IsPrintSummary;

            // Clears the old definitions so a repeated SetInit call does not pile extra rows and
            // columns onto the grid.
            DetailTableGrid.RowDefinitions.Clear();
            DetailTableGrid.ColumnDefinitions.Clear();
            int rows;
            // ConversionType 0 selects the pressure header list; any other value selects the load
            // list. Submit writes the array back to the same slot using the same test.
            detailHeaderList = m_proInfo.m_ParaSetData.ConversionType == 0 ? partModel.CheckPressureDetailHeaderList : partModel.CheckLoadDetailHeaderList;
            //存在多个油缸力传感器的单轴工况要一起打印
            rows = !m_proInfo.MultiLoad ? detailHeaderList.Length : (detailHeaderList.Length + m_proInfo.CheckLoadArray.Length);

            // Ceiling division of the box count by four. For example, 10 boxes give 10 % 4 = 2, so
            // 10 / 4 + 1 = 3 rows; 8 boxes give exactly 2.
            int rowNum = rows % cellNumInline == 0 ? rows / cellNumInline : rows / cellNumInline + 1;
            //动态创建列
            for (int i = 0; i < rowNum; i++)
            {
                DetailTableGrid.RowDefinitions.Add(new RowDefinition());
            }
            for (int i = 0; i < cellNumInline; i++)
            {
                DetailTableGrid.ColumnDefinitions.Add(new ColumnDefinition());
            }

            // In Cycle mode the detail boxes are fixed: all are disabled, and only the first two
            // are checked. The original-table option and its boxes are forced off, and the total
            // grid is not rebuilt at all.
            if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                ckOriginal.IsChecked = false;
                ckOriginal.IsEnabled = false;

                DetailTableGrid.Children.Clear();
                for (int i = 0; i < detailHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = detailHeaderList[i].Name,
                        IsChecked = i == 0 || i == 1,
                        Margin = new Thickness(0,2,0,2)
                    };
                    retestCheckBox.IsEnabled = false;
                    DetailTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }
                // Load boxes continue the same flow after the detail boxes. With 6 detail headers,
                // load 0 sits at position 6, which is row 1, column 2. Submit relies on this order
                // to map child index back to CheckLoadArray.
                if (m_proInfo.MultiLoad)
                {
                    // Each load box takes its checked and enabled state from the project entry, so
                    // in Cycle mode these are the only detail boxes the user can change.
                    for (int i = 0; i < m_proInfo.CheckLoadArray.Length; ++i)
                    {
                        CheckBox retestCheckBox = new CheckBox
                        {
                            Content = m_proInfo.CheckLoadArray[i].Name,
                            IsChecked = m_proInfo.CheckLoadArray[i].IsChecked,
                            IsEnabled = m_proInfo.CheckLoadArray[i].IsEnabled,
                            Margin = new Thickness(0, 2, 0, 2)
                        };
                        DetailTableGrid.Children.Add(retestCheckBox);
                        Grid.SetRow(retestCheckBox, (detailHeaderList.Length + i) / cellNumInline);
                        Grid.SetColumn(retestCheckBox, (detailHeaderList.Length + i) % cellNumInline);
                    }
                }

                //原始表头
                OrignalTableGrid.Children.Clear();
                for (int i = 0; i < partModel.CheckOrignalHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = partModel.CheckOrignalHeaderList[i].Name,
                        IsChecked = false,
                        Margin = new Thickness(0, 2, 5, 2),
                        IsEnabled = false
                    };
                    OrignalTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }
            }
            else
            {
                // Outside Cycle mode every box mirrors the IsChecked value stored in its model
                // entry and stays editable.
                ckOriginal.IsChecked = partModel.IsPrintOriginal;

                DetailTableGrid.Children.Clear();
                for (int i = 0; i < detailHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = detailHeaderList[i].Name,
                        IsChecked = detailHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 0, 2)
                    };
                    DetailTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }
                // Same placement after the detail boxes as in the Cycle branch; Submit's index
                // mapping assumes it.
                if (m_proInfo.MultiLoad)
                {
                    for (int i = 0; i < m_proInfo.CheckLoadArray.Length; ++i)
                    {
                        CheckBox retestCheckBox = new CheckBox
                        {
                            Content = m_proInfo.CheckLoadArray[i].Name,
                            IsChecked = m_proInfo.CheckLoadArray[i].IsChecked,
                            IsEnabled = m_proInfo.CheckLoadArray[i].IsEnabled,
                            Margin = new Thickness(0, 2, 0, 2)
                        };
                        DetailTableGrid.Children.Add(retestCheckBox);
                        Grid.SetRow(retestCheckBox, (detailHeaderList.Length + i) / cellNumInline);
                        Grid.SetColumn(retestCheckBox, (detailHeaderList.Length + i) % cellNumInline);
                    }
                }

                //原始表头
                OrignalTableGrid.Children.Clear();
                for (int i = 0; i < partModel.CheckOrignalHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = partModel.CheckOrignalHeaderList[i].Name,
                        IsChecked = partModel.CheckOrignalHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 5, 2)
                    };
                    OrignalTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }

                //统计表头
                TotalTableGrid.Children.Clear();
                // Total headers use a two-column layout, so index 5 goes to row 2, column 1.
                for (int i = 0; i < partModel.CheckTotalHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = partModel.CheckTotalHeaderList[i].Name,
                        IsChecked = partModel.CheckTotalHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 5, 2)
                    };
                    TotalTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / 2);
                    Grid.SetColumn(retestCheckBox, i % 2);
                }
            }

            // These four options are restored in both modes; Restore does not reset them.
            ckComTable.IsChecked = partModel.IsPrintCom;
            ckComReport.IsChecked = partModel.PrintOneTable;
            rbtOrder.IsChecked = partModel.PrintOrder;
            rbtTable.IsChecked = !partModel.PrintOrder;
        }

        /// <summary>
        /// Validates the title choice and copies every control state into
        /// App.PrintPageInfo.TablePartModel and m_proInfo. It returns false without saving anything
        /// when the last list entry, the one that reveals the add-title input, is selected.
        /// </summary>
        public bool Submit()
        {
            List<TableHead> tableHead = (m_proInfo.m_OpenFileType == OpenFileType.NewJC5 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? partModel.TableJC6HeadList : partModel.TableJC5HeadList;
            if (cmbTableTitle.SelectedIndex == (tableHead.Count - 1))
            {
                EvMessageBox messageBox = new EvMessageBox("请选择正确的表头表格标题", 0);
                messageBox.ShowDialog();
                return false;
            }

            // The index is saved only after validation, so a rejected submit leaves the stored
            // selection unchanged.
            m_proInfo.TableHeadSelect = cmbTableTitle.SelectedIndex; //选择的表头

            if (m_proInfo.m_OpenFileType == OpenFileType.NewJC5 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
            {
                // Publishes the working list, including any titles added or deleted in this
                // session, for the file type's list only.
                App.PrintPageInfo.TablePartModel.TableJC6HeadList = partModel.TableJC6HeadList;
            }
            else
            {
                App.PrintPageInfo.TablePartModel.TableJC5HeadList = partModel.TableJC5HeadList;
            }

            App.PrintPageInfo.TablePartModel.IsPrintDetail = ckDetail.IsChecked.Value; //常规详细表
            App.PrintPageInfo.TablePartModel.IsPrintSummary = ckSummary.IsChecked.Value; //常规汇总表
            App.PrintPageInfo.TablePartModel.IsPrintOriginal = ckOriginal.IsChecked.Value; //原始数据表
            App.PrintPageInfo.TablePartModel.IsPrintCom = ckComTable.IsChecked.Value;
            App.PrintPageInfo.TablePartModel.PrintOneTable = ckComReport.IsChecked.Value; //导出成一张报告单
            App.PrintPageInfo.TablePartModel.PrintOrder = rbtOrder.IsChecked.Value; //依次输出

            // In Cycle mode the detail header states are fixed, so only children past the detail
            // headers (the load boxes) are written back.
            if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                int length = detailHeaderList.Length;
                // Child order matches creation order in SetInit: the detail headers first, then
                // CheckLoadArray. Child i with i >= length therefore maps to CheckLoadArray[i -
                // length].
                for (int i = 0; i < DetailTableGrid.Children.Count; i++)
                {
                    if(i >= length)
                    {
                        CheckBox temp = DetailTableGrid.Children[i] as CheckBox;
                        m_proInfo.CheckLoadArray[i - length].IsChecked = temp.IsChecked.Value;
                    }
                }
            }
            else
            {
                int length = detailHeaderList.Length;
                // Writes each detail box back to its header entry and each following load box to
                // its project entry, using the same index split as the Cycle branch.
                for (int i = 0; i < DetailTableGrid.Children.Count; i++)
                {
                    if (i < length)
                    {
                        CheckBox temp = DetailTableGrid.Children[i] as CheckBox;
                        detailHeaderList[i].IsChecked = temp.IsChecked.Value;
                    }
                    else
                    {
                        CheckBox temp = DetailTableGrid.Children[i] as CheckBox;
                        m_proInfo.CheckLoadArray[i - length].IsChecked = temp.IsChecked.Value;
                    }
                }

                // Original and total boxes are matched to the shared model's lists purely by
                // position, so those lists must keep the order used to build the grids.
                for (int i = 0; i < OrignalTableGrid.Children.Count; ++i)
                {
                    CheckBox temp = OrignalTableGrid.Children[i] as CheckBox;
                    App.PrintPageInfo.TablePartModel.CheckOrignalHeaderList[i].IsChecked = temp.IsChecked.Value;
                }

                // Stores the edited detail array back in the list it came from, chosen by the same
                // ConversionType test as SetInit.
                if (m_proInfo.m_ParaSetData.ConversionType == 0)
                {
                    App.PrintPageInfo.TablePartModel.CheckPressureDetailHeaderList = detailHeaderList;
                }
                else
                {
                    App.PrintPageInfo.TablePartModel.CheckLoadDetailHeaderList = detailHeaderList;
                }

                for (int i = 0; i < TotalTableGrid.Children.Count; ++i)
                {
                    CheckBox temp = TotalTableGrid.Children[i] as CheckBox;
                    App.PrintPageInfo.TablePartModel.CheckTotalHeaderList[i].IsChecked = temp.IsChecked.Value;
                }
            }
            return true;
        }

        /// <summary>
        /// Resets the controls to defaults without saving. The local model shadows the field, so
        /// neither the working copy nor the shared model changes until a later Submit.
        /// </summary>
        public void Restore()
        {
            TablePartModel partModel = new TablePartModel();

            //常规表选项
            ckDetail.IsChecked = partModel.IsPrintDetail;
            ckSummary.IsChecked = partModel.IsPrintSummary;

            // Mirrors SetInit's Cycle rules, but the detail grid is rebuilt from detailHeaderList
            // alone, and those boxes keep their current IsChecked values rather than the defaults.
            if (m_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                ckOriginal.IsChecked = false;
                ckOriginal.IsEnabled = false;
                DetailTableGrid.Children.Clear();
                for (int i = 0; i < detailHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = detailHeaderList[i].Name,
                        IsChecked = detailHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 0, 2),
                        IsEnabled = false
                    };
                    DetailTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }

                OrignalTableGrid.Children.Clear();
                for (int i = 0; i < partModel.CheckOrignalHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = partModel.CheckOrignalHeaderList[i].Name,
                        IsChecked = false,
                        Margin = new Thickness(0, 2, 5, 2),
                        IsEnabled = false
                    };
                    OrignalTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }
            }
            else
            {
                // Outside Cycle mode the original and total boxes take the default model's states.
                // The detail boxes still reuse detailHeaderList, whose contents the default model
                // does not replace.
                ckOriginal.IsChecked = partModel.IsPrintOriginal;
                DetailTableGrid.Children.Clear();
                for (int i = 0; i < detailHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = detailHeaderList[i].Name,
                        IsChecked = detailHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 0, 2)
                    };
                    DetailTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }

                //原始表头
                OrignalTableGrid.Children.Clear();
                for (int i = 0; i < partModel.CheckOrignalHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = partModel.CheckOrignalHeaderList[i].Name,
                        IsChecked = partModel.CheckOrignalHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 5, 2)
                    };
                    OrignalTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / cellNumInline);
                    Grid.SetColumn(retestCheckBox, i % cellNumInline);
                }

                //统计表头
                TotalTableGrid.Children.Clear();
                for (int i = 0; i < partModel.CheckTotalHeaderList.Length; ++i)
                {
                    CheckBox retestCheckBox = new CheckBox
                    {
                        Content = partModel.CheckTotalHeaderList[i].Name,
                        IsChecked = partModel.CheckTotalHeaderList[i].IsChecked,
                        Margin = new Thickness(0, 2, 5, 2)
                    };
                    TotalTableGrid.Children.Add(retestCheckBox);
                    Grid.SetRow(retestCheckBox, i / 2);
                    Grid.SetColumn(retestCheckBox, i % 2);
                }
            }
        }

        /// <summary>
        /// 删除表头表格样式
        /// </summary>
        private void DeleteButton_Click(object sender, RoutedEventArgs e)
        {
            // Holds the name selected before deletion so the same title can be reselected once the
            // list shrinks; index 0 is never remembered.
            string select = "";
            Button closeButton = sender as Button;
            //表头表样式
            if (m_proInfo.m_OpenFileType == OpenFileType.NewJC5 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
            {
                if(cmbTableTitle.SelectedIndex > 0 && cmbTableTitle.SelectedIndex < partModel.TableJC6HeadList.Count)
                {
                    select = partModel.TableJC6HeadList[cmbTableTitle.SelectedIndex].HeadName;
                }
                // Removes every head whose name equals the clicked button's Tag text, and only
                // from the working copy.
                partModel.TableJC6HeadList.RemoveAll(u => u.HeadName == closeButton.Tag.ToString());
                // Setting ItemsSource to null and back forces the combo box to re-read the list,
                // because a plain List raises no change notifications.
                cmbTableTitle.ItemsSource = null;
                cmbTableTitle.ItemsSource = partModel.TableJC6HeadList;
                // If the remembered title was deleted or never recorded, selection falls back to
                // the head named after the current experiment type. FindIndex yields -1 when no
                // head has that name, so such a head must exist for the indexing below to work.
                if (!partModel.TableJC6HeadList.Exists(x => x.HeadName == select))
                {
                    m_proInfo.TableHeadSelect = partModel.TableJC6HeadList.FindIndex(x => x.HeadName == App.FileProject.Exps[m_proInfo.m_ParaSetInit.ExpType].StrName);
                }
                else
                {
                    m_proInfo.TableHeadSelect = partModel.TableJC6HeadList.FindIndex(x => x.HeadName == select);
                }
                cmbTableTitle.Text = partModel.TableJC6HeadList[m_proInfo.TableHeadSelect].HeadName;
                
            }
            else
            {
                // Same steps as the JC6 branch, applied to the JC5 list.
                if (cmbTableTitle.SelectedIndex > 0 && cmbTableTitle.SelectedIndex < partModel.TableJC5HeadList.Count)
                {
                    select = partModel.TableJC5HeadList[cmbTableTitle.SelectedIndex].HeadName;
                }
                partModel.TableJC5HeadList.RemoveAll(u => u.HeadName == closeButton.Tag.ToString());
                cmbTableTitle.ItemsSource = null;
                cmbTableTitle.ItemsSource = partModel.TableJC5HeadList;
                if (!partModel.TableJC5HeadList.Exists(x => x.HeadName == select))
                {
                    m_proInfo.TableHeadSelect = partModel.TableJC5HeadList.FindIndex(x => x.HeadName == App.FileProject.Exps[m_proInfo.m_ParaSetInit.ExpType].StrName);
                }
                else
                {
                    m_proInfo.TableHeadSelect = partModel.TableJC5HeadList.FindIndex(x => x.HeadName == select);
                }
                cmbTableTitle.Text = partModel.TableJC5HeadList[m_proInfo.TableHeadSelect].HeadName;
            }
            
        }

        /// <summary>
        /// Shows the title text box and Add button only while the last entry is selected, and hides
        /// them (keeping their space) otherwise.
        /// </summary>
        private void OnChangeSelect(object sender, SelectionChangedEventArgs e)
        {
            // SelectedIndex is -1 while the combo box is rebound through a null ItemsSource, so
            // the handler ignores that state.
            if (cmbTableTitle.SelectedIndex < 0) return;
            List<TableHead> tableHead = (m_proInfo.m_OpenFileType == OpenFileType.NewJC5 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld) ? partModel.TableJC6HeadList : partModel.TableJC5HeadList;
            if (cmbTableTitle.SelectedIndex == (tableHead.Count - 1))
            {
                Add.Visibility = Visibility.Visible;
                Title.Visibility = Visibility.Visible;
            }
            else
            {
                Add.Visibility = Visibility.Hidden;
                Title.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Adds a user-typed title to the working head list. Blank or whitespace-only text and
        /// names already in the list are ignored, and in those cases the text box keeps its
        /// content.
        /// </summary>
        private void AddTitle(object sender, RoutedEventArgs e)
        {
            if (Title.Text.Trim() == null || Title.Text.Trim() == "")
            {
                return;
            }
            if (m_proInfo.m_OpenFileType == OpenFileType.NewJC5 || m_proInfo.m_OpenFileType == OpenFileType.NewJC6BasicOld)
            {
                if(partModel.TableJC6HeadList.Where(g => g.HeadName == Title.Text.Trim()).Count() > 0)
                {
                    return;
                }
                TableHead head = new TableHead() { HeadName = Title.Text.Trim(), TextVisible = Visibility.Visible };
                // Inserting at Count - 1 keeps the add entry last. A list of 5 (add entry at index
                // 4) becomes 6 with the new title at index 4, which equals Count - 2, the index
                // selected next.
                partModel.TableJC6HeadList.Insert(partModel.TableJC6HeadList.Count - 1, head);
                cmbTableTitle.ItemsSource = null;
                cmbTableTitle.ItemsSource = partModel.TableJC6HeadList;
                m_proInfo.TableHeadSelect = partModel.TableJC6HeadList.Count - 2;
                cmbTableTitle.Text = partModel.TableJC6HeadList[m_proInfo.TableHeadSelect].HeadName;
            }
            else
            {
                if (partModel.TableJC5HeadList.Where(g => g.HeadName == Title.Text.Trim()).Count() > 0)
                {
                    return;
                }
                TableHead head = new TableHead() { HeadName = Title.Text.Trim(), TextVisible = Visibility.Visible };
                partModel.TableJC5HeadList.Insert(partModel.TableJC5HeadList.Count - 1, head);
                cmbTableTitle.ItemsSource = null;
                cmbTableTitle.ItemsSource = partModel.TableJC5HeadList;
                m_proInfo.TableHeadSelect = partModel.TableJC5HeadList.Count - 2;
                cmbTableTitle.Text = partModel.TableJC5HeadList[m_proInfo.TableHeadSelect].HeadName;
            }
            // The input is cleared only after a successful insert.
            Title.Text = "";
        }

        /// <summary>
        /// Project being configured; set by SetInit and updated by Submit and the title handlers.
        /// </summary>
        CProjectInfo m_proInfo { get; set; }//工程文件

        /// <summary>
        /// Either the pressure or the load detail array, chosen in SetInit by ConversionType;
        /// Submit writes the check states into it.
        /// </summary>
        tableItem[] detailHeaderList { get; set; } //表头列表

        /// <summary>
        /// Working copy of the shared table settings, edited by the UI until Submit.
        /// </summary>
        TablePartModel partModel { get; set; }
    }

    /// <summary>
    /// 转换器：判断是否显示通道选择
    /// </summary>
    public class ComVisible : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Ignores the bound value and reads the current project's channel counts through ChanType.
        /// It returns Visible only for a SelfBalance test that has at least one bridge and one
        /// strain channel; otherwise it returns Hidden, which keeps the layout space.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int strainNum = 0, bridgeNum = 0, switchNum = 0;//应变通道数目, 电桥数目, 设备中继器数目
            App.AppFile.curProInfo.m_ParaSetSensor.ChanType(out strainNum, out bridgeNum, out switchNum);
            if (App.AppFile.curProInfo.m_TestType == TestType.SelfBalance && bridgeNum > 0 && strainNum >0)
            {
                return Visibility.Visible;
            }
            else
            {
                return Visibility.Hidden;
            }
            
        }
        /// <summary>
        /// One-way converter; any binding that writes back would throw here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }

    /// <summary>
    /// 转换器：判断是否可选
    /// </summary>
    public class EnableConverter : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// 判断是否可选
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxes the bound value and returns the same boolean, so the value must be a
            // non-null bool or the cast throws.
            if ((bool)value)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// One-way converter; reverse conversion is not supported.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
