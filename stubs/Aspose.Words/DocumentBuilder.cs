// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.Collections.Generic;
using System.Linq;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;

namespace Aspose.Words
{
    /// <summary>
    /// Writes into a document at a cursor: a place inside a paragraph (of a body, a header or
    /// footer, or a table cell). Text, fields and images go in at the cursor; a table goes in just
    /// before the cursor's paragraph (splitting it when the cursor is not at its start), and
    /// EndTable brings the cursor back to that paragraph.
    /// </summary>
    public class DocumentBuilder
    {
        private readonly Document _doc;
        private readonly Stack<Font> _savedFonts = new Stack<Font>();
        private Paragraph _paragraph;
        private int _position;
        private Table _table;
        private Row _row;
        private Paragraph _paragraphAfterTable;

        public DocumentBuilder(Document doc)
        {
            _doc = doc;
            Font = new Font();
            MoveToDocumentStart();
        }

        /// <summary>The page setup of the cursor's section.</summary>
        public PageSetup PageSetup => CurrentSection.PageSetup;

        /// <summary>The format of the cursor's paragraph; a new paragraph starts with a copy.</summary>
        public ParagraphFormat ParagraphFormat => _paragraph.ParagraphFormat;

        /// <summary>The font of the text and fields written next.</summary>
        public Font Font { get; }

        public Section CurrentSection
        {
            get
            {
                Node node = _paragraph;
                while (node != null && !(node is Section))
                {
                    node = node.ParentNode;
                }
                return (Section)node;
            }
        }

        public void MoveToDocumentStart()
        {
            MoveToSection(0);
        }

        public void MoveToDocumentEnd()
        {
            Body body = _doc.Sections[_doc.Sections.Count - 1].Body;
            Paragraph last = body.Children.LastOrDefault() as Paragraph;
            if (last == null)
            {
                last = new Paragraph(_doc);
                body.Append(last);
            }
            MoveTo(last, last.Children.Count);
        }

        /// <summary>
        /// Moves to the start of the section's body; a body that starts with a table gets an empty
        /// paragraph in front of it to hold the cursor.
        /// </summary>
        public void MoveToSection(int sectionIndex)
        {
            Body body = _doc.Sections[sectionIndex].Body;
            Paragraph first = body.Children.FirstOrDefault() as Paragraph;
            if (first == null)
            {
                first = new Paragraph(_doc);
                body.Insert(0, first);
            }
            MoveTo(first, 0);
        }

        /// <summary>Moves to the end of the current section's header or footer, making it if need be.</summary>
        public void MoveToHeaderFooter(HeaderFooterType headerFooterType)
        {
            HeaderFooter part = CurrentSection.GetHeaderFooter(headerFooterType);
            Paragraph last = part.Children.LastOrDefault() as Paragraph;
            if (last == null)
            {
                last = new Paragraph(_doc);
                part.Append(last);
            }
            MoveTo(last, last.Children.Count);
        }

        /// <summary>Saves a copy of the font.</summary>
        public void PushFont()
        {
            Font saved = new Font();
            saved.CopyFrom(Font);
            _savedFonts.Push(saved);
        }

        /// <summary>Brings back the font last saved; does nothing when none is saved.</summary>
        public void PopFont()
        {
            if (_savedFonts.Count > 0)
            {
                Font.CopyFrom(_savedFonts.Pop());
            }
        }

        public void Write(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Run run = new Run(_doc, text);
            run.Font.CopyFrom(Font);
            InsertInline(run);
        }

        /// <summary>Writes the text, then ends the paragraph.</summary>
        public void Writeln(string text)
        {
            Write(text);
            InsertParagraph();
        }

        /// <summary>Inserts a field such as "Page" or "NumPages" in the current font.</summary>
        public void InsertField(string fieldCode)
        {
            InsertInline(new FieldNode(_doc, fieldCode, Font));
        }

        /// <summary>Inserts an image from a file, at its own size.</summary>
        public Shape InsertImage(string fileName)
        {
            Shape shape = Shape.FromFile(_doc, fileName);
            InsertInline(shape);
            return shape;
        }

        /// <summary>
        /// Ends the paragraph at the cursor: what follows the cursor moves to a new paragraph with
        /// the same format, where the cursor goes. Returns the paragraph that was ended.
        /// </summary>
        public Paragraph InsertParagraph()
        {
            Paragraph ended = _paragraph;
            Paragraph next = new Paragraph(_doc);
            next.ParagraphFormat.CopyFrom(ended.ParagraphFormat);
            foreach (Node node in ended.Children.Skip(Position).ToList())
            {
                next.Append(node);
            }
            CompositeNode parent = (CompositeNode)ended.ParentNode;
            parent.Insert(parent.Children.IndexOf(ended) + 1, next);
            MoveTo(next, 0);
            return ended;
        }

        /// <summary>Inserts a run or image at the cursor, or a paragraph or table before its paragraph.</summary>
        public void InsertNode(Node node)
        {
            if (node is Paragraph || node is Table)
            {
                InsertBlock(node);
            }
            else
            {
                InsertInline(node);
            }
        }

        public Table StartTable()
        {
            Table table = new Table(_doc);
            InsertBlock(table);
            _table = table;
            _row = null;
            _paragraphAfterTable = _paragraph;
            return table;
        }

        /// <summary>Adds a cell (with one empty paragraph) to the row being built, starting a row if need be.</summary>
        public Cell InsertCell()
        {
            if (_table == null)
            {
                throw new InvalidOperationException("InsertCell needs StartTable first.");
            }
            if (_row == null)
            {
                _row = new Row(_doc);
                _table.Rows.Add(_row);
            }
            Cell cell = new Cell(_doc);
            Paragraph paragraph = new Paragraph(_doc);
            cell.Append(paragraph);
            _row.Cells.Add(cell);
            MoveTo(paragraph, 0);
            return cell;
        }

        /// <summary>Ends the row: the next InsertCell starts a new one.</summary>
        public void EndRow()
        {
            _row = null;
        }

        /// <summary>Ends the table: the cursor goes back to the paragraph after it.</summary>
        public void EndTable()
        {
            if (_table == null)
            {
                throw new InvalidOperationException("EndTable needs StartTable first.");
            }
            _table = null;
            _row = null;
            MoveTo(_paragraphAfterTable, 0);
        }

        /// <summary>The cursor's place in its paragraph; nodes moved out of the paragraph can leave it past the end.</summary>
        private int Position => Math.Min(_position, _paragraph.Children.Count);

        private void MoveTo(Paragraph paragraph, int position)
        {
            _paragraph = paragraph;
            _position = position;
        }

        private void InsertInline(Node node)
        {
            int position = Position;
            _paragraph.Insert(position, node);
            _position = position + 1;
        }

        private void InsertBlock(Node node)
        {
            if (Position > 0)
            {
                InsertParagraph();
            }
            CompositeNode parent = (CompositeNode)_paragraph.ParentNode;
            parent.Insert(parent.Children.IndexOf(_paragraph), node);
        }
    }
}
