// A small stand-in for the ReoGrid spreadsheet control, written for TELVILIA from its callers
// (Views/DetailShow.xaml.cs); it is not the real ReoGrid library.
// This file: the sheet model (Worksheet, CellCollection, Cell, ReferenceCellStyle).
using System;
using System.Collections.Generic;
using System.Globalization;
using unvell.ReoGrid.DataFormat;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;

namespace unvell.ReoGrid
{
    public class Worksheet
    {
        internal const double DefaultRowHeight = 20;
        internal const double DefaultColumnWidth = 70;

        private readonly ReoGridControl owner;
        private readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        private readonly HashSet<Cell> raising = new HashSet<Cell>();
        internal readonly List<double> RowHeights = new List<double>();
        internal readonly List<double> ColumnWidths = new List<double>();
        internal readonly List<RangePosition> Merges = new List<RangePosition>();
        internal WorksheetSettings Settings = WorksheetSettings.View_ShowGridLine;
        internal int FrozenRows;
        internal int FrozenCols;
        internal WorksheetSelectionStyle Selection;

        internal Worksheet(ReoGridControl owner, int rows, int cols)
        {
            this.owner = owner;
            Cells = new CellCollection(this);
            SetRows(rows);
            SetCols(cols);
        }

        public CellCollection Cells { get; }

        public int Rows
        {
            get { return RowHeights.Count; }
        }

        public int Columns
        {
            get { return ColumnWidths.Count; }
        }

        // Only None exists: this stand-in never draws a selection.
        public WorksheetSelectionStyle SelectionStyle
        {
            set { Selection = value; }
        }

        /// <summary>
        /// Write-only here, unlike ReoGrid, whose indexer also reads cell data.
        /// </summary>
        public object this[int row, int col]
        {
            set { Cells[row, col].Data = value; }
        }

        public event EventHandler<CellMouseEventArgs> CellMouseDown;
        public event EventHandler<CellBeforeEditEventArgs> BeforeCellEdit;
        public event EventHandler<CellEventArgs> CellDataChanged;

        public void SetSettings(WorksheetSettings settings, bool value)
        {
            Settings = value ? Settings | settings : Settings & ~settings;
            Changed();
        }

        public void SetRows(int rows)
        {
            Resize(RowHeights, rows, DefaultRowHeight);
        }

        public void SetCols(int cols)
        {
            Resize(ColumnWidths, cols, DefaultColumnWidth);
        }

        public void SetRowsHeight(int row, int count, ushort height)
        {
            SetSizes(RowHeights, row, count, height);
        }

        public void SetColumnsWidth(int col, int count, ushort width)
        {
            SetSizes(ColumnWidths, col, count, width);
        }

        /// <summary>
        /// dataFormatArgs is ignored and only the format flag is stored on each cell, unlike
        /// ReoGrid, which hands the arguments to the chosen formatter.
        /// </summary>
        public void SetRangeDataFormat(int row, int col, int rows, int cols, CellDataFormatFlag format, object dataFormatArgs = null)
        {
            ForRange(row, col, rows, cols, c => c.Format = format);
        }

        /// <summary>
        /// Any flag in pos gives every cell in the range the same border style. ReoGrid instead
        /// draws lines only at the positions named.
        /// </summary>
        public void SetRangeBorders(int row, int col, int rows, int cols, BorderPositions pos, RangeBorderStyle style)
        {
            if ((pos & BorderPositions.All) != 0)
            {
                ForRange(row, col, rows, cols, c => c.Border = style);
            }
        }

        public void SetRangeStyles(int row, int col, int rows, int cols, WorksheetRangeStyle style)
        {
            if (style == null)
            {
                throw new ArgumentNullException(nameof(style));
            }
            ForRange(row, col, rows, cols, c => c.ApplyStyle(style));
        }

