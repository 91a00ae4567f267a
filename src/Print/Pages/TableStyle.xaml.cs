/*
 * Edits the four table row colours in the shared App.PrintPageInfo.TableStyleModel. SetInit fills
 * the colour pickers from the stored model and Restore fills them from a new default model;
 * neither saves anything. Submit is the only place that writes the picked colours back.
 */
using System.Windows.Controls;
using TELVILIA.Print.Models;

namespace TELVILIA.Print.Pages
{
    /// <summary>
    /// 表格样式：明细表、汇总表中加载行与卸载行的字体和背景颜色
    /// </summary>
    public partial class TableStyle : UserControl
    {
        public TableStyle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        public void SetInit()
        {
            TableStyleModel model = App.PrintPageInfo.TableStyleModel;
            cmbFontColorJia.SelectedColor = model.FontColorJia;
            cmbBGColorJia.SelectedColor = model.BGColorJia;
            cmbFontColorXie.SelectedColor = model.FontColorXie;
            cmbBgColorXie.SelectedColor = model.BgColorXie;
        }

        /// <summary>
        /// 确认提交。颜色没有格式问题，未选颜色的项保持原值。
        /// </summary>
        public bool Submit()
        {
            TableStyleModel model = App.PrintPageInfo.TableStyleModel;
            // SelectedColor is nullable and each colour is copied separately, so a cleared picker
            // keeps its stored colour without affecting the other three.
            if (cmbFontColorJia.SelectedColor.HasValue)
            {
                model.FontColorJia = cmbFontColorJia.SelectedColor.Value;
            }
            if (cmbBGColorJia.SelectedColor.HasValue)
            {
                model.BGColorJia = cmbBGColorJia.SelectedColor.Value;
            }
            if (cmbFontColorXie.SelectedColor.HasValue)
            {
                model.FontColorXie = cmbFontColorXie.SelectedColor.Value;
            }
            if (cmbBgColorXie.SelectedColor.HasValue)
            {
                model.BgColorXie = cmbBgColorXie.SelectedColor.Value;
            }
            // Colours need no parsing, so this page never reports a failure.
            return true;
        }

        /// <summary>
        /// 恢复默认值：取新模型的颜色，只改控件，Submit 时才保存。
        /// </summary>
        public void Restore()
        {
            // A new model holds the defaults: black text on white for both row kinds.
            TableStyleModel model = new TableStyleModel();
            cmbFontColorJia.SelectedColor = model.FontColorJia;
            cmbBGColorJia.SelectedColor = model.BGColorJia;
            cmbFontColorXie.SelectedColor = model.FontColorXie;
            cmbBgColorXie.SelectedColor = model.BgColorXie;
        }
    }
}
