/*
 * Prompts for a name under which to save a custom table-header model. The confirm handler rejects
 * an empty or reserved name and asks before reusing a name already in tableHeader.HeaderTypeList.
 * On success it closes with DialogResult true and leaves ModelName and IsNewModel for the caller
 * to read.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace TELVILIA
{
    public partial class CustomModelNameSetting : EvWindow
    {
        public TableHeaderDisplay tableHeader { get; set; }
        public string ModelName;
        /// <summary>
        /// Stays true unless the user agrees to replace a model of the same name; the caller passes
        /// it on as the add-or-replace switch.
        /// </summary>
        public bool IsNewModel = true;
        public CustomModelNameSetting(TableHeaderDisplay _tableHeader)
        {
            InitializeComponent();
            tableHeader = _tableHeader;
        }

        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            if (txtModelName.Text == "" || txtModelName.Text == "通用格式"
                || txtModelName.Text == "详细表头格式" || txtModelName.Text == "自定义")
            {
                EvMessageBox messageBox = new EvMessageBox("模式名称为空或不合法！", 0);
                messageBox.ShowDialog();
                return;
            }
            if (tableHeader.HeaderTypeList != null
                && tableHeader.HeaderTypeList.Contains(txtModelName.Text.ToString()))
            {
                EvMessageBox messageBox = new EvMessageBox("模式名称已存在！是否替换同名模式？", 1);
                // Answering no, or closing the prompt, leaves DialogResult unset, so this window
                // stays open for another name.
                if (messageBox.ShowDialog() == true)
                {
                    if (messageBox.isYes)
                    {
                        IsNewModel = false;
                        ModelName = txtModelName.Text.ToString();
                        this.DialogResult = true;
                    }
                }
            }
            else
            {
                ModelName = txtModelName.Text.ToString();
                IsNewModel = true;
                this.DialogResult = true;
            }
        }

        private void CancelClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

    }
}