        // Merges the range (clipped to the sheet); merges it overlaps are dropped first.
        public void MergeRange(int row, int col, int rows, int cols)
        {
            if (rows <= 0 || cols <= 0)
            {
                return;
            }
            int r0 = Math.Max(0, row), c0 = Math.Max(0, col);
            int r1 = Math.Min(Rows, row + rows), c1 = Math.Min(Columns, col + cols);
            if (r1 - r0 < 1 || c1 - c0 < 1 || (r1 - r0 == 1 && c1 - c0 == 1))
            {
                return;
            }
            Merges.RemoveAll(m => m.Intersects(r0, c0, r1 - r0, c1 - c0));
            Merges.Add(new RangePosition { Row = r0, Col = c0, Rows = r1 - r0, Cols = c1 - c0 });
            Changed();
        }

        // Removes every merge that overlaps the range.
        public void UnmergeRange(int row, int col, int rows, int cols)
        {
            if (rows <= 0 || cols <= 0)
            {
                return;
            }
            if (Merges.RemoveAll(m => m.Intersects(row, col, rows, cols)) > 0)
            {
                Changed();
            }
        }

        // Rows above `row` and columns left of `col` stay in place while the rest scrolls.
        public void FreezeToCell(int row, int col, FreezeArea area)
        {
            FrozenRows = Math.Max(0, Math.Min(row, Rows));
            FrozenCols = Math.Max(0, Math.Min(col, Columns));
            Changed();
        }

        public void ScrollToCell(int row, int col)
        {
            owner.ScrollToCell(row, col);
        }

        // ---- internals used by Cell, CellCollection and ReoGridControl ----

        private static long Key(int row, int col)
        {
            return ((long)row << 32) | (uint)col;
        }

        internal Cell GetOrCreate(int row, int col)
        {
            if (row < 0 || row >= Rows)
            {
                throw new ArgumentOutOfRangeException(nameof(row));
            }
            if (col < 0 || col >= Columns)
            {
                throw new ArgumentOutOfRangeException(nameof(col));
            }
            Cell cell;
            if (!cells.TryGetValue(Key(row, col), out cell))
            {
                cells.Add(Key(row, col), cell = new Cell(this, row, col));
            }
            return cell;
        }

        internal Cell Peek(int row, int col)
        {
            Cell cell;
            return cells.TryGetValue(Key(row, col), out cell) ? cell : null;
        }

        internal bool Owns(Cell cell)
        {
            return cell != null && Peek(cell.Row, cell.Column) == cell;
        }

        internal RangePosition? FindMerge(int row, int col)
        {
            foreach (RangePosition m in Merges)
            {
                if (m.Contains(row, col))
                {
                    return m;
                }
            }
            return null;
        }

        internal void Changed()
        {
            owner.Refresh();
        }

        internal void RaiseMouseDown(Cell cell)
        {
            CellMouseDown?.Invoke(this, new CellMouseEventArgs(cell));
        }

        internal void RaiseBeforeEdit(CellBeforeEditEventArgs args)
        {
            BeforeCellEdit?.Invoke(this, args);
        }

        // A handler that writes the same cell again from inside CellDataChanged does not re-raise
        // the event for it (other cells still raise), so handlers cannot recurse without end.
        internal void RaiseDataChanged(Cell cell)
        {
            if (!raising.Add(cell))
            {
                return;
            }
            try
            {
                CellDataChanged?.Invoke(this, new CellEventArgs(cell));
            }
            finally
            {
                raising.Remove(cell);
            }
        }

        // Grows or shrinks the row/column list; cells and merges inside the new size are kept.
        private void Resize(List<double> sizes, int count, double size)
        {
            count = Math.Max(0, count);
            if (sizes.Count > count)
            {
                sizes.RemoveRange(count, sizes.Count - count);
            }
            while (sizes.Count < count)
            {
                sizes.Add(size);
            }
            foreach (long key in new List<long>(cells.Keys))
            {
                Cell c = cells[key];
                if (c.Row >= Rows || c.Column >= Columns)
                {
                    cells.Remove(key);
                }
            }
            Merges.RemoveAll(m => m.Row + m.Rows > Rows || m.Col + m.Cols > Columns);
            FrozenRows = Math.Min(FrozenRows, Rows);
            FrozenCols = Math.Min(FrozenCols, Columns);
            Changed();
        }

