// A small stand-in for Aspose.Words, written for TELVILIA from its callers (CMyWord.cs, ParaTable.cs):
// only the members the program uses, handing the work on to DocumentFormat.OpenXml (docx) and WPF (XPS).
using System;
using System.IO;

namespace Aspose.Words.Drawing
{
    public enum HorizontalAlignment
    {
        Left,
        Center
    }

    public enum VerticalAlignment
    {
        Center
    }

    public enum WrapSide
    {
        Both
    }

    public enum WrapType
    {
        Inline
    }

    /// <summary>
    /// An image, always placed inline in its paragraph at Width × Height points. The picture's
    /// bytes are read when it is inserted, so its file may be deleted before the document is
    /// saved. The alignment and wrapping properties are kept only.
    /// </summary>
    public class Shape : Node
    {
        internal Shape(Document doc, byte[] imageBytes, string contentType, double width, double height) : base(doc)
        {
            ImageBytes = imageBytes;
            ContentType = contentType;
            Width = width;
            Height = height;
        }

        public double Width { get; set; }

        public double Height { get; set; }

        public bool IsLayoutInCell { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; }

        public WrapSide WrapSide { get; set; }

        public WrapType WrapType { get; set; }

        internal byte[] ImageBytes { get; }

        /// <summary>image/png, image/jpeg, image/gif, image/bmp, image/x-emf or image/x-wmf.</summary>
        internal string ContentType { get; }

        internal bool IsMetafile => ContentType == "image/x-emf" || ContentType == "image/x-wmf";

        internal override Node CloneNode()
        {
            return new Shape(Doc, ImageBytes, ContentType, Width, Height)
            {
                IsLayoutInCell = IsLayoutInCell,
                HorizontalAlignment = HorizontalAlignment,
                VerticalAlignment = VerticalAlignment,
                WrapSide = WrapSide,
                WrapType = WrapType
            };
        }

        /// <summary>
        /// Reads an image file. EMF, WMF, PNG, JPEG and GIF are kept as they are; a bitmap (BMP) is
        /// turned into PNG, or kept as BMP when System.Drawing cannot read it. The shape starts at
        /// the picture's own size.
        /// </summary>
        internal static Shape FromFile(Document doc, string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            string contentType = Sniff(bytes);
            double width = 72;
            double height = 72;
            try
            {
                using (MemoryStream input = new MemoryStream(bytes))
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(input))
                {
                    width = image.Width * 72.0 / (image.HorizontalResolution > 0 ? image.HorizontalResolution : 96);
                    height = image.Height * 72.0 / (image.VerticalResolution > 0 ? image.VerticalResolution : 96);
                    if (contentType == "image/bmp")
                    {
                        using (MemoryStream png = new MemoryStream())
                        {
                            image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                            bytes = png.ToArray();
                            contentType = "image/png";
                        }
                    }
                }
            }
            catch (Exception)
            {
                // System.Drawing cannot read it: the bytes are still embedded as they are, at
                // 72 × 72 pt until the caller sizes the shape.
            }
            return new Shape(doc, bytes, contentType, width, height);
        }

        private static string Sniff(byte[] b)
        {
            if (StartsWith(b, 0x89, 0x50, 0x4E, 0x47))
            {
                return "image/png";
            }
            if (StartsWith(b, 0xFF, 0xD8))
            {
                return "image/jpeg";
            }
            if (StartsWith(b, 0x47, 0x49, 0x46))
            {
                return "image/gif";
            }
            if (b.Length > 44 && b[0] == 1 && b[1] == 0 && b[2] == 0 && b[3] == 0
                && b[40] == 0x20 && b[41] == 0x45 && b[42] == 0x4D && b[43] == 0x46)
            {
                return "image/x-emf";
            }
            if (StartsWith(b, 0xD7, 0xCD, 0xC6, 0x9A) || StartsWith(b, 0x01, 0x00, 0x09, 0x00) || StartsWith(b, 0x02, 0x00, 0x09, 0x00))
            {
                return "image/x-wmf";
            }
            return "image/bmp";
        }

        private static bool StartsWith(byte[] bytes, params byte[] prefix)
        {
            if (bytes.Length < prefix.Length)
            {
                return false;
            }
            for (int i = 0; i < prefix.Length; i++)
            {
                if (bytes[i] != prefix[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
