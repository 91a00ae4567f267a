// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    /// <summary>One cell as both writers place it: merged cells are joined into their first cell.</summary>
    internal sealed class GridCell
    {
        internal Cell Cell;
        internal int Column;
        internal int ColumnSpan = 1;
        internal int RowSpan = 1;

        /// <summary>Width in points, the columns' when the cells give none.</summary>
        internal double Width;

        /// <summary>Covered by the cell above (vertical merge): it draws nothing of its own.</summary>
        internal bool Covered;

        internal bool StartsVerticalMerge;
    }

    /// <summary>
    /// The columns and cells of a table. A cell marked HorizontalMerge.Previous joins the cell
    /// before it in the row; one marked VerticalMerge.Previous is covered by the cell above it
    /// (in the same column) that is marked First or is itself covered.
    /// </summary>
    internal sealed class TableGrid
    {
        private TableGrid()
        {
        }

        internal List<Row> Rows { get; private set; }

        internal List<List<GridCell>> Cells { get; private set; }

        /// <summary>Column widths in points.</summary>
        internal double[] ColumnWidths { get; private set; }

        internal double Width => ColumnWidths.Sum();

        /// <summary>The grid of a table, or null for a table without cells (nothing is written for it).</summary>
        internal static TableGrid Build(Table table, double availableWidth)
        {
            TableGrid grid = new TableGrid
            {
                Rows = table.ChildrenOf<Row>().Where(r => r.ChildrenOf<Cell>().Any()).ToList(),
                Cells = new List<List<GridCell>>()
            };
            if (grid.Rows.Count == 0)
            {
                return null;
            }

            // The row with the most cells gives the column widths; cells without a width share
            // what is left of the table's preferred width (or of the page).
            Cell[] widest = grid.Rows.Select(r => r.ChildrenOf<Cell>().ToArray()).OrderByDescending(c => c.Length).First();
            double[] widths = widest.Select(c => Math.Max(0, c.CellFormat.Width)).ToArray();
            int unsized = widths.Count(w => w == 0);
            if (unsized > 0)
            {
                double total = table.PreferredWidth != null ? table.PreferredWidth.Points : availableWidth;
                double share = Math.Max(12, (total - widths.Sum()) / unsized);
                widths = widths.Select(w => w == 0 ? share : w).ToArray();
            }
            grid.ColumnWidths = widths;

            foreach (Row row in grid.Rows)
            {
                List<GridCell> cells = new List<GridCell>();
                int column = 0;
                foreach (Cell cell in row.ChildrenOf<Cell>())
                {
                    GridCell previous = cells.LastOrDefault();
                    if (cell.CellFormat.HorizontalMerge == CellMerge.Previous && previous != null)
                    {
                        previous.ColumnSpan++;
                    }
                    else
                    {
                        cells.Add(new GridCell { Cell = cell, Column = column });
                    }
                    column++;
                }
                foreach (GridCell cell in cells)
                {
                    double own = cell.ColumnSpan == 1 ? cell.Cell.CellFormat.Width : 0;
                    cell.Width = own > 0 ? own : ColumnSum(widths, cell.Column, cell.ColumnSpan);
                }
                grid.Cells.Add(cells);
            }

            for (int r = 0; r < grid.Cells.Count; r++)
            {
                foreach (GridCell origin in grid.Cells[r].Where(c => !c.Covered && c.Cell.CellFormat.VerticalMerge == CellMerge.First))
                {
                    origin.StartsVerticalMerge = true;
                    for (int below = r + 1; below < grid.Cells.Count; below++)
                    {
                        GridCell covered = grid.Cells[below].FirstOrDefault(c => c.Column == origin.Column);
                        if (covered == null || covered.Cell.CellFormat.VerticalMerge != CellMerge.Previous)
                        {
                            break;
                        }
                        covered.Covered = true;
                        origin.RowSpan++;
                    }
                }
            }
            return grid;
        }

        private static double ColumnSum(double[] widths, int first, int count)
        {
            double sum = 0;
            for (int i = first; i < first + count; i++)
            {
                sum += i < widths.Length ? widths[i] : widths.LastOrDefault();
            }
            return sum;
        }
    }
}
