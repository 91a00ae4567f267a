// A small stand-in for Aspose.Cells, written for TELVILIA from its callers (CMyExcel.cs, ParaTable.cs):
// only the members the program uses, handing the work on to ClosedXML.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Aspose.Cells.Drawing;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Xlsm
    }

    public enum TextAlignmentType
    {
        Center,
        Left
    }

    /// <summary>A workbook with one worksheet, saved as an OOXML workbook.</summary>
    public class Workbook
    {
        private readonly XLWorkbook _book = new XLWorkbook();

        public Workbook()
        {
            Worksheets = new WorksheetCollection(new Worksheet(_book.AddWorksheet("Sheet1")));
        }

        public WorksheetCollection Worksheets { get; }

        public Style CreateStyle()
        {
            return new Style();
        }

        /// <summary>
        /// Writes the workbook to <paramref name="fileName"/> whatever its extension (the caller
        /// names it ".xls"); ClosedXML checks extensions only when given a path, so a stream is used.
        /// </summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            Worksheets.PlacePictures();
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                _book.SaveAs(stream);
            }
        }
    }

    public class WorksheetCollection
    {
        private readonly List<Worksheet> _sheets = new List<Worksheet>();

        internal WorksheetCollection(Worksheet sheet)
        {
            _sheets.Add(sheet);
        }

        public Worksheet this[int index] => _sheets[index];

        internal void PlacePictures()
        {
            foreach (Worksheet sheet in _sheets)
            {
                sheet.Pictures.Place();
            }
        }
    }

    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet)
        {
            Cells = new Cells(sheet);
            Pictures = new PictureCollection(sheet);
        }

        public Cells Cells { get; }

        public PictureCollection Pictures { get; }
    }

    /// <summary>The cells of a sheet, addressed 0-based.</summary>
    public class Cells
    {
        private readonly IXLWorksheet _sheet;

        internal Cells(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public Cell this[int row, int column] => new Cell(_sheet.Cell(row + 1, column + 1));

        /// <summary>Merges a block of cells; a block of one cell or less is left alone.</summary>
        public void Merge(int firstRow, int firstColumn, int totalRows, int totalColumns)
        {
            if (totalRows < 1 || totalColumns < 1 || totalRows * totalColumns == 1)
            {
                return;
            }
            _sheet.Range(firstRow + 1, firstColumn + 1, firstRow + totalRows, firstColumn + totalColumns).Merge();
        }
    }

    public class Cell
    {
        private readonly IXLCell _cell;

        internal Cell(IXLCell cell)
        {
            _cell = cell;
        }

        /// <summary>Puts text; with <paramref name="isConverted"/>, numeric text is put as a number.</summary>
        public void PutValue(string stringValue, bool isConverted)
        {
            double number;
            if (isConverted && stringValue != null
                && double.TryParse(stringValue.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
            {
                _cell.Value = number;
            }
            else
            {
                PutValue(stringValue);
            }
        }

        /// <summary>Puts the value as text, as it is.</summary>
        public void PutValue(string stringValue)
        {
            _cell.Value = stringValue == null ? Blank.Value : (XLCellValue)stringValue;
        }

        public void SetStyle(Style style)
        {
            IXLAlignment alignment = _cell.Style.Alignment;
            alignment.WrapText = style.IsTextWrapped;
            alignment.Horizontal = style.HorizontalAlignment == TextAlignmentType.Left
                ? XLAlignmentHorizontalValues.Left
                : XLAlignmentHorizontalValues.Center;
            // Vertically, "left" is read as the top.
            alignment.Vertical = style.VerticalAlignment == TextAlignmentType.Left
                ? XLAlignmentVerticalValues.Top
                : XLAlignmentVerticalValues.Center;
        }
    }

    /// <summary>Cell formatting: wrapping and alignment.</summary>
    public class Style
    {
        public bool IsTextWrapped { get; set; }

        public TextAlignmentType HorizontalAlignment { get; set; }

        public TextAlignmentType VerticalAlignment { get; set; }
    }
}
