// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
namespace Aspose.Words.Saving
{
    /// <summary>How Document.Save(Stream, SaveOptions) writes; XPS is the only kind.</summary>
    public abstract class SaveOptions
    {
        internal SaveOptions()
        {
        }
    }

    public class XpsSaveOptions : SaveOptions
    {
        public XpsSaveOptions()
        {
        }
    }
}
