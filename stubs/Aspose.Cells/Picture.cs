// A small stand-in for Aspose.Cells (its Drawing part), written for TELVILIA from its callers
// (CMyExcel.cs): pictures on a sheet, handing the work on to ClosedXML.
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using ClosedXML.Excel.Drawings;

namespace Aspose.Cells.Drawing
{
    /// <summary>The pictures of a sheet.</summary>
    public class PictureCollection
    {
        private readonly IXLWorksheet _sheet;
        private readonly List<Picture> _pictures = new List<Picture>();

        internal PictureCollection(IXLWorksheet sheet)
        {
            _sheet = sheet;
        }

        public Picture this[int index] => _pictures[index];

        /// <summary>
        /// Puts the image file at the top left of cell (row, column), 0-based, and returns its index.
        /// The file is read now, so it may be deleted before the workbook is saved.
        /// </summary>
        public int Add(int upperLeftRow, int upperLeftColumn, string fileName)
        {
            IXLPicture image;
            using (MemoryStream stream = new MemoryStream(File.ReadAllBytes(fileName)))
            {
                image = _sheet.AddPicture(stream);
            }
            _pictures.Add(new Picture(image, upperLeftRow, upperLeftColumn));
            return _pictures.Count - 1;
        }

        internal void Place()
        {
            foreach (Picture picture in _pictures)
            {
                picture.Place(_sheet);
            }
        }
    }

    public class Picture
    {
        private readonly IXLPicture _image;
        private readonly int _row;
        private readonly int _column;

        internal Picture(IXLPicture image, int row, int column)
        {
            _image = image;
            _row = row;
            _column = column;
        }

        /// <summary>Offset from the left of the upper-left cell, in 1/1024 of that column's width.</summary>
        public int UpperDeltaX { get; set; }

        /// <summary>Offset from the top of the upper-left cell, in 1/256 of that row's height.</summary>
        public int UpperDeltaY { get; set; }

        internal void Place(IXLWorksheet sheet)
        {
            // The sheet's default sizes (the caller sizes no row or column): column width is in
            // characters of the default font (about 7 px each, plus 5 px of padding), row height
            // in points.
            double columnPixels = sheet.ColumnWidth * 7 + 5;
            double rowPixels = sheet.RowHeight * 96 / 72;
            int x = (int)Math.Round(UpperDeltaX * columnPixels / 1024);
            int y = (int)Math.Round(UpperDeltaY * rowPixels / 256);
            _image.MoveTo(sheet.Cell(_row + 1, _column + 1), x, y);
        }
    }
}
