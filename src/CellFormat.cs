/*
 * Describes one summary-table column: the bound property name, a read-only flag and a display
 * format string.
 */
namespace TELVILIA
{
    /// <summary>
    /// 汇总表一列的绑定属性、只读与显示格式
    /// </summary>
    public class CellFormat
    {
        public string Property { get; set; }
        public bool IsReadOnly { get; set; }
        public string StringFormat { get; set; }
    }
}
