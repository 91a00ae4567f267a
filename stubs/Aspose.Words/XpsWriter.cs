// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using Aspose.Words.Tables;
using WC = System.Windows.Controls;
using WD = System.Windows.Documents;

namespace Aspose.Words
{
    /// <summary>
    /// Writes a document as XPS: each section becomes a WPF FlowDocument of its page size and
    /// margins, paginated by WPF; the header and footer are drawn on every page with PAGE and
    /// NUMPAGES filled in. WPF needs an STA thread: when called on another thread the work runs
    /// on an STA thread of its own.
    /// </summary>
    internal static class XpsWriter
    {
        /// <summary>WPF device-independent pixels per point.</summary>
        private const double Dip = 96.0 / 72.0;

        private const double TableBorderWidth = 0.5;

        internal static void Write(Document doc, Stream stream)
        {
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                WriteHere(doc, stream);
                return;
            }
            ExceptionDispatchInfo failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    WriteHere(doc, stream);
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            failure?.Throw();
        }

        private static void WriteHere(Document doc, Stream stream)
        {
            ReportPaginator pages = new ReportPaginator(doc);
            using (Package package = Package.Open(stream, FileMode.Create, FileAccess.ReadWrite))
            using (XpsDocument xps = new XpsDocument(package))
            {
                XpsDocument.CreateXpsDocumentWriter(xps).Write(pages);
            }
        }

        private static WD.FlowDocument FlowDocumentFor(Section section)
        {
            PageSetup setup = section.PageSetup;
            WD.FlowDocument flow = new WD.FlowDocument
            {
                PageWidth = setup.PageWidth * Dip,
                PageHeight = setup.PageHeight * Dip,
                PagePadding = new Thickness(Math.Max(0, setup.LeftMargin) * Dip, Math.Max(0, setup.TopMargin) * Dip,
                    Math.Max(0, setup.RightMargin) * Dip, Math.Max(0, setup.BottomMargin) * Dip),
                ColumnWidth = setup.PageWidth * Dip,
                ColumnGap = 0,
                FontFamily = new FontFamily("Times New Roman"),
                FontSize = 12 * Dip,
                TextAlignment = TextAlignment.Left
            };
            foreach (Node node in section.Body.Children)
            {
                if (node is Paragraph paragraph)
                {
                    flow.Blocks.AddRange(ParagraphBlocks(paragraph));
                }
                else if (node is Table table)
                {
                    WD.Table block = TableBlock(table, setup.ContentWidth);
                    if (block != null)
                    {
                        flow.Blocks.Add(block);
                    }
                }
            }
            return flow;
        }

        /// <summary>A paragraph as WPF paragraphs: a page break starts a new one on the next page.</summary>
        private static List<WD.Paragraph> ParagraphBlocks(Paragraph paragraph)
        {
            List<WD.Paragraph> blocks = new List<WD.Paragraph>();
            foreach (List<WD.Inline> segment in Segments(paragraph))
            {
                WD.Paragraph block = new WD.Paragraph
                {
                    Margin = new Thickness(0),
                    TextAlignment = Alignment(paragraph.ParagraphFormat.Alignment),
                    BreakPageBefore = blocks.Count > 0
                };
                SetLineSpacing(block, paragraph.ParagraphFormat);
                block.Inlines.AddRange(segment);
                blocks.Add(block);
            }
            // Nothing before the first page break: the break alone starts the next page.
            if (blocks.Count > 1 && blocks[0].Inlines.Count == 0)
            {
                blocks.RemoveAt(0);
            }
            return blocks;
        }

        /// <summary>The paragraph's inlines, split where page breaks are.</summary>
        private static List<List<WD.Inline>> Segments(Paragraph paragraph)
        {
            List<List<WD.Inline>> segments = new List<List<WD.Inline>> { new List<WD.Inline>() };
            foreach (Node node in paragraph.Children)
            {
                if (node is Run run)
                {
                    StringBuilder text = new StringBuilder();
                    void Flush()
                    {
                        if (text.Length > 0)
                        {
                            segments.Last().Add(RunInline(run.Font, text.ToString()));
                            text.Clear();
                        }
                    }
                    foreach (char c in (run.Text ?? "").Replace("\r\n", "\n"))
                    {
                        if (c == '\v' || c == '\n' || c == '\r')
                        {
                            Flush();
                            segments.Last().Add(new WD.LineBreak());
                        }
                        else if (c == '\f')
                        {
                            Flush();
                            segments.Add(new List<WD.Inline>());
                        }
                        else if (c >= ' ' || c == '\t')
                        {
                            text.Append(c);
                        }
                    }
                    Flush();
                }
                else if (node is Drawing.Shape shape)
                {
                    segments.Last().Add(new WD.InlineUIContainer(ImageElement(shape)) { BaselineAlignment = BaselineAlignment.Bottom });
                }
                // A field in the body has no page to count: only headers and footers show them.
            }
            return segments;
        }

