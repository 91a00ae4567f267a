// A small stand-in for the ReoGrid spreadsheet control, written for TELVILIA from its callers
// (Views/DetailShow.xaml.cs); it is not the real ReoGrid library.
// This file: the WPF element that draws the current worksheet, scrolls it and edits its cells.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using unvell.ReoGrid.Events;
using unvell.ReoGrid.Graphics;

namespace unvell.ReoGrid
{
    /// <summary>
    /// Draws the one worksheet it creates in its constructor, keeps that sheet's frozen rows and
    /// columns in place while the rest scrolls under a vertical and a horizontal scroll bar, and
    /// edits one cell at a time in a text box laid over it. Layout, drawing and hit-testing each
    /// rebuild the row and column prefix sums from the worksheet first, so positions follow any
    /// change to sizes, and Refresh asks for a new measure and render. A double-click or F2 starts
    /// an edit, which raises the worksheet's before-edit event; Enter, a click on the sheet or
    /// focus leaving the editor commits by setting the cell's Data, while Escape drops the typed
    /// text. Unlike the real ReoGrid control, it draws no row or column headers and no selection.
    /// </summary>
    public class ReoGridControl : FrameworkElement
    {
        // points, as in spreadsheets
        private const float DefaultFontSize = 10f;
        private static readonly Pen GridPen = Frozen(new Pen(new SolidColorBrush(Color.FromRgb(0xD0, 0xD7, 0xE5)), 1));
        private static readonly SolidColor Black = new SolidColor("#000000");
        private static readonly Typeface Face = new Typeface(SystemFonts.MessageFontFamily, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal);

        private readonly ScrollBar vbar = new ScrollBar { Orientation = Orientation.Vertical, SmallChange = 20 };
        private readonly ScrollBar hbar = new ScrollBar { Orientation = Orientation.Horizontal, SmallChange = 20 };
        private readonly TextBox editor = new TextBox
        {
            Visibility = Visibility.Collapsed,
            Padding = new Thickness(0),
            BorderThickness = new Thickness(1),
            VerticalContentAlignment = VerticalAlignment.Center
        };
        // prefix sums of row heights / column widths
        private double[] rowTop = { 0 };
        private double[] colLeft = { 0 };
        // scroll offsets of the unfrozen part
        private double offX;
        private double offY;
        // cell area (without scroll bars)
        private Size view;
        private Cell editCell;
        private Cell lastCell;
        private bool syncing;
        private double pixelsPerDip = 1;