        private void SetSizes(List<double> sizes, int start, int count, double size)
        {
            for (int i = Math.Max(0, start); i < Math.Min(sizes.Count, start + count); i++)
            {
                sizes[i] = size;
            }
            Changed();
        }

        private void ForRange(int row, int col, int rows, int cols, Action<Cell> action)
        {
            int r1 = Math.Min(Rows, row + rows), c1 = Math.Min(Columns, col + cols);
            for (int r = Math.Max(0, row); r < r1; r++)
            {
                for (int c = Math.Max(0, col); c < c1; c++)
                {
                    action(GetOrCreate(r, c));
                }
            }
            Changed();
        }
    }

    public class CellCollection
    {
        private readonly Worksheet sheet;

        internal CellCollection(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        // Cells are created on first use.
        public Cell this[int row, int col]
        {
            get { return sheet.GetOrCreate(row, col); }
        }
    }

    public class Cell
    {
        private object data;
        internal readonly Worksheet Sheet;
        internal SolidColor? BackColor;
        internal SolidColor? TextColor;
        internal ReoGridHorAlign? HAlign;
        internal ReoGridVerAlign? VAlign;
        internal float? FontSize;
        internal RangeBorderStyle? Border;
        internal CellDataFormatFlag? Format;
        internal bool ReadOnly;

        internal Cell(Worksheet sheet, int row, int col)
        {
            Sheet = sheet;
            Row = row;
            Column = col;
            Style = new ReferenceCellStyle(this);
        }

        public int Row { get; }
        public int Column { get; }
        public ReferenceCellStyle Style { get; }

        /// <summary>
        /// Write-only here, while ReoGrid's Cell.IsReadOnly can also be read.
        /// </summary>
        public bool IsReadOnly
        {
            set { ReadOnly = value; }
        }

        // Every write, by code or by a finished edit, raises Worksheet.CellDataChanged.
        public object Data
        {
            get { return data; }
            set
            {
                data = value;
                Sheet.Changed();
                Sheet.RaiseDataChanged(this);
            }
        }

        // The merged range this cell belongs to, or the cell itself as a 1x1 range.
        public RangePosition PositionAsRange
        {
            get { return Sheet.FindMerge(Row, Column) ?? new RangePosition { Row = Row, Col = Column, Rows = 1, Cols = 1 }; }
        }

        internal string DisplayText
        {
            get { return Convert.ToString(data, CultureInfo.CurrentCulture) ?? ""; }
        }

        internal void ApplyStyle(WorksheetRangeStyle s)
        {
            if ((s.Flag & PlainStyleFlag.HorizontalAlign) != 0)
            {
                HAlign = s.HAlign;
            }
            if ((s.Flag & PlainStyleFlag.VerticalAlign) != 0)
            {
                VAlign = s.VAlign;
            }
            if ((s.Flag & PlainStyleFlag.TextColor) != 0)
            {
                TextColor = s.TextColor;
            }
            if ((s.Flag & PlainStyleFlag.BackColor) != 0)
            {
                BackColor = s.BackColor;
            }
            if ((s.Flag & PlainStyleFlag.FontSize) != 0)
            {
                FontSize = s.FontSize;
            }
        }
    }

    public class ReferenceCellStyle
    {
        private readonly Cell cell;

        internal ReferenceCellStyle(Cell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// This stub has only these two write-only colours. ReoGrid's ReferenceCellStyle can also
        /// read them and covers alignment, font and other style items.
        /// </summary>
        public SolidColor BackColor
        {
            set
            {
                cell.BackColor = value;
                cell.Sheet.Changed();
            }
        }

        public SolidColor TextColor
        {
            set
            {
                cell.TextColor = value;
                cell.Sheet.Changed();
            }
        }
    }
}