        private static WD.Run RunInline(Font font, string text)
        {
            return new WD.Run(text)
            {
                FontFamily = new FontFamily(FamilyName(font)),
                FontSize = FontSize(font),
                FontWeight = font.Bold ? FontWeights.Bold : FontWeights.Normal,
                FontStyle = font.Italic ? FontStyles.Italic : FontStyles.Normal
            };
        }

        private static string FamilyName(Font font)
        {
            return string.IsNullOrEmpty(font.Name) ? "Times New Roman" : font.Name;
        }

        private static double FontSize(Font font)
        {
            return (font.Size > 0 ? font.Size : 12) * Dip;
        }

        private static TextAlignment Alignment(ParagraphAlignment alignment)
        {
            return alignment == ParagraphAlignment.Center ? TextAlignment.Center
                : alignment == ParagraphAlignment.Right ? TextAlignment.Right
                : TextAlignment.Left;
        }

        /// <summary>At least and exactly are kept; Multiple is drawn as single spacing.</summary>
        private static void SetLineSpacing(DependencyObject target, ParagraphFormat format)
        {
            // Any Multiple setting is drawn as single spacing here, so a LineSpacing of 18 (one
            // and a half lines) looks the same as 12. Aspose.Words spaces such lines by
            // LineSpacing divided by 12.
            if (format.LineSpacingRule == LineSpacingRule.Multiple)
            {
                return;
            }
            target.SetValue(WD.Block.LineHeightProperty, Math.Max(0.0034, format.LineSpacing * Dip));
            target.SetValue(WD.Block.LineStackingStrategyProperty, format.LineSpacingRule == LineSpacingRule.Exactly
                ? LineStackingStrategy.BlockLineHeight
                : LineStackingStrategy.MaxHeight);
        }

        private static WC.Image ImageElement(Drawing.Shape shape)
        {
            return new WC.Image
            {
                Source = Bitmap(shape),
                Width = Math.Max(0, shape.Width) * Dip,
                Height = Math.Max(0, shape.Height) * Dip,
                Stretch = Stretch.Fill
            };
        }

        /// <summary>The picture for WPF; WPF cannot read EMF or WMF, so those are drawn to a 300 dpi PNG first.</summary>
        private static BitmapSource Bitmap(Drawing.Shape shape)
        {
            try
            {
                byte[] bytes = shape.IsMetafile ? MetafileToPng(shape) : shape.ImageBytes;
                BitmapImage image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = new MemoryStream(bytes);
                image.EndInit();
                image.Freeze();
                return image;
            }
            catch (Exception e) when (e is NotSupportedException || e is ArgumentException || e is IOException
                || e is FormatException || e is System.Runtime.InteropServices.ExternalException)
            {
                // A picture that cannot be read is left blank rather than stopping the report.
                return null;
            }
        }