        public ReoGridControl()
        {
            Focusable = true;
            FocusVisualStyle = null;
            ClipToBounds = true;
            // crisp cell lines
            RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);
            foreach (Control child in new Control[] { vbar, hbar, editor })
            {
                RenderOptions.SetEdgeMode(child, EdgeMode.Unspecified);
                // no menus of their own, nor the sheet's
                child.ContextMenuOpening += (s, e) => e.Handled = true;
                AddVisualChild(child);
            }
            vbar.ValueChanged += (s, e) =>
            {
                if (!syncing)
                {
                    offY = e.NewValue;
                    Refresh();
                }
            };
            hbar.ValueChanged += (s, e) =>
            {
                if (!syncing)
                {
                    offX = e.NewValue;
                    Refresh();
                }
            };
            editor.PreviewKeyDown += OnEditorKeyDown;
            editor.LostKeyboardFocus += (s, e) =>
            {
                // Focus went elsewhere (another control or window): commit once the focus change is done.
                Cell cell = editCell;
                if (cell != null)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        if (editCell == cell)
                        {
                            EndEdit(true);
                        }
                    }));
                }
            };
            CurrentWorksheet = new Worksheet(this, 100, 26);
        }

        /// <summary>
        /// Read-only here, so it is always the sheet made in the constructor; the real ReoGrid
        /// control also lets CurrentWorksheet be set to another sheet of its Worksheets collection.
        /// </summary>
        public Worksheet CurrentWorksheet { get; }

        internal void Refresh()
        {
            InvalidateMeasure();
            InvalidateVisual();
        }

        // Scrolls the least distance that brings the cell fully into view (frozen cells need none).
        internal void ScrollToCell(int row, int col)
        {
            Worksheet s = CurrentWorksheet;
            Prepare();
            if (row >= s.FrozenRows && row < s.Rows)
            {
                offY = Reveal(rowTop, s.FrozenRows, row, offY, view.Height);
            }
            if (col >= s.FrozenCols && col < s.Columns)
            {
                offX = Reveal(colLeft, s.FrozenCols, col, offX, view.Width);
            }
            Refresh();
        }

        private static double Reveal(double[] tops, int frozen, int i, double offset, double viewSize)
        {
            double start = tops[i] - tops[frozen], end = tops[i + 1] - tops[frozen], room = viewSize - tops[frozen];
            if (start < offset || room <= 0)
            {
                return start;
            }
            return end > offset + room ? Math.Min(start, end - room) : offset;
        }

        // ---- layout ----

        protected override int VisualChildrenCount
        {
            get { return 3; }
        }

        protected override Visual GetVisualChild(int index)
        {
            switch (index)
            {
                case 0:
                    return vbar;
                case 1:
                    return hbar;
                case 2:
                    return editor;
                default:
                    throw new ArgumentOutOfRangeException(nameof(index));
            }
        }

        private void Prepare()
        {
            rowTop = PrefixSums(CurrentWorksheet.RowHeights);
            colLeft = PrefixSums(CurrentWorksheet.ColumnWidths);
        }

        private static double[] PrefixSums(List<double> sizes)
        {
            var sums = new double[sizes.Count + 1];
            for (int i = 0; i < sizes.Count; i++)
            {
                sums[i + 1] = sums[i] + sizes[i];
            }
            return sums;
        }

        protected override Size MeasureOverride(Size available)
        {
            Prepare();
            vbar.Measure(available);
            hbar.Measure(available);
            editor.Measure(available);
            return new Size(Math.Min(available.Width, colLeft[colLeft.Length - 1] + SystemParameters.VerticalScrollBarWidth),
                            Math.Min(available.Height, rowTop[rowTop.Length - 1]));
        }

        protected override Size ArrangeOverride(Size size)
        {
            Worksheet s = CurrentWorksheet;
            Prepare();
            double barW = SystemParameters.VerticalScrollBarWidth, barH = SystemParameters.HorizontalScrollBarHeight;
            double contentW = colLeft[s.Columns], contentH = rowTop[s.Rows];
            bool needH = contentW > size.Width - barW;
            view = new Size(Math.Max(0, size.Width - barW), Math.Max(0, size.Height - (needH ? barH : 0)));
            double maxX = Math.Max(0, contentW - view.Width), maxY = Math.Max(0, contentH - view.Height);
            offX = Math.Max(0, Math.Min(offX, maxX));
            offY = Math.Max(0, Math.Min(offY, maxY));

            syncing = true;
            SetBar(vbar, maxY, view.Height - rowTop[s.FrozenRows], offY);
            SetBar(hbar, maxX, view.Width - colLeft[s.FrozenCols], offX);
            syncing = false;
            vbar.Arrange(new Rect(view.Width, 0, barW, view.Height));
            hbar.Visibility = needH ? Visibility.Visible : Visibility.Collapsed;
            hbar.Arrange(new Rect(0, view.Height, view.Width, needH ? barH : 0));
            editor.Arrange(s.Owns(editCell) ? CellRect(editCell.PositionAsRange) : new Rect());
            return size;
        }

        private static void SetBar(ScrollBar bar, double max, double room, double value)
        {
            bar.Minimum = 0;
            bar.Maximum = max;
            bar.ViewportSize = Math.Max(0, room);
            bar.LargeChange = Math.Max(1, room);
            bar.Value = value;
            bar.IsEnabled = max > 0;
        }

        private double X(int col)
        {
            return col < CurrentWorksheet.FrozenCols ? colLeft[col] : colLeft[col] - offX;
        }

        private double Y(int row)
        {
            return row < CurrentWorksheet.FrozenRows ? rowTop[row] : rowTop[row] - offY;
        }

        private Rect CellRect(RangePosition r)
        {
            return new Rect(X(r.Col), Y(r.Row), colLeft[r.Col + r.Cols] - colLeft[r.Col], rowTop[r.Row + r.Rows] - rowTop[r.Row]);
        }

        // ---- drawing ----

        protected override void OnRender(DrawingContext dc)
        {
            Worksheet s = CurrentWorksheet;
            Prepare();
            pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            // also makes the element hit-testable
            dc.DrawRectangle(Brushes.White, null, new Rect(RenderSize));
            int fr = s.FrozenRows, fc = s.FrozenCols;
            double fh = rowTop[fr], fw = colLeft[fc];
            // Pass 0 fills and text, pass 1 grid lines, pass 2 borders; the frozen parts are drawn
            // last so they cover the scrolled part. Clips reach one pixel further for the edge lines.
            for (int pass = 0; pass < 3; pass++)
            {
                DrawArea(dc, pass, fr, s.Rows, fc, s.Columns, fw, fh, view.Width - fw, view.Height - fh);
                DrawArea(dc, pass, 0, fr, fc, s.Columns, fw, 0, view.Width - fw, fh);
                DrawArea(dc, pass, fr, s.Rows, 0, fc, 0, fh, fw, view.Height - fh);
                DrawArea(dc, pass, 0, fr, 0, fc, 0, 0, fw, fh);
            }
        }

        private void DrawArea(DrawingContext dc, int pass, int r0, int r1, int c0, int c1, double x, double y, double w, double h)
        {
            if (r0 >= r1 || c0 >= c1 || w <= 0 || h <= 0)
            {
                return;
            }
            Worksheet s = CurrentWorksheet;
            var clip = new Rect(x, y, w + 1, h + 1);
            dc.PushClip(new RectangleGeometry(clip));
            for (int r = r0; r < r1; r++)
            {
                double top = Y(r), height = rowTop[r + 1] - rowTop[r];
                if (top + height < clip.Top)
                {
                    continue;
                }
                if (top > clip.Bottom)
                {
                    break;
                }
                for (int c = c0; c < c1; c++)
                {
                    double left = X(c), width = colLeft[c + 1] - colLeft[c];
                    if (left + width < clip.Left)
                    {
                        continue;
                    }
                    if (left > clip.Right)
                    {
                        break;
                    }
                    if (s.FindMerge(r, c) == null)
                    {
                        DrawCell(dc, pass, s.Peek(r, c), new Rect(left, top, width, height));
                    }
                }
            }
            foreach (RangePosition m in s.Merges)
            {
                if (m.Row < r0 || m.Row >= r1 || m.Col < c0 || m.Col >= c1)
                {
                    continue;
                }
                Rect rect = CellRect(m);
                if (rect.IntersectsWith(clip))
                {
                    DrawCell(dc, pass, s.Peek(m.Row, m.Col), rect);
                }
            }
            dc.Pop();
        }

        private void DrawCell(DrawingContext dc, int pass, Cell cell, Rect rect)
        {
            var lines = new Rect(rect.X + 0.5, rect.Y + 0.5, rect.Width, rect.Height);
            if (pass == 1 && (CurrentWorksheet.Settings & WorksheetSettings.View_ShowGridLine) != 0)
            {
                dc.DrawRectangle(null, GridPen, lines);
            }
            if (cell == null)
            {
                return;
            }
            if (pass == 2 && cell.Border.HasValue && cell.Border.Value.Style == BorderLineStyle.Solid)
            {
                dc.DrawRectangle(null, Frozen(new Pen(ToBrush(cell.Border.Value.Color), 1)), lines);
            }
            if (pass != 0)
            {
                return;
            }
            if (cell.BackColor.HasValue)
            {
                dc.DrawRectangle(ToBrush(cell.BackColor.Value), null, rect);
            }
            // "\r" breaks a line
            string text = cell.DisplayText.Replace("\r\n", "\n").Replace('\r', '\n');
            if (text.Length == 0 || rect.Width <= 4)
            {
                return;
            }
            var ft = new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, Face, FontPixels(cell),
                ToBrush(cell.TextColor ?? Black), pixelsPerDip)
            {
                MaxTextWidth = rect.Width - 4,
                MaxLineCount = text.Split('\n').Length,
                Trimming = TextTrimming.CharacterEllipsis,
                TextAlignment = cell.HAlign == ReoGridHorAlign.Center ? TextAlignment.Center : TextAlignment.Left
            };
            double textY = cell.VAlign == ReoGridVerAlign.Middle ? rect.Y + (rect.Height - ft.Height) / 2 : rect.Bottom - ft.Height - 2;
            dc.PushClip(new RectangleGeometry(rect));
            dc.DrawText(ft, new Point(rect.X + 2, textY));
            dc.Pop();
        }

        private static double FontPixels(Cell cell)
        {
            return (cell.FontSize ?? DefaultFontSize) * 96.0 / 72.0;
        }

        private static Brush ToBrush(SolidColor color)
        {
            return Frozen(new SolidColorBrush(color.ToColor()));
        }

        private static T Frozen<T>(T freezable) where T : Freezable
        {
            freezable.Freeze();
            return freezable;
        }

        // ---- input ----

        // The cell under a point (the top-left cell for a merged range), or null outside the cells.
        private Cell CellAt(Point p)
        {
            Worksheet s = CurrentWorksheet;
            Prepare();
            if (p.X < 0 || p.Y < 0 || p.X >= view.Width || p.Y >= view.Height)
            {
                return null;
            }
            int row = Find(rowTop, s.FrozenRows, s.Rows, p.Y, offY), col = Find(colLeft, s.FrozenCols, s.Columns, p.X, offX);
            if (row < 0 || col < 0)
            {
                return null;
            }
            RangePosition? m = s.FindMerge(row, col);
            return m.HasValue ? s.Cells[m.Value.Row, m.Value.Col] : s.Cells[row, col];
        }

        private static int Find(double[] tops, int frozen, int count, double pos, double offset)
        {
            int lo = 0, hi = frozen;
            if (pos >= tops[frozen])
            {
                pos += offset;
                lo = frozen;
                hi = count;
            }
            int i = Array.BinarySearch(tops, lo, hi - lo + 1, pos);
            if (i < 0)
            {
                i = ~i - 1;
            }
            return i >= lo && i < hi ? i : -1;
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            // scroll bars and the editor handle their own clicks
            if (e.OriginalSource != this)
            {
                return;
            }
            EndEdit(true);
            Focus();
            Cell cell = CellAt(e.GetPosition(this));
            if (cell == null)
            {
                return;
            }
            // A double-click edits the cell of its first click: that click's CellMouseDown handler
            // may have scrolled the sheet, so the second click can land on another cell.
            Cell firstCell = lastCell;
            lastCell = cell;
            CurrentWorksheet.RaiseMouseDown(cell);
            if (e.ChangedButton == MouseButton.Left)
            {
                if (e.ClickCount == 2)
                {
                    StartEdit(CurrentWorksheet.Owns(firstCell) ? firstCell : cell);
                }
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            if (vbar.Maximum <= 0)
            {
                return;
            }
            offY = Math.Max(0, Math.Min(vbar.Maximum, offY - e.Delta / 120.0 * 3 * Worksheet.DefaultRowHeight));
            Refresh();
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Key == Key.F2 && CurrentWorksheet.Owns(lastCell))
            {
                StartEdit(lastCell);
                e.Handled = true;
            }
        }

        // ---- editing ----

        private void StartEdit(Cell cell)
        {
            Worksheet s = CurrentWorksheet;
            if (editCell != null || cell.ReadOnly || (s.Settings & WorksheetSettings.Edit_Readonly) != 0)
            {
                return;
            }
            var args = new CellBeforeEditEventArgs(cell, cell.DisplayText);
            s.RaiseBeforeEdit(args);
            // a handler rebuilt the sheet without this cell
            if (!s.Owns(cell))
            {
                return;
            }
            editCell = cell;
            editor.Text = args.EditText ?? "";
            editor.FontSize = FontPixels(cell);
            editor.TextAlignment = cell.HAlign == ReoGridHorAlign.Center ? TextAlignment.Center : TextAlignment.Left;
            editor.Visibility = Visibility.Visible;
            InvalidateArrange();
            UpdateLayout();
            editor.Focus();
            editor.SelectAll();
        }

        // Ends the edit first, then (on commit) stores the typed string, which raises
        // CellDataChanged; handlers may rebuild the sheet or open dialogs from there.
        private void EndEdit(bool commit)
        {
            Cell cell = editCell;
            if (cell == null)
            {
                return;
            }
            editCell = null;
            string text = editor.Text;
            if (editor.IsKeyboardFocusWithin)
            {
                Focus();
            }
            editor.Visibility = Visibility.Collapsed;
            Refresh();
            if (commit && CurrentWorksheet.Owns(cell))
            {
                cell.Data = text;
            }
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                EndEdit(true);
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                EndEdit(false);
                e.Handled = true;
            }
        }
    }
}
