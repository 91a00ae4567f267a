// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System.Linq;
using Aspose.Words.Drawing;

namespace Aspose.Words
{
    public enum ParagraphAlignment
    {
        Left,
        Center,
        Right
    }

    public enum StyleIdentifier
    {
        PlainText
    }

    public enum OutlineLevel
    {
        BodyText
    }

    public enum LineSpacingRule
    {
        AtLeast,
        Exactly,
        Multiple
    }

    public enum LineStyle
    {
        Single
    }

    public enum TextOrientation
    {
        Horizontal
    }

    public enum HeightRule
    {
        AtLeast
    }

    /// <summary>A paragraph: runs of text, images and fields.</summary>
    public class Paragraph : CompositeNode
    {
        public Paragraph(Document doc) : base(doc)
        {
            ParagraphFormat = new ParagraphFormat();
            Runs = new RunCollection(this);
        }

        public ParagraphFormat ParagraphFormat { get; }

        /// <summary>Runs.Add takes a Run or a Shape.</summary>
        public RunCollection Runs { get; }

        internal override bool CanHold(Node node)
        {
            return node is Run || node is Shape || node is FieldNode;
        }

        internal override Node CloneNode()
        {
            Paragraph copy = new Paragraph(Doc);
            copy.ParagraphFormat.CopyFrom(ParagraphFormat);
            return CopyChildrenInto(copy);
        }
    }

    public class RunCollection : NodeCollection
    {
        internal RunCollection(Paragraph owner) : base(owner)
        {
        }
    }

    /// <summary>The paragraphs directly inside a cell.</summary>
    public class ParagraphCollection
    {
        private readonly CompositeNode _owner;

        internal ParagraphCollection(CompositeNode owner)
        {
            _owner = owner;
        }

        public int Count => _owner.ChildrenOf<Paragraph>().Count();

        /// <summary>The paragraph at the index, or null out of range.</summary>
        public Paragraph this[int index] => index < 0 ? null : _owner.ChildrenOf<Paragraph>().ElementAtOrDefault(index);
    }

    /// <summary>
    /// Text in one font. "\v" (ControlChar.LineBreak) breaks the line and "\f"
    /// (ControlChar.PageBreak) the page.
    /// </summary>
    public class Run : Node
    {
        public Run(Document doc) : this(doc, "")
        {
        }

        public Run(Document doc, string text) : base(doc)
        {
            Text = text;
            Font = new Font();
        }

        public Font Font { get; }

        public string Text { get; set; }

        internal override Node CloneNode()
        {
            Run copy = new Run(Doc, Text);
            copy.Font.CopyFrom(Font);
            return copy;
        }
    }

    /// <summary>A PAGE or NUMPAGES field, made by DocumentBuilder.InsertField.</summary>
    internal sealed class FieldNode : Node
    {
        internal FieldNode(Document doc, string code, Font font) : base(doc)
        {
            Code = code.Trim();
            Font = new Font();
            Font.CopyFrom(font);
        }

        internal string Code { get; }

        internal Font Font { get; }

        internal bool IsPage => Code.Split(' ')[0].ToUpperInvariant() == "PAGE";

        internal bool IsNumPages => Code.Split(' ')[0].ToUpperInvariant() == "NUMPAGES";

        internal override Node CloneNode()
        {
            return new FieldNode(Doc, Code, Font);
        }
    }

    /// <summary>Character format; a new one is Times New Roman 12 pt, regular.</summary>
    public class Font
    {
        internal Font()
        {
        }

        public string Name { get; set; } = "Times New Roman";

        /// <summary>Size in points.</summary>
        public double Size { get; set; } = 12;

        public bool Bold { get; set; }

        public bool Italic { get; set; }

        internal void CopyFrom(Font other)
        {
            Name = other.Name;
            Size = other.Size;
            Bold = other.Bold;
            Italic = other.Italic;
        }
    }

    /// <summary>Paragraph format; line spacing is in points (12 with Multiple is single spacing).</summary>
    public class ParagraphFormat
    {
        internal ParagraphFormat()
        {
        }

        public ParagraphAlignment Alignment { get; set; }

        /// <summary>
        /// Setting it names the "Plain Text" style (see StyleName). It always reads back PlainText,
        /// the only value the enum has.
        /// </summary>
        public StyleIdentifier StyleIdentifier
        {
            get { return StyleIdentifier.PlainText; }
            set { StyleName = StyleCollection.PlainText; }
        }

        /// <summary>The paragraph style; null or an unknown name means Normal.</summary>
        public string StyleName { get; set; }

        /// <summary>Kept only: BodyText, the only level, is also what no setting gives.</summary>
        public OutlineLevel OutlineLevel { get; set; }

        public LineSpacingRule LineSpacingRule { get; set; } = LineSpacingRule.Multiple;

        public double LineSpacing { get; set; } = 12;

        public bool AddSpaceBetweenFarEastAndAlpha { get; set; } = true;

        public bool AddSpaceBetweenFarEastAndDigit { get; set; } = true;

        public bool WordWrap { get; set; } = true;

        internal void CopyFrom(ParagraphFormat other)
        {
            Alignment = other.Alignment;
            StyleName = other.StyleName;
            OutlineLevel = other.OutlineLevel;
            LineSpacingRule = other.LineSpacingRule;
            LineSpacing = other.LineSpacing;
            AddSpaceBetweenFarEastAndAlpha = other.AddSpaceBetweenFarEastAndAlpha;
            AddSpaceBetweenFarEastAndDigit = other.AddSpaceBetweenFarEastAndDigit;
            WordWrap = other.WordWrap;
        }
    }

    /// <summary>
    /// The four borders of a cell, all alike. Until LineStyle is set the cell has no borders of
    /// its own and shows the table's (single 0.5 pt, or none after Table.ClearBorders).
    /// </summary>
    public class BorderCollection
    {
        private LineStyle _lineStyle;

        internal BorderCollection()
        {
        }

        public LineStyle LineStyle
        {
            get { return _lineStyle; }
            set { _lineStyle = value; IsSet = true; }
        }

        public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Black;

        /// <summary>Line width in points.</summary>
        public double LineWidth { get; set; } = 0.5;

        internal bool IsSet { get; private set; }

        internal void Clear()
        {
            IsSet = false;
        }

        internal void CopyFrom(BorderCollection other)
        {
            _lineStyle = other._lineStyle;
            Color = other.Color;
            LineWidth = other.LineWidth;
            IsSet = other.IsSet;
        }
    }
}
