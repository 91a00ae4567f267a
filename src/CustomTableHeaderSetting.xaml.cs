/*
 * Edits a print page's table header, shown as a grid of 35-pixel rows and three 240-pixel columns
 * with one TableTemplate cell per item. The constructor fills the model combo box from
 * tableHeader.HeaderTypeList. It then builds the grid from a default 3x3 layout or from
 * tableHeader.TableItems, and the row buttons grow or shrink the grid one row at a time. Every
 * cell's edit events share the fields EditNamePop and EditValuePop. Saving validates the cells,
 * asks for a model name when needed, writes the cells back into tableHeader.TableItems, drops
 * empty rows, persists through App.PrintPageInfo.TableHeaderModel and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace TELVILIA
{
    /// <summary>
    /// 用于曲线打印表头自定义的窗体
    /// </summary>
    public partial class CustomTableHeaderSetting : EvWindow
    {
        public CProjectInfo m_proInfo { get; set; }
        public TableHeaderDisplay tableHeader { get; set; }
        #region 自定义表头
        /// <summary>
        /// Every TableTemplate added to gridTable, in the same order; validation reads this list,
        /// while saving reads gridTable.Children.
        /// </summary>
        List<TableTemplate> currentTable;  
        /// <summary>
        /// Shared by every cell: a click handler stores a custom cell's text here and the matching
        /// lost-focus handler copies it back into that cell.
        /// </summary>
        private string EditNamePop;
        private string EditValuePop;
        /// <summary>
        /// True means the next save asks for a model name; EditClick clears it so the save
        /// overwrites the current model, and SaveClick sets it back.
        /// </summary>
        bool IsNewModel = true;
        /// <summary>
        /// Starts at three for the default layout; InitTableSource and the row buttons change it,
        /// and ResetTableLayout sizes the grid from it.
        /// </summary>
        private int PageTableRow = 3;//表格模板的行数
        #endregion
        public CustomTableHeaderSetting(CProjectInfo proInfo, TableHeaderDisplay _tableHeader)
        {
            InitializeComponent();
            this.m_proInfo = proInfo;
            tableHeader = _tableHeader;
            this.Title = tableHeader.StrTitle + "自定义";
            //初始化通用表格模式
            InitControls();
            //初始化表格
            InitTableSource();
        }
        /// <summary>
        /// 初始化下拉框数据
        /// </summary>
        public void InitControls()
        {
            // The first three entries of HeaderTypeList are never offered here, and the list must
            // hold at least three or RemoveRange throws.
            List<string> itemList = new List<string>(tableHeader.HeaderTypeList.ToArray());
            itemList.RemoveRange(0, 3);
            cmbTableHeaderModel.ItemsSource = itemList;
            // Selects the last entry; an empty list gives -1, which also makes InitTableSource
            // fall back to the default layout.
            cmbTableHeaderModel.SelectedIndex = itemList.Count - 1;
            if (itemList != null && itemList.Count() > 0)
            {
                cmbTableHeaderModel.Visibility = Visibility.Visible;
                btnDelete.Visibility = Visibility.Visible;
                btnEdit.Visibility = Visibility.Visible;
            }
            else
            {
                cmbTableHeaderModel.Visibility = Visibility.Collapsed;
                btnDelete.Visibility = Visibility.Collapsed;
                btnEdit.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// 初始化表格
        /// </summary>
        public void InitTableSource()
        {
            List<sTableItem> addTableItems=new List<sTableItem>();
            // With no model selected, builds a default header from the first nine arrHeaderValues,
            // row by row: item 4 goes to row 4/3 = 1, column 4%3 = 1; arrHeaderValues needs at
            // least nine entries.
            if (cmbTableHeaderModel.SelectedIndex < 0)
            {
                for (int i = 0; i < 9; i++)
                {
                    addTableItems.Add(new sTableItem()
                    {
                        Index = i,
                        Name = m_proInfo.arrHeaderValues[i].Name,
                        Value = m_proInfo.arrHeaderValues[i].Value + m_proInfo.arrHeaderValues[i].Unit,
                        IsChecked = true,
                        IsCustom = false,
                        RowIndex = i / 3,
                        ColIndex = i % 3
                    });
                }
            }
            else
            {
                addTableItems = new List<sTableItem>(tableHeader.TableItems.ToArray());
            }
            // Row count is the highest RowIndex plus one. Both the grid children and currentTable
            // are cleared next, because ResetTableLayout only appends.
            this.PageTableRow = GetPageRowCount(addTableItems);
            gridTable.Children.Clear();
            currentTable = new List<TableTemplate>();
            ResetTableLayout(addTableItems);
        }

        /// <summary>
        /// 重置View生成器图表布局
        /// </summary>
        /// <param name="addTableItems">编辑需要添加的表头索引</param>
        public void ResetTableLayout(List<sTableItem> addTableItems)
        {
            // Sizes come from PageTableRow: three rows give a 105-pixel grid and a 255-pixel
            // window.
            gridTable.Height = 35 * PageTableRow;
            this.Height = 150 + 35 * PageTableRow;
            gridTable.RowDefinitions.Clear();
            gridTable.ColumnDefinitions.Clear();
            //行
            for (int i = 0; i < this.PageTableRow; i++)
            {
                RowDefinition rowDefinition = new RowDefinition();
                rowDefinition.Height = new GridLength(35, GridUnitType.Pixel);
                gridTable.RowDefinitions.Add(rowDefinition);
            }
            //列
            for (int j = 0; j < 3; j++)
            {
                ColumnDefinition columnDefinition = new ColumnDefinition();
                columnDefinition.Width = new GridLength(240, GridUnitType.Pixel);
                gridTable.ColumnDefinitions.Add(columnDefinition);
            }

            // Null, as passed by ReduceRowClick, only rebuilds row and column definitions and
            // keeps the existing cells. A list appends new cells without removing any, so callers
            // clear first when replacing the whole table.
            if (addTableItems != null)
            {
                for (int k = 0; k < addTableItems.Count; k++)
                {
                    // Custom items keep their stored value; preset items take a fresh value plus
                    // unit from arrHeaderValues at their Index.
                    TableTemplate tableTemplate = new TableTemplate()
                    {
                        EditName = addTableItems[k].Name,
                        EditValue = addTableItems[k].IsCustom == true ? addTableItems[k].Value : m_proInfo.arrHeaderValues[addTableItems[k].Index].Value + m_proInfo.arrHeaderValues[addTableItems[k].Index].Unit,
                        IsChecked = addTableItems[k].IsChecked,
                        TagCustom = addTableItems[k].IsCustom,
                        TagIndex = addTableItems[k].Index
                    };
                    gridTable.Children.Add(tableTemplate);
                    Grid.SetRow(tableTemplate, addTableItems[k].RowIndex);
                    Grid.SetColumn(tableTemplate, addTableItems[k].ColIndex);
                    //添加绑定事件
                    tableTemplate.TableClick += TableHeaderCheckBoxClick;
                    tableTemplate.EditNameClick += TableHeaderEditNameClick;
                    tableTemplate.EditNameLostFocusClick += EditNameLostFocusClick;
                    tableTemplate.EditValueClick += TableHeaderEditValueClick;
                    tableTemplate.EditValueLostFocusClick += EditValueLostFocusClick;
                    //把每一项控件单独缓存，用于判断取值是否符合要求
                    this.currentTable.Add(tableTemplate);
                }
            }
        }


        /// <summary>
        /// 双击选择项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableHeaderCheckBoxClick(object sender, RoutedEventArgs e)
        {
            // e.Source is taken to be the TableTemplate that raised the event; the same cast
            // appears in each cell handler.
            TableTemplate currentEdit = e.Source as TableTemplate;
            //记录原来的表头名字
            EditNamePop = currentEdit.EditName;
            // Only a checked cell opens the picker. Choosing custom unlocks the name and value
            // boxes and puts the caret at the end of the name. Choosing a preset copies its name,
            // value plus unit and index, and marks the cell as preset again.
            if (currentEdit.IsChecked)
            {
                TableHeaderSetting popWindow = new TableHeaderSetting(this.m_proInfo);
                popWindow.Owner = Application.Current.MainWindow;
                popWindow.ShowInTaskbar = false;
                if (popWindow.ShowDialog() == true)
                {
                    if (popWindow.IsCustom)//自定义
                    {
                        currentEdit.EditDisplayName.IsReadOnly = false;
                        currentEdit.EditDisplayName.SelectionStart = currentEdit.EditDisplayName.Text.Length;
                        currentEdit.EditDisplayValue.IsReadOnly = false;
                        currentEdit.TagCustom = true;
                    }
                    else
                    {
                        int index = popWindow.IndexTab;
                        currentEdit.EditName = popWindow.SelectedName;
                        currentEdit.EditValue = m_proInfo.arrHeaderValues[index].Value + m_proInfo.arrHeaderValues[index].Unit;
                        currentEdit.TagCustom = false;
                        currentEdit.TagIndex = index;
                    }
                }
            }
        }

        /// <summary>
        /// 捕获表头编辑的实时数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TableHeaderEditNameClick(object sender, RoutedEventArgs e)
        {
            TableTemplate currentEdit = e.Source as TableTemplate;
            if(currentEdit.TagCustom)
            {
                EditNamePop = currentEdit.EditName;
            }
        }

        /// <summary>
        /// 丢失焦点后，设置自定义表头状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditNameLostFocusClick(object sender, RoutedEventArgs e)
        {
            TableTemplate currentEdit = e.Source as TableTemplate;
            if (currentEdit.TagCustom)
            {
                // On leaving a custom name, this locks the name box and stores the cell's current
                // value for the value handlers. It then writes the recorded name back and moves
                // focus to the value box.
                currentEdit.EditDisplayName.IsReadOnly = true;
                EditValuePop = currentEdit.EditValue;
                currentEdit.EditName = EditNamePop;
                currentEdit.EditDisplayValue.Focus();
            }
        }
        private void TableHeaderEditValueClick(object sender, RoutedEventArgs e)
        {
            TableTemplate currentEdit = e.Source as TableTemplate;
            if (currentEdit.TagCustom)
            {
                EditValuePop = currentEdit.EditValue;
            }
        }
        private void EditValueLostFocusClick(object sender, RoutedEventArgs e)
        {
            TableTemplate currentEdit = e.Source as TableTemplate;
            if (currentEdit.TagCustom)
            {
                // Writes back the value recorded at the last value event or at the name
                // lost-focus, whichever came later.
                currentEdit.EditValue = EditValuePop;
            }
        }

        /// <summary>
        /// 改变模式，绑定数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CmbTableHeaderModel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selection this falls back to the fixed name given here. ModifyXML runs
            // before LoadXML, and LoadXML before InitTableSource, which reads
            // tableHeader.TableItems to rebuild the grid from scratch.
            tableHeader.HeaderTypeName = cmbTableHeaderModel.SelectedItem == null ? "通用格式" : cmbTableHeaderModel.SelectedValue.ToString();
            App.PrintPageInfo.TableHeaderModel.ModifyXML(tableHeader, false);
            App.PrintPageInfo.TableHeaderModel.LoadXML(tableHeader, m_proInfo);
            gridTable.Children.Clear();
            this.currentTable = new List<TableTemplate>();
            InitTableSource();
        }

        private void DeleteClick(object sender, RoutedEventArgs e)
        {
            // Deletes the model tableHeader currently names, then reloads it and refreshes the
            // list; this handler does not rebuild the grid itself.
            App.PrintPageInfo.TableHeaderModel.DeleteModelXML(tableHeader, true);
            App.PrintPageInfo.TableHeaderModel.LoadXML(tableHeader, m_proInfo);
            InitControls();
        }

        private void EditClick(object sender, RoutedEventArgs e)
        {
            // Locks model switching, deleting and editing until SaveClick re-enables them, so the
            // save targets the model loaded now.
            IsNewModel = false;
            cmbTableHeaderModel.IsEnabled = false;
            btnDelete.IsEnabled = false;
            btnEdit.IsEnabled = false;
        }


        private void SaveClick(object sender, RoutedEventArgs e)
        {
            if (!CheckTableItems())
            {
                return;
            }
            if (IsNewModel)
            {
                // A new model needs a name. The name dialog's IsNewModel turns false when the user
                // agrees to replace a same-named model, and SaveCurrentTable then deletes the old
                // one before adding.
                CustomModelNameSetting popWindow = new CustomModelNameSetting(tableHeader);
                popWindow.Owner = Application.Current.MainWindow;
                popWindow.ShowInTaskbar = false;
                if (popWindow.ShowDialog() == true)
                {
                    tableHeader.HeaderTypeName = popWindow.ModelName;
                    SaveCurrentTable(popWindow.IsNewModel);
                }
            }
            else
            {
                // Edit mode saves over the current model, then restores the controls and returns
                // to new-model mode.
                cmbTableHeaderModel.IsEnabled = true;
                btnDelete.IsEnabled = true;
                btnEdit.IsEnabled = true;
                SaveCurrentTable(IsNewModel);
                IsNewModel = true;
            }
        }
        /// <summary>
        /// 检查自定义表头项
        /// </summary>
        /// <returns></returns>
        private bool CheckTableItems()
        {
            // Checks run in order, and each failure shows a message and returns false: no checked
            // cell, a checked cell with an empty name, then a repeated index.
            if (currentTable.Where(v => v.IsChecked == true).ToList().Count() == 0)//全部没勾选
            {
                EvMessageBox messageBox = new EvMessageBox("您表头包含的选项少于1，请重新勾选！", 0);
                messageBox.ShowDialog();
                return false;
            }
            if (currentTable.Where(v => v.IsChecked == true && v.EditName == "").ToList().Count() > 0)
            {
                EvMessageBox messageBox = new EvMessageBox("存在空表头！", 0);
                messageBox.ShowDialog();
                return false;
            }


            //判断如果重复选择了某个模式,触发相关提示并返回取消提交按钮
            List<int> repeatList = new List<int>();
            // repeatList gathers the TagIndex of checked cells, and a checked cell whose index is
            // already listed prompts. Example: checked indexes 2, 5, 2 prompt at the third cell;
            // yes returns true without checking further, no returns false, and closing the prompt
            // any other way continues the loop. Custom cells take part too, with whatever TagIndex
            // they carry.
            foreach (TableTemplate item in currentTable)
            {
                if (repeatList.Contains(item.TagIndex) && item.IsChecked == true)
                {
                    EvMessageBox messageBox = new EvMessageBox("注意，您定义的表头里面有重复，您是否继续？", 1);
                    if (messageBox.ShowDialog() == true)
                    {
                        return messageBox.isYes;
                    }
                }
                else
                {
                    if (item.IsChecked)
                    {
                        repeatList.Add(item.TagIndex);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 保存当前图表模板
        /// </summary>
        public void SaveCurrentTable(bool addNew)
        {
            // Rebuilds the model from gridTable.Children in child order, so every child must be a
            // TableTemplate. Row and column come from each cell's Grid position, and preset values
            // are read afresh from arrHeaderValues.
            tableHeader.TableItems.Clear();
            foreach (TableTemplate item in gridTable.Children)
            {
                tableHeader.TableItems.Add(new sTableItem()
                {
                    IsChecked = item.IsChecked,
                    Name = item.EditName,
                    Value = item.TagCustom ? item.EditValue : m_proInfo.arrHeaderValues[item.TagIndex].Value + m_proInfo.arrHeaderValues[item.TagIndex].Unit,
                    Index = item.TagIndex,
                    IsCustom = item.TagCustom,
                    RowIndex = Grid.GetRow(item),
                    ColIndex = Grid.GetColumn(item)
                });
            }
            // Empty rows are dropped before anything is persisted below.
            this.RemoveNoCheckRow();
            //先删除掉需要添加进行替换的xml
            if (!addNew)
            {
                App.PrintPageInfo.TableHeaderModel.ModifyXML(tableHeader, false);
                App.PrintPageInfo.TableHeaderModel.DeleteModelXML(tableHeader, false);
            }
            // After AddXML, LoadXML and InitControls refresh tableHeader and the combo box, which
            // selects its last entry.
            App.PrintPageInfo.TableHeaderModel.AddXML(tableHeader);
            App.PrintPageInfo.TableHeaderModel.LoadXML(tableHeader, m_proInfo);
            InitControls();
        }
        /// <summary>
        /// 删除没有选中的空行
        /// </summary>
        private void RemoveNoCheckRow()
        {
            //获得当前保存表格一共有多少行
            int maxRow = 0;
            // maxRow becomes the highest RowIndex plus one; an empty list still gives one row.
            for (int i = 0; i < tableHeader.TableItems.Count; i++)
            {
                if (maxRow < tableHeader.TableItems[i].RowIndex)
                {
                    maxRow = tableHeader.TableItems[i].RowIndex;
                }
            }
            maxRow++;
            //获取表格里的每一行至少有一个选中项,如果有一个选中项，则为1，否则为0
            List<int> count = new List<int>();
            for (int i = 0; i < maxRow; i++)
            {
                int tempIndex = 0;
                // Each row counts how many of columns 0 to 5 hold a checked item, stopping the
                // inner search at the first match per column.
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < tableHeader.TableItems.Count; k++)
                    {
                        if (tableHeader.TableItems[k].IsChecked && tableHeader.TableItems[k].RowIndex == i && tableHeader.TableItems[k].ColIndex == j)
                        {
                            tempIndex = tempIndex + 1;
                            break;//跳出这一行的循环
                        }
                    }
                }
                count.Add(tempIndex);
            }

            //判断至少有一个选中的项如果为0,则不保存这一行
            for (int i = 0; i < count.Count; i++)
            {
                // A row counting zero has no checked items, so removing its unchecked items drops
                // the whole row, and later rows keep their RowIndex. Example: counts [2, 0, 3]
                // remove row 1's items while row 2 stays row 2.
                if (count[i] == 0)
                {
                    //移除这一行所有的数据
                    foreach (var data in tableHeader.TableItems.Where(item => item.IsChecked == false && item.RowIndex == i).ToList())
                    {
                        tableHeader.TableItems.Remove(data);
                    }
                }
            }

        }
        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        #region  修改行高
        /// <summary>
        /// 增加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddRowClick(object sender, RoutedEventArgs e)
        {
            if (this.gridTable.RowDefinitions.Count < 10)//设置最大十行
            {
                // Appends one row of three preset cells whose indexes continue from the cell count
                // and wrap over arrHeaderValues. With 9 cells and 20 values, the new cells use
                // indexes 9, 10, 11 in columns 0, 1, 2.
                this.PageTableRow = this.PageTableRow + 1;
                List<sTableItem> addTableItems = new List<sTableItem>();
                for (int i = 0; i < 3; i++)
                {
                    int index = (currentTable.Count + i) % m_proInfo.arrHeaderValues.Count;
                    addTableItems.Add(new sTableItem()
                    {
                        Index = index,
                        Name = m_proInfo.arrHeaderValues[index].Name,
                        Value = m_proInfo.arrHeaderValues[index].Value + m_proInfo.arrHeaderValues[index].Unit,
                        IsChecked = true,
                        IsCustom = false,
                        RowIndex = this.PageTableRow - 1,
                        ColIndex = (currentTable.Count + i) % 3
                    });
                }
                ResetTableLayout(addTableItems);
            }
        }

        /// <summary>
        /// 删除行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReduceRowClick(object sender, RoutedEventArgs e)
        {
            if (this.gridTable.RowDefinitions.Count > 1)
            {
                this.PageTableRow = this.PageTableRow - 1;
                // Removes the last three cells added from both currentTable and the grid.
                // ResetTableLayout(null) then shrinks the row definitions and window height
                // without touching the remaining cells.
                this.currentTable.RemoveRange(currentTable.Count - 3, 3);
                this.gridTable.Children.RemoveRange(this.gridTable.Children.Count - 3, 3);
                ResetTableLayout(null);
            }
        }
        /// <summary>
        /// Returns the highest RowIndex plus one: items in rows 0 and 2 give 3, and an empty list
        /// gives 1.
        /// </summary>
        private int GetPageRowCount(List<sTableItem> tableItems)
        {
            //获得当前保存表格一共有多少行
            int maxRow = 0;
            for (int i = 0; i < tableItems.Count; i++)
            {
                if (maxRow < tableItems[i].RowIndex)
                {
                    maxRow = tableItems[i].RowIndex;
                }
            }
            return maxRow += 1;
        }
        #endregion
    }
}