        private static byte[] MetafileToPng(Drawing.Shape shape)
        {
            const double dpi = 300;
            int width = (int)Math.Min(6000, Math.Max(1, Math.Round(shape.Width / 72 * dpi)));
            int height = (int)Math.Min(6000, Math.Max(1, Math.Round(shape.Height / 72 * dpi)));
            using (MemoryStream input = new MemoryStream(shape.ImageBytes))
            using (System.Drawing.Imaging.Metafile metafile = new System.Drawing.Imaging.Metafile(input))
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height))
            {
                bitmap.SetResolution((float)dpi, (float)dpi);
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
                    graphics.Clear(System.Drawing.Color.White);
                    graphics.DrawImage(metafile, 0, 0, width, height);
                }
                using (MemoryStream output = new MemoryStream())
                {
                    bitmap.Save(output, System.Drawing.Imaging.ImageFormat.Png);
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// A table with fixed column widths. Each cell's content sits in a box at least as tall as
        /// its rows, so rows keep their at-least height and are never split across pages, and the
        /// text can be centred vertically in it. Each cell draws its right and bottom border, and
        /// its left and top one on the table's edge, so inner lines are not doubled. A table
        /// inside a cell (which the program never makes) is left out.
        /// </summary>
        private static WD.Table TableBlock(Table table, double availableWidth)
        {
            TableGrid grid = TableGrid.Build(table, availableWidth);
            if (grid == null)
            {
                return null;
            }
            WD.Table block = new WD.Table { CellSpacing = 0, Margin = new Thickness(0) };
            if (table.IsCentered)
            {
                block.Margin = new Thickness(Math.Max(0, (availableWidth - grid.Width) / 2) * Dip, 0, 0, 0);
            }
            foreach (double width in grid.ColumnWidths)
            {
                block.Columns.Add(new WD.TableColumn { Width = new GridLength(width * Dip) });
            }
            WD.TableRowGroup group = new WD.TableRowGroup();
            block.RowGroups.Add(group);
            for (int r = 0; r < grid.Rows.Count; r++)
            {
                WD.TableRow row = new WD.TableRow();
                foreach (GridCell cell in grid.Cells[r].Where(c => !c.Covered))
                {
                    row.Cells.Add(CellBlock(table, grid, r, cell));
                }
                group.Rows.Add(row);
            }
            return block;
        }

        private static WD.TableCell CellBlock(Table table, TableGrid grid, int rowIndex, GridCell gridCell)
        {
            CellFormat format = gridCell.Cell.CellFormat;
            double[] paddings = format.Paddings ?? new[] { table.LeftPadding, table.TopPadding, table.RightPadding, table.BottomPadding };
            double border = format.Borders.IsSet ? format.Borders.LineWidth : table.BordersCleared ? 0 : TableBorderWidth;
            System.Drawing.Color color = format.Borders.IsSet && !format.Borders.Color.IsEmpty ? format.Borders.Color : System.Drawing.Color.Black;
            border *= Dip;

            WD.TableCell cell = new WD.TableCell
            {
                ColumnSpan = gridCell.ColumnSpan,
                RowSpan = gridCell.RowSpan,
                Padding = new Thickness(paddings[0] * Dip, paddings[1] * Dip, paddings[2] * Dip, paddings[3] * Dip),
                BorderBrush = new SolidColorBrush(Color.FromRgb(color.R, color.G, color.B)),
                BorderThickness = new Thickness(gridCell.Column == 0 ? border : 0, rowIndex == 0 ? border : 0, border, border)
            };

            WC.StackPanel panel = new WC.StackPanel
            {
                VerticalAlignment = format.IsCentered ? VerticalAlignment.Center : VerticalAlignment.Top
            };
            foreach (Paragraph paragraph in gridCell.Cell.ChildrenOf<Paragraph>())
            {
                WC.TextBlock text = new WC.TextBlock
                {
                    TextAlignment = Alignment(paragraph.ParagraphFormat.Alignment),
                    TextWrapping = format.WrapText ? TextWrapping.Wrap : TextWrapping.NoWrap
                };
                SetLineSpacing(text, paragraph.ParagraphFormat);
                text.Inlines.AddRange(Segments(paragraph).SelectMany(s => s));
                panel.Children.Add(text);
            }
            if (panel.Children.Count == 0)
            {
                panel.Children.Add(new WC.TextBlock());
            }

            double height = grid.Rows.Skip(rowIndex).Take(gridCell.RowSpan).Sum(r => Math.Max(0, r.RowFormat.Height));
            // RowFormat.AllowBreakAcrossPages is never read, so every row is kept whole on one
            // page. Aspose.Words lets a row whose AllowBreakAcrossPages is true run onto the next
            // page.
            WC.Grid box = new WC.Grid { MinHeight = Math.Max(0, height - paddings[1] - paddings[3]) * Dip };
            box.Children.Add(panel);
            cell.Blocks.Add(new WD.BlockUIContainer(box) { Margin = new Thickness(0) });
            return cell;
        }

        /// <summary>The section's header and footer for one page, drawn in its margins.</summary>
        private static Visual HeaderFooterVisual(Section section, int pageNumber, int pageCount)
        {
            PageSetup setup = section.PageSetup;
            double left = setup.LeftMargin * Dip;
            double width = setup.ContentWidth * Dip;
            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                if (section.Header != null)
                {
                    // The header is drawn from HeaderDistance down, on top of whatever is there,
                    // and the body's top margin stays the same. In Aspose.Words, as in Word, a
                    // header taller than the margin pushes the body text down.
                    double y = setup.HeaderDistance * Dip;
                    foreach (FormattedText line in Lines(section.Header, width, pageNumber, pageCount))
                    {
                        context.DrawText(line, new Point(left, y));
                        y += line.Height;
                    }
                }
                if (section.Footer != null)
                {
                    List<FormattedText> lines = Lines(section.Footer, width, pageNumber, pageCount);
                    double y = (setup.PageHeight - setup.FooterDistance) * Dip - lines.Sum(l => l.Height);
                    foreach (FormattedText line in lines)
                    {
                        context.DrawText(line, new Point(left, y));
                        y += line.Height;
                    }
                }
            }
            return visual;
        }

        /// <summary>Each paragraph of a header or footer as one block of text, fields filled in.</summary>
        private static List<FormattedText> Lines(CompositeNode part, double width, int pageNumber, int pageCount)
        {
            List<FormattedText> lines = new List<FormattedText>();
            foreach (Paragraph paragraph in part.ChildrenOf<Paragraph>())
            {
                List<KeyValuePair<string, Font>> pieces = new List<KeyValuePair<string, Font>>();
                foreach (Node node in paragraph.Children)
                {
                    if (node is Run run)
                    {
                        // Characters below a space other than '\v' are dropped from header and
                        // footer text, including tabs and '\f'. A tab in a header therefore gives
                        // no gap here, unlike Aspose.Words, which lays tabs out at the tab stops.
                        string text = new string((run.Text ?? "").Replace('\v', '\n').Where(c => c >= ' ' || c == '\n').ToArray());
                        pieces.Add(new KeyValuePair<string, Font>(text, run.Font));
                    }
                    else if (node is FieldNode field)
                    {
                        string text = field.IsPage ? pageNumber.ToString(CultureInfo.InvariantCulture)
                            : field.IsNumPages ? pageCount.ToString(CultureInfo.InvariantCulture)
                            : "";
                        pieces.Add(new KeyValuePair<string, Font>(text, field.Font));
                    }
                }
                string all = string.Concat(pieces.Select(p => p.Key));
                Font first = pieces.Select(p => p.Value).FirstOrDefault() ?? new Font();
                FormattedText line = new FormattedText(all.Length > 0 ? all : " ", CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
                    new Typeface(FamilyName(first)), FontSize(first), Brushes.Black, 1.0)
                {
                    MaxTextWidth = Math.Max(1, width),
                    TextAlignment = Alignment(paragraph.ParagraphFormat.Alignment)
                };
                int start = 0;
                foreach (KeyValuePair<string, Font> piece in pieces.Where(p => p.Key.Length > 0))
                {
                    int length = piece.Key.Length;
                    line.SetFontFamily(FamilyName(piece.Value), start, length);
                    line.SetFontSize(FontSize(piece.Value), start, length);
                    line.SetFontWeight(piece.Value.Bold ? FontWeights.Bold : FontWeights.Normal, start, length);
                    line.SetFontStyle(piece.Value.Italic ? FontStyles.Italic : FontStyles.Normal, start, length);
                    start += length;
                }
                lines.Add(line);
            }
            return lines;
        }

        /// <summary>The pages of all sections in turn, each with its header, footer and page number.</summary>
        private sealed class ReportPaginator : WD.DocumentPaginator
        {
            private readonly List<Part> _parts = new List<Part>();
            private readonly Dictionary<int, WD.DocumentPage> _made = new Dictionary<int, WD.DocumentPage>();
            private readonly int _pageCount;

            internal ReportPaginator(Document doc)
            {
                int number = 1;
                for (int i = 0; i < doc.Sections.Count; i++)
                {
                    Section section = doc.Sections[i];
                    WD.FlowDocument flow = FlowDocumentFor(section);
                    WD.DocumentPaginator pages = ((WD.IDocumentPaginatorSource)flow).DocumentPaginator;
                    pages.PageSize = new Size(flow.PageWidth, flow.PageHeight);
                    pages.ComputePageCount();
                    if (section.PageSetup.RestartPageNumbering)
                    {
                        number = section.PageSetup.PageStartingNumber;
                    }
                    _parts.Add(new Part { Section = section, Pages = pages, FirstIndex = _pageCount, FirstNumber = number });
                    _pageCount += pages.PageCount;
                    number += pages.PageCount;
                }
                PageSize = _parts[0].Pages.PageSize;
            }

            public override bool IsPageCountValid => true;

            public override int PageCount => _pageCount;

            public override Size PageSize { get; set; }

            public override WD.IDocumentPaginatorSource Source => null;

            /// <summary>Each page is made once: its content visual can have only one parent.</summary>
            public override WD.DocumentPage GetPage(int pageNumber)
            {
                if (_made.TryGetValue(pageNumber, out WD.DocumentPage made))
                {
                    return made;
                }
                Part part = _parts.Last(p => p.FirstIndex <= pageNumber);
                int index = pageNumber - part.FirstIndex;
                WD.DocumentPage page = part.Pages.GetPage(index);
                ContainerVisual visual = new ContainerVisual();
                visual.Children.Add(page.Visual);
                visual.Children.Add(HeaderFooterVisual(part.Section, part.FirstNumber + index, _pageCount));
                made = new WD.DocumentPage(visual, page.Size, page.BleedBox, page.ContentBox);
                _made[pageNumber] = made;
                return made;
            }

            private sealed class Part
            {
                internal Section Section;
                internal WD.DocumentPaginator Pages;
                internal int FirstIndex;
                internal int FirstNumber;
            }
        }
    }
}
