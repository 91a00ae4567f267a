/*
 * Holds four row colours for the tables; a new instance supplies the defaults that
 * TableStyle.Restore shows.
 */
using System.Windows.Media;

namespace TELVILIA.Print.Models
{
    /// <summary>
    /// 表格加载、卸载行的字体与背景颜色
    /// </summary>
    public class TableStyleModel
    {
        public Color FontColorJia { get; set; } = Colors.Black;
        public Color FontColorXie { get; set; } = Colors.Black;
        public Color BGColorJia { get; set; } = Colors.White;
        public Color BgColorXie { get; set; } = Colors.White;
    }
}
