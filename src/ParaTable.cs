/*
 * Describes report tables cell by cell for document generation. ParaTable is one cell: text, font,
 * position, span and alignment, with the horizontal alignment taken from Aspose.Words and the
 * vertical one from Aspose.Cells. TableInfoModel groups cells with row and column counts, and
 * TotalTableFormat bundles a title with header, data and curve tables.
 */
using System.Collections.Generic;
using Aspose.Cells;
using Aspose.Words;

namespace TELVILIA
{
    public class ParaTable
    {
        /// <summary>
        /// Defaults give an empty cell at row and column -1, spanning one row and one column,
        /// centred both ways; FontName stays null and ColWidth 0 until set.
        /// </summary>
        public ParaTable()
        {
            Display = "";
            CurRow = -1;
            CurCol = -1;
            RowSpan = 1;
            ColSpan = 1;
            // The two alignments use different library enums, so a cell can carry settings for
            // both a Words paragraph and a Cells text layout.
            Alignment = ParagraphAlignment.Center;
            TextAlignment = TextAlignmentType.Center;
        }

        /// <summary>
        /// 字体名
        /// </summary>
        public string FontName
        {
            get;
            set;
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        public string Display
        {
            get;
            set;
        }

        /// <summary>
        /// 当前行
        /// </summary>
        public int CurRow
        {
            get;
            set;
        }

        /// <summary>
        /// 当前列
        /// </summary>
        public int CurCol
        {
            get;
            set;
        }

        /// <summary>
        /// 列宽
        /// </summary>
        public double ColWidth
        {
            get;
            set;
        }

        /// <summary>
        /// 合并的行数
        /// </summary>
        public int RowSpan
        {
            get;
            set;
        }

        /// <summary>
        /// 合并的列数
        /// </summary>
        public int ColSpan
        {
            get;
            set;
        }

        /// <summary>
        /// 横向对齐
        /// </summary>
        public ParagraphAlignment Alignment
        {
            get;
            set;
        }


        /// <summary>
        /// 纵向对齐
        /// </summary>
        public TextAlignmentType TextAlignment
        {
            get;
            set;
        }
    }

    public class TotalTableFormat
    {
        public string title
        {
            get;
            set;
        }

        /// <summary>
        /// Table members start null; each must be assigned before its fields are read.
        /// </summary>
        public  TableInfoModel headerTable
        {
            get;
            set;
        }

        public TableInfoModel dataTable
        {
            get;
            set;
        }

        public TableInfoModel curveTable
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 报表需要生成的表Model
    /// </summary>
    public class TableInfoModel
    {
        /// <summary>
        /// 行数( 负数表示是 几行的其他意思，例如： 最多只有4行 ，那此时就是传入-4)
        /// </summary>
        public int RowCount
        {
            get;
            set;
        }

        /// <summary>
        /// 列数
        /// </summary>
        public int ColCount
        {
            get;
            set;
        }

        /// <summary>
        /// 每个前列单元格数量
        /// </summary>
        public List<int> PerRowColCount
        {
            get;
            set;
        }

        /// <summary> 每格表格需要生成的一般信息，后期合并单元格 需要注意 </summary> 
        public List<ParaTable> TableInfo
        {
            get;
            set;
        }

        /// <summary>
        /// 是否需要表头
        /// </summary>
        public bool IsHeadFrame
        {
            get;
            set;
        }

        /// <summary>
        /// Copies counts and flags and builds new lists, so adding or removing items in the copy
        /// leaves the source lists unchanged.
        /// </summary>
        public void Copy(TableInfoModel others)
        {
            RowCount = others.RowCount;
            ColCount = others.ColCount;
            // Calling ToArray on a null list throws, so PerRowColCount and TableInfo of others
            // must both be assigned before copying.
            PerRowColCount = new List<int>(others.PerRowColCount.ToArray());
            // Only the list is new: ParaTable is a class, so both lists hold the same cell
            // objects, and changing a cell's Display through the copy changes it in the source
            // too.
            TableInfo = new List<ParaTable>(others.TableInfo.ToArray());
            IsHeadFrame = others.IsHeadFrame;
        }
    }
}
