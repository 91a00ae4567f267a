// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;

namespace Aspose.Words.Layout
{
    /// <summary>
    /// This stand-in keeps no page layout of its own (Word and the XPS writer paginate), so
    /// GetStartPageIndex throws NotSupportedException. Its only caller, CMyWord.GetParaPageNO,
    /// catches that and returns -1.
    /// </summary>
    public class LayoutCollector
    {
        public LayoutCollector(Document doc)
        {
        }

        public int GetStartPageIndex(Node node)
        {
            throw new NotSupportedException("The Aspose.Words stand-in keeps no page layout.");
        }
    }

    /// <summary>Made by the same caller as LayoutCollector and never used; it holds nothing.</summary>
    public class LayoutEnumerator
    {
        public LayoutEnumerator(Document doc)
        {
        }
    }
}
