// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Aspose.Words.Saving;

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Docx
    }

    public enum PaperSize
    {
        A4,
        Custom
    }

    public enum Orientation
    {
        Portrait,
        Landscape
    }

    public enum HeaderFooterType
    {
        HeaderPrimary,
        FooterPrimary
    }

    public enum StyleType
    {
        Table
    }

    public static class ControlChar
    {
        public const string LineBreak = "\v";
        public const string PageBreak = "\f";
    }

    /// <summary>
    /// A document: sections of body text with their page setup, header and footer. A new document
    /// has one A4 section holding one empty paragraph.
    /// </summary>
    public class Document
    {
        public Document()
        {
            Styles = new StyleCollection();
            Sections = new SectionCollection();
            Section section = new Section(this);
            section.Body.Append(new Paragraph(this));
            Sections.Add(section);
        }

        public StyleCollection Styles { get; }

        public SectionCollection Sections { get; }

        /// <summary>Does nothing: Word and the XPS writer lay the pages out themselves.</summary>
        public void UpdatePageLayout()
        {
        }

        /// <summary>
        /// Does nothing: PAGE and NUMPAGES are saved as fields that Word updates, and the XPS
        /// writer fills them in page by page.
        /// </summary>
        public void UpdateFields()
        {
        }

        /// <summary>Writes the document as XPS (the only options the program passes).</summary>
        public void Save(Stream stream, SaveOptions saveOptions)
        {
            if (!(saveOptions is XpsSaveOptions))
            {
                throw new NotSupportedException("Only XpsSaveOptions can be saved to a stream.");
            }
            XpsWriter.Write(this, stream);
        }

        /// <summary>Writes a .docx package, whatever the file name's extension.</summary>
        public void Save(string fileName, SaveFormat saveFormat)
        {
            DocxWriter.Write(this, fileName);
        }
    }

    public class SectionCollection
    {
        private readonly List<Section> _sections = new List<Section>();

        internal SectionCollection()
        {
        }

        internal int Count => _sections.Count;

        internal Section this[int index] => _sections[index];

        public void Add(Section section)
        {
            _sections.Remove(section);
            _sections.Add(section);
        }

        public void RemoveAt(int index)
        {
            _sections.RemoveAt(index);
        }
    }

    /// <summary>A part of the document with its own page setup, header and footer.</summary>
    public class Section : Node
    {
        internal Section(Document doc) : base(doc)
        {
            PageSetup = new PageSetup();
            Body = new Body(doc) { ParentNode = this };
        }

        public PageSetup PageSetup { get; private set; }

        public Body Body { get; private set; }

        internal HeaderFooter Header { get; private set; }

        internal HeaderFooter Footer { get; private set; }

        internal HeaderFooter GetHeaderFooter(HeaderFooterType type)
        {
            if (type == HeaderFooterType.HeaderPrimary)
            {
                return Header ?? (Header = new HeaderFooter(Doc) { ParentNode = this });
            }
            return Footer ?? (Footer = new HeaderFooter(Doc) { ParentNode = this });
        }

        /// <summary>A deep copy: page setup, body, header and footer.</summary>
        public Section Clone()
        {
            return (Section)CloneNode();
        }

        internal override Node CloneNode()
        {
            Section copy = new Section(Doc);
            copy.PageSetup = PageSetup.Clone();
            copy.Body = (Body)Body.CloneNode();
            copy.Body.ParentNode = copy;
            if (Header != null)
            {
                copy.Header = (HeaderFooter)Header.CloneNode();
                copy.Header.ParentNode = copy;
            }
            if (Footer != null)
            {
                copy.Footer = (HeaderFooter)Footer.CloneNode();
                copy.Footer.ParentNode = copy;
            }
            return copy;
        }
    }

    /// <summary>The main text of a section: paragraphs and tables.</summary>
    public class Body : CompositeNode
    {
        internal Body(Document doc) : base(doc)
        {
        }

        internal override bool CanHold(Node node)
        {
            return node is Paragraph || node is Tables.Table;
        }

        internal override Node CloneNode()
        {
            return CopyChildrenInto(new Body(Doc));
        }
    }

    /// <summary>The primary header or footer of a section: paragraphs and tables.</summary>
    internal sealed class HeaderFooter : CompositeNode
    {
        internal HeaderFooter(Document doc) : base(doc)
        {
        }

        internal override bool CanHold(Node node)
        {
            return node is Paragraph || node is Tables.Table;
        }

        internal override Node CloneNode()
        {
            return CopyChildrenInto(new HeaderFooter(Doc));
        }
    }

    /// <summary>Page size, margins and numbering of a section, all lengths in points.</summary>
    public class PageSetup
    {
        private const double A4Width = 595.3;
        private const double A4Height = 841.9;

        private PaperSize _paperSize = PaperSize.A4;
        private double _pageWidth = A4Width;
        private double _pageHeight = A4Height;
        private Orientation _orientation = Orientation.Portrait;

        internal PageSetup()
        {
        }

        /// <summary>A4 sets the A4 size (in the current orientation); Custom keeps the size.</summary>
        public PaperSize PaperSize
        {
            get { return _paperSize; }
            set
            {
                _paperSize = value;
                if (value == PaperSize.A4)
                {
                    bool landscape = _orientation == Orientation.Landscape;
                    _pageWidth = landscape ? A4Height : A4Width;
                    _pageHeight = landscape ? A4Width : A4Height;
                }
            }
        }

        public double PageWidth
        {
            get { return _pageWidth; }
            set { _pageWidth = value; _paperSize = PaperSize.Custom; }
        }

        public double PageHeight
        {
            get { return _pageHeight; }
            set { _pageHeight = value; _paperSize = PaperSize.Custom; }
        }

        /// <summary>Changing the orientation swaps the page width and height.</summary>
        public Orientation Orientation
        {
            get { return _orientation; }
            set
            {
                if (value != _orientation)
                {
                    double width = _pageWidth;
                    _pageWidth = _pageHeight;
                    _pageHeight = width;
                    _orientation = value;
                }
            }
        }

        public double TopMargin { get; set; } = 72;

        public double BottomMargin { get; set; } = 72;

        public double LeftMargin { get; set; } = 90;

        public double RightMargin { get; set; } = 90;

        public double HeaderDistance { get; set; } = 36;

        public double FooterDistance { get; set; } = 36;

        public bool RestartPageNumbering { get; set; }

        public int PageStartingNumber { get; set; } = 1;

        /// <summary>Kept only: line numbering is never switched on.</summary>
        public int LineStartingNumber { get; set; } = 1;

        internal double ContentWidth => Math.Max(1, _pageWidth - LeftMargin - RightMargin);

        internal PageSetup Clone()
        {
            return (PageSetup)MemberwiseClone();
        }
    }

    /// <summary>A named paragraph or table style, saved into the docx style sheet.</summary>
    public class Style
    {
        internal Style(string name, bool isTable)
        {
            Name = name;
            IsTable = isTable;
            ParagraphFormat = new ParagraphFormat();
            Font = new Font();
        }

        public string Name { get; }

        public ParagraphFormat ParagraphFormat { get; }

        public Font Font { get; }

        internal bool IsTable { get; }

        internal string StyleId => Name.Replace(" ", "");
    }

    /// <summary>The document's styles; a new document has Normal, Table Normal and Plain Text.</summary>
    public class StyleCollection : IEnumerable<Style>
    {
        internal const string Normal = "Normal";
        internal const string TableNormal = "Table Normal";
        internal const string PlainText = "Plain Text";

        private readonly List<Style> _styles = new List<Style>
        {
            new Style(Normal, false),
            new Style(TableNormal, true),
            new Style(PlainText, false)
        };

        internal StyleCollection()
        {
        }

        public int Count => _styles.Count;

        public Style Add(StyleType type, string name)
        {
            if (Find(name) != null)
            {
                throw new ArgumentException($"A style named '{name}' already exists.");
            }
            Style style = new Style(name, type == StyleType.Table);
            _styles.Add(style);
            return style;
        }

        internal Style Find(string name)
        {
            return _styles.Find(s => s.Name == name);
        }

        public IEnumerator<Style> GetEnumerator()
        {
            return _styles.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
