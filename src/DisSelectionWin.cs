/*
 * Shows a dialog in which the user picks a display source from a combo box filled from the given
 * list, with the first entry preselected; on confirm, the selected value is stored in tableIndex
 * as an int and the dialog closes with DialogResult true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace TELVILIA {
    /// <summary>
    /// 显示源选择
    /// </summary>
    public partial class DisSelectionWin : EvWindow {
        public int tableIndex { get; set; }

        public DisSelectionWin(List<TableDisplay> CmbTableList) {
            InitializeComponent();
            cmbSource.ItemsSource = CmbTableList;
            cmbSource.SelectedIndex = 0;
        }
        /// <summary>
        /// 选择结束
        /// </summary>
        private void Confirm_Click(object sender, RoutedEventArgs e) {
            this.tableIndex = Convert.ToInt32(cmbSource.SelectedValue);
            this.DialogResult = true;
        }
    }
}
