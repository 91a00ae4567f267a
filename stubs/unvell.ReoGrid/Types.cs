// A small stand-in for the ReoGrid spreadsheet control, written for TELVILIA from its callers
// (Views/DetailShow.xaml.cs); it is not the real ReoGrid library.
// This file: the plain value types, enums, colour and event argument types.
using System;
using System.Globalization;
using System.Windows.Media;

namespace unvell.ReoGrid
{
    [Flags]
    public enum WorksheetSettings
    {
        Edit_Readonly = 1,
        View_ShowGridLine = 2
    }

    public enum WorksheetSelectionStyle
    {
        None
    }

    [Flags]
    public enum BorderPositions
    {
        /// <summary>
        /// Only All is defined here. ReoGrid's BorderPositions also names single sides and inside
        /// lines.
        /// </summary>
        All = 0xF
    }

    public enum BorderLineStyle
    {
        Solid
    }

    [Flags]
    public enum PlainStyleFlag
    {
        HorizontalAlign = 1,
        VerticalAlign = 2,
        TextColor = 4,
        BackColor = 8,
        FontSize = 16
    }

    public enum ReoGridHorAlign
    {
        Center
    }

    public enum ReoGridVerAlign
    {
        Middle
    }

    /// <summary>
    /// Only LeftTop is defined here, while ReoGrid also names other freeze areas.
    /// Worksheet.FreezeToCell in this stub ignores the value anyway.
    /// </summary>
    public enum FreezeArea
    {
        LeftTop
    }

    public struct RangePosition
    {
        public int Row { get; set; }
        public int Col { get; set; }
        public int Rows { get; set; }
        public int Cols { get; set; }

        internal bool Intersects(int row, int col, int rows, int cols)
        {
            return Row < row + rows && row < Row + Rows && Col < col + cols && col < Col + Cols;
        }

        internal bool Contains(int row, int col)
        {
            return Intersects(row, col, 1, 1);
        }
    }

    public struct RangeBorderStyle
    {
        public Graphics.SolidColor Color { get; set; }
        public BorderLineStyle Style { get; set; }
    }

    public class WorksheetRangeStyle
    {
        public PlainStyleFlag Flag { get; set; }
        public ReoGridHorAlign HAlign { get; set; }
        public ReoGridVerAlign VAlign { get; set; }
        public Graphics.SolidColor TextColor { get; set; }
        public Graphics.SolidColor BackColor { get; set; }
        public float FontSize { get; set; }
    }
}

namespace unvell.ReoGrid.Graphics
{
    public struct SolidColor
    {
        private readonly uint argb;

        // Accepts "#RRGGBB" (opaque) and "#AARRGGBB", as produced by System.Windows.Media.Color.ToString().
        public SolidColor(string hex)
        {
            string s = (hex ?? "").Trim().TrimStart('#');
            uint v;
            if ((s.Length != 6 && s.Length != 8) ||
                !uint.TryParse(s, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out v))
            {
                throw new FormatException("Not a #RRGGBB or #AARRGGBB colour: " + hex);
            }
            argb = s.Length == 6 ? v | 0xFF000000u : v;
        }

        internal Color ToColor()
        {
            return Color.FromArgb((byte)(argb >> 24), (byte)(argb >> 16), (byte)(argb >> 8), (byte)argb);
        }
    }
}

namespace unvell.ReoGrid.DataFormat
{
    public enum CellDataFormatFlag
    {
        Text
    }
}

namespace unvell.ReoGrid.Events
{
    public class CellEventArgs : EventArgs
    {
        internal CellEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; }
    }

    public class CellBeforeEditEventArgs : CellEventArgs
    {
        internal CellBeforeEditEventArgs(Cell cell, string editText) : base(cell)
        {
            EditText = editText;
        }

        // The text the editor starts with; a handler may replace it.
        public string EditText { get; set; }
    }

    public class CellMouseEventArgs : EventArgs
    {
        internal CellMouseEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; }
    }
}
