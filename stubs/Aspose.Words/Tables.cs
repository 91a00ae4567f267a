// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.Linq;

namespace Aspose.Words.Tables
{
    public enum CellMerge
    {
        None,
        First,
        Previous
    }

    public enum CellVerticalAlignment
    {
        Center
    }

    public enum TableAlignment
    {
        Center
    }

    [Flags]
    public enum TableStyleOptions
    {
        RowBands = 1
    }

    public sealed class PreferredWidth
    {
        private PreferredWidth(double points)
        {
            Points = points;
        }

        internal double Points { get; }

        public static PreferredWidth FromPoints(double points)
        {
            return new PreferredWidth(points);
        }
    }

    /// <summary>
    /// A table: rows of cells. Paddings are the default cell margins in points; a new table is
    /// left-aligned, fits its contents and has single 0.5 pt borders.
    /// </summary>
    public class Table : CompositeNode
    {
        private TableAlignment _alignment;

        internal Table(Document doc) : base(doc)
        {
            Rows = new RowCollection(this);
        }

        public RowCollection Rows { get; }

        public double LeftPadding { get; set; } = 5.4;

        public double TopPadding { get; set; }

        public double RightPadding { get; set; } = 5.4;

        public double BottomPadding { get; set; }

        /// <summary>Center is the only value; until it is set the table sits at the left.</summary>
        public TableAlignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; IsCentered = true; }
        }

        public bool AllowAutoFit { get; set; } = true;

        /// <summary>Null: as wide as the cells make it.</summary>
        public PreferredWidth PreferredWidth { get; set; }

        public TableStyleOptions StyleOptions { get; set; }

        internal bool IsCentered { get; private set; }

        internal bool BordersCleared { get; private set; }

        /// <summary>Takes every border away: the table's and each cell's.</summary>
        public void ClearBorders()
        {
            BordersCleared = true;
            foreach (Cell cell in ChildrenOf<Row>().SelectMany(r => r.ChildrenOf<Cell>()))
            {
                cell.CellFormat.Borders.Clear();
            }
        }

        internal override bool CanHold(Node node)
        {
            return node is Row;
        }

        internal override Node CloneNode()
        {
            Table copy = new Table(Doc)
            {
                LeftPadding = LeftPadding,
                TopPadding = TopPadding,
                RightPadding = RightPadding,
                BottomPadding = BottomPadding,
                AllowAutoFit = AllowAutoFit,
                PreferredWidth = PreferredWidth,
                StyleOptions = StyleOptions,
                _alignment = _alignment,
                IsCentered = IsCentered,
                BordersCleared = BordersCleared
            };
            return CopyChildrenInto(copy);
        }
    }

    public class RowCollection
    {
        private readonly Table _table;

        internal RowCollection(Table table)
        {
            _table = table;
        }

        /// <summary>The row at the index (negative counts from the end), or null out of range.</summary>
        public Row this[int index]
        {
            get
            {
                Row[] rows = _table.ChildrenOf<Row>().ToArray();
                if (index < 0)
                {
                    index += rows.Length;
                }
                return index >= 0 && index < rows.Length ? rows[index] : null;
            }
        }

        public void Add(Row row)
        {
            _table.Append(row);
        }
    }

    public class Row : CompositeNode
    {
        public Row(Document doc) : base(doc)
        {
            Cells = new CellCollection(this);
            RowFormat = new RowFormat();
        }

        public CellCollection Cells { get; }

        public RowFormat RowFormat { get; private set; }

        internal override bool CanHold(Node node)
        {
            return node is Cell;
        }

        internal override Node CloneNode()
        {
            Row copy = new Row(Doc);
            copy.RowFormat = RowFormat.Clone();
            return CopyChildrenInto(copy);
        }
    }

    public class CellCollection
    {
        private readonly Row _row;

        internal CellCollection(Row row)
        {
            _row = row;
        }

        /// <summary>The cell at the index, or null out of range.</summary>
        public Cell this[int index] => index < 0 ? null : _row.ChildrenOf<Cell>().ElementAtOrDefault(index);

        public void Add(Cell cell)
        {
            _row.Append(cell);
        }
    }

    /// <summary>Row height in points; a height of 0 leaves the row as tall as its text.</summary>
    public class RowFormat
    {
        internal RowFormat()
        {
        }

        public HeightRule HeightRule { get; set; }

        public double Height { get; set; }

        public bool AllowBreakAcrossPages { get; set; } = true;

        internal RowFormat Clone()
        {
            return (RowFormat)MemberwiseClone();
        }
    }

    /// <summary>A table cell: paragraphs (a new cell is empty; the writers give an empty one a paragraph).</summary>
    public class Cell : CompositeNode
    {
        public Cell(Document doc) : base(doc)
        {
            CellFormat = new CellFormat();
            Paragraphs = new ParagraphCollection(this);
        }

        public CellFormat CellFormat { get; private set; }

        public ParagraphCollection Paragraphs { get; }

        internal override bool CanHold(Node node)
        {
            return node is Paragraph || node is Table;
        }

        internal override Node CloneNode()
        {
            Cell copy = new Cell(Doc);
            copy.CellFormat = CellFormat.Clone();
            return CopyChildrenInto(copy);
        }
    }

    /// <summary>Cell format, lengths in points. A width of 0 shares out what the table has left.</summary>
    public class CellFormat
    {
        private CellVerticalAlignment _verticalAlignment;

        internal CellFormat()
        {
            Borders = new BorderCollection();
        }

        public BorderCollection Borders { get; private set; }

        public double Width { get; set; }

        /// <summary>Kept only: Horizontal, the only value, is how text runs anyway.</summary>
        public TextOrientation Orientation { get; set; }

        public bool FitText { get; set; }

        public bool WrapText { get; set; } = true;

        /// <summary>Center is the only value; until it is set the text sits at the top.</summary>
        public CellVerticalAlignment VerticalAlignment
        {
            get { return _verticalAlignment; }
            set { _verticalAlignment = value; IsCentered = true; }
        }

        public CellMerge HorizontalMerge { get; set; }

        public CellMerge VerticalMerge { get; set; }

        internal bool IsCentered { get; private set; }

        /// <summary>The cell's own margins, or null to use the table's paddings.</summary>
        internal double[] Paddings { get; private set; }

        public void SetPaddings(double leftPadding, double topPadding, double rightPadding, double bottomPadding)
        {
            Paddings = new[] { leftPadding, topPadding, rightPadding, bottomPadding };
        }

        internal CellFormat Clone()
        {
            CellFormat copy = (CellFormat)MemberwiseClone();
            copy.Borders = new BorderCollection();
            copy.Borders.CopyFrom(Borders);
            return copy;
        }
    }
}
