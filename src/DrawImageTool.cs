/*
 * Builds WPF WriteableBitmaps and draws depth and value rulers into them with GDI+. Each
 * bitmap-producing method locks the WriteableBitmap and wraps its back buffer in a
 * System.Drawing.Bitmap of the same size and stride in premultiplied 32-bit ARGB. It draws through
 * a Graphics, marks the whole area dirty and unlocks, so WPF shows the GDI+ drawing in the same
 * memory. The static properties, set in the static constructor, give both bitmap factories their
 * pixel format and background, and the ruler methods build on those factories. Rulers fit their
 * labels by scaling the division count by a power of two.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TELVILIA
{
    /// <summary>
    /// Static helpers only; all shared state lives in the three static properties below, so
    /// changing them affects every later call from any caller.
    /// </summary>
    public class DrawImageTool
    {
        /// <summary>
        /// Must stay a 32-bit premultiplied BGRA layout such as the default Pbgra32, because every
        /// method here wraps the back buffer as Format32bppPArgb with the same stride.
        /// </summary>
        public static System.Windows.Media.PixelFormat NormalPixelFormat { set; get; }
        /// <summary>
        /// Fill colour for fresh bitmaps from the two factories; the default is transparent, while
        /// the public rulers repaint their bitmaps white anyway.
        /// </summary>
        public static System.Windows.Media.Color NormalBackGroundClr { set; get; }
        /// <summary>
        /// Point size of the bold title font, and also the base of TitleHeight, so changing it
        /// moves both the text size and the title band height.
        /// </summary>
        public static int TitleFontSize { set; get; }        
        public const int Resolution = 120;//系统DPI
        public const int ReportResolution = 96;//报表的DPI，为了生成文件小，设置低一点
        /// <summary>
        /// Runs once before any member is used, so the factories never see an unset pixel format.
        /// </summary>
        static DrawImageTool()
        {
            NormalPixelFormat = System.Windows.Media.PixelFormats.Pbgra32;
            NormalBackGroundClr = System.Windows.Media.Colors.Transparent;
            TitleFontSize = 10;
        }
        /// <summary>
        /// Same steps as CreateWriteableBitmap, with a lower default DPI. DPI only changes the
        /// bitmap's metadata, not its pixel size: 120 px wide at 96 DPI shows as 120
        /// device-independent units, but at 120 DPI as 96.
        /// </summary>
        public static System.Windows.Media.Imaging.WriteableBitmap CreateReportWriteableBitmap(int ImgWidth, int ImgHeigth, int DPIX=ReportResolution,int DPIY=ReportResolution)
        {
            System.Windows.Media.Imaging.WriteableBitmap b = new System.Windows.Media.Imaging.WriteableBitmap(ImgWidth, ImgHeigth, DPIX, DPIY, NormalPixelFormat, null);
            // The back buffer may only be written while locked; it stays locked until the Unlock
            // below, after the dirty rect is added.
            b.Lock();
            TextOptions.SetTextRenderingMode(b, TextRenderingMode.Aliased);
            TextOptions.SetTextFormattingMode(b, TextFormattingMode.Display);
            // Uses WPF's BackBufferStride, not width times four, because rows may be padded; the
            // GDI+ bitmap shares the WPF memory, so the Clear below lands directly in the
            // WriteableBitmap.
            using (Bitmap tmpBitmap = new Bitmap(ImgWidth, ImgHeigth, b.BackBufferStride, System.Drawing.Imaging.PixelFormat.Format32bppPArgb, b.BackBuffer))
            {
                using (Graphics backBufferGraphics = Graphics.FromImage(tmpBitmap))
                {
                    // Fills every pixel with the value that ShareElement.ConvertClr returns for
                    // NormalBackGroundClr.
                    backBufferGraphics.Clear(ShareElement.ConvertClr(NormalBackGroundClr));//这个颜色需要按实际的情况来填写,背景色
                    backBufferGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    backBufferGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    backBufferGraphics.Flush();
                    backBufferGraphics.Dispose();
                }
                tmpBitmap.Dispose();
            }
            // Marks the whole image changed so that WPF reloads the back buffer when it is
            // unlocked; without it, the cleared pixels may not appear.
            b.AddDirtyRect(new System.Windows.Int32Rect(0, 0, ImgWidth, ImgHeigth));
            b.Unlock();
            return b;
        }
        /// <summary>
        /// Default factory at the 120 DPI system resolution; all public ruler methods start from a
        /// bitmap made here, then lock it again to draw.
        /// </summary>
        public static System.Windows.Media.Imaging.WriteableBitmap CreateWriteableBitmap(int ImgWidth, int ImgHeigth, int DPIX = Resolution, int DPIY = Resolution)
        {
            System.Windows.Media.Imaging.WriteableBitmap b = new System.Windows.Media.Imaging.WriteableBitmap(ImgWidth, ImgHeigth, DPIX, DPIY, NormalPixelFormat, null);
            b.Lock();
            TextOptions.SetTextRenderingMode(b, TextRenderingMode.Aliased);
            TextOptions.SetTextFormattingMode(b, TextFormattingMode.Display);
            using (Bitmap tmpBitmap = new Bitmap(ImgWidth, ImgHeigth, b.BackBufferStride, System.Drawing.Imaging.PixelFormat.Format32bppPArgb, b.BackBuffer))
            {
                using (Graphics backBufferGraphics = Graphics.FromImage(tmpBitmap))
                {
                    backBufferGraphics.Clear(ShareElement.ConvertClr(NormalBackGroundClr));//这个颜色需要按实际的情况来填写,背景色
                    backBufferGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    backBufferGraphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    backBufferGraphics.Flush();
                    backBufferGraphics.Dispose();
                }
                tmpBitmap.Dispose();
            }
            b.AddDirtyRect(new System.Windows.Int32Rect(0, 0, ImgWidth, ImgHeigth));
            b.Unlock();
            return b;
        }
        /// <summary>
        /// Draws a vertical depth ruler with ticks on the right edge and a label per division, plus
        /// an "m" under the last label. shiftDepth is divided by 1000, so 125 becomes a 0.125 step
        /// per division. fullDeepCount must be positive, because it divides ImgHeigth and sets how
        /// many divisions there are.
        /// </summary>
        public static System.Windows.Media.Imaging.WriteableBitmap DrawLeftRuler(float startDepth, float shiftDepth, int Realdeepcount, int fullDeepCount, int ImgWidth, int ImgHeigth, int DPIX = Resolution, int DPIY = Resolution)
        {
            // Depth step per division after the divide by 1000; it is scaled up again if divisions
            // are merged.
            double newShiftDepth = shiftDepth * 1.0 / 1000.0;
            int graduationCount = fullDeepCount;
            float graduationHeight = ImgHeigth * 1.0f / fullDeepCount;//刻度单元的高度
            // Keeps the unmerged division height, used below to place labels when divisions have
            // been merged.
            float graduationHeight1 = graduationHeight;
            // Used only to build the sample label measured below; the drawn labels count from
            // startDepth, not from this value.
            double newStartDepth = (double)startDepth + Realdeepcount * newShiftDepth;
            int step = 1;
            // Decimal count taken from the unmerged step and kept for every label, even after
            // newShiftDepth is multiplied by step.
            int nFigueNum = ShareElement.GetDecimalNum(newShiftDepth);
            string szFigure = ShareElement.ToString(newStartDepth, nFigueNum);
            WriteableBitmap renderTarget = DrawImageTool.CreateWriteableBitmap(ImgWidth, ImgHeigth, DPIX, DPIY);
            // CreateWriteableBitmap has already unlocked the bitmap, so it is locked again before
            // its back buffer is wrapped.
            renderTarget.Lock();
            using (System.Drawing.Bitmap btmp = new System.Drawing.Bitmap(ImgWidth, ImgHeigth, renderTarget.BackBufferStride, System.Drawing.Imaging.PixelFormat.Format32bppPArgb, renderTarget.BackBuffer))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(btmp))
                {                    
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
                    // White replaces the factory's background, so the ruler is opaque whatever
                    // NormalBackGroundClr holds.
                    graphics.Clear(System.Drawing.Color.White);
                    System.Drawing.Pen blackPen = System.Drawing.Pens.Black;
                    System.Drawing.Brush blackBrush = System.Drawing.Brushes.Black;
                    // Right-hand spine at x = ImgWidth - 1, the last pixel column, so it is not
                    // clipped.
                    graphics.DrawLine(blackPen, new Point(ImgWidth - 1, 0), new Point(ImgWidth - 1, ImgHeigth));
                    float x = ImgWidth;
                    float y = 0;//刻度的纵坐标起点
                    System.Drawing.Font font = new System.Drawing.Font("SimSun", 9.0f);
                    System.Drawing.SizeF size = graphics.MeasureString(szFigure, font);
                    // Label height padded by half, to leave a gap between stacked labels.
                    double tfigureH = size.Height*(1.5);
                    // Merges divisions by the smallest power of two whose merged height holds a
                    // padded label. For example, ImgHeigth 400 and fullDeepCount 40 give 10 px; a
                    // 12 px label pads to 18, 18/10 = 1.8, ceil(log2 1.8) = 1, so step is 2. That
                    // gives 20 divisions of 20 px, each with double the depth.
                    if (tfigureH > graduationHeight)//文字太长，要见缝插针
                    {
                        step = (int)(System.Math.Ceiling(Math.Log(tfigureH / graduationHeight, 2.0)));
                        step = (int)(Math.Pow(2.0, step * 1.0));
                        // Integer division: 41 divisions with step 2 give 20, so any leftover
                        // division at the bottom gets no tick.
                        graduationCount = graduationCount / step;
                        graduationHeight *= step;
                        newShiftDepth *= step;
                    }
                    //标尺的刻度
                    float tx = (float)(ImgWidth - 5 - size.Width);
                    float tempY = y;
                    for (var i = 0; i < graduationCount; i++)
                    {
                        y = i * graduationHeight;
                        // Unmerged labels sit half a division below their tick; merged ones sit
                        // half an original division below, so they stay near the top of their
                        // larger block.
                        if (step == 1)
                            tempY = y + graduationHeight / 2;
                        else
                            tempY = y + graduationHeight1 / 2;
                        // Major ticks are 5 px long, ending on the right edge.
                        graphics.DrawLine(blackPen, new PointF(x - 5, y), new PointF(x, y));
                        // Value for tick i; for example, startDepth 100 with a 0.125 step and step
                        // 2 gives 100, 100.25, 100.5 and so on.
                        szFigure = ShareElement.ToString(newShiftDepth * i + (double)startDepth, nFigueNum);
                        graphics.DrawString(szFigure, font, blackBrush, new System.Drawing.PointF(tx, tempY));
                        // The unit goes one padded label height below the last label.
                        if (i == graduationCount - 1)
                        {
                            szFigure = "m";
                            graphics.DrawString(szFigure, font, blackBrush, new System.Drawing.PointF(tx, (float)(tempY + tfigureH)));
                        }
                    }
                    font = null;
                    blackBrush = null;
                    blackPen = null;
                    graphics.Flush();
                    graphics.Dispose();
                }
            }
            renderTarget.AddDirtyRect(new System.Windows.Int32Rect(0, 0, ImgWidth, ImgHeigth));
            renderTarget.Unlock();
            return renderTarget;
        }
        /// <summary>
        /// Draws a horizontal value ruler along the bottom edge, at first with four major divisions
        /// spanning totalvalue and four minor ticks in each. interval serves only to build the
        /// sample label that is measured for spacing. Labels use two decimals, and the optional
        /// unit and name sit one row above them.
        /// </summary>
        public static System.Windows.Media.Imaging.WriteableBitmap DrawTopRuler(double totalvalue, double interval, int ImgWidth, int ImgHeigth, string sRulerName, string sRulerUnit, int DPIX = Resolution, int DPIY = Resolution)
        {
            int graduationCount = 4;//总共有4个大刻度分隔
            double graduationValue = totalvalue / graduationCount;//刻度单元量度值
            // Rounded to whole pixels: ImgWidth 401 gives 100.25 + 0.5 and so 100.
            float graduationWidth = (int)(ImgWidth * 1.0 / graduationCount+0.5);
            float graduationWidth1 = graduationWidth / 5;
            double curvalue = totalvalue + interval;
            string strV = curvalue.ToString("0.00");
            WriteableBitmap renderTarget = DrawImageTool.CreateWriteableBitmap(ImgWidth, ImgHeigth, DPIX, DPIY);
            // Applied after the factory, so ClearType here replaces the Aliased mode set there.
            TextOptions.SetTextFormattingMode(renderTarget, TextFormattingMode.Display);
            TextOptions.SetTextRenderingMode(renderTarget, TextRenderingMode.ClearType);
            renderTarget.Lock();
            using (System.Drawing.Bitmap btmp = new System.Drawing.Bitmap(ImgWidth, ImgHeigth, renderTarget.BackBufferStride, System.Drawing.Imaging.PixelFormat.Format32bppPArgb, renderTarget.BackBuffer))
            {
                // GDI+ sizes point-based fonts from the image resolution, so a 9 pt font at 120
                // DPI has a 15 px em.
                btmp.SetResolution(DPIX, DPIY);    
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(btmp))
                {
                    graphics.Clear(System.Drawing.Color.White);
                    int step = 1;
                    System.Drawing.Brush blackBrush = System.Drawing.Brushes.Black;
                    System.Drawing.Pen blackPen = new System.Drawing.Pen(blackBrush, 1/DPIY);//厚度为1
                    // Baseline along the bottom pixel row.
                    graphics.DrawLine(blackPen, new Point(0, ImgHeigth - 1), new Point(ImgWidth, ImgHeigth - 1));
                    System.Drawing.Font font = new System.Drawing.Font("SimSun", 9.0f);
                    System.Drawing.SizeF size = graphics.MeasureString(strV, font);
                    double tfigureW =(double) size.Width ;
                    // This runs in the opposite direction to the left ruler: when divisions are
                    // wider than a label, they are split by a power of two. For example, 100 px
                    // divisions and 40 px labels give a ratio of 2.5, floor(log2 2.5) = 1, so step
                    // is 2: 8 divisions of 50 px, each half the value.
                    if (graduationWidth > tfigureW)
                    {
                        step = (int)(System.Math.Floor(Math.Log(graduationWidth / tfigureW, 2.0)));
                        step = (int)(Math.Pow(2.0, step * 1.0));
                        graduationCount *= step;                        
                        graduationValue /= step;                        
                        graduationWidth /= step;                        
                    }
                    // Minor tick spacing is worked out again after a possible split, so there are
                    // always five sub-intervals per drawn division.
                    graduationWidth1 = graduationWidth / 5;

                    //标尺的刻度
                    System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
                    stringFormat.Alignment = System.Drawing.StringAlignment.Near;
                    // Label row top, chosen so the text ends 5 px above the bottom edge, clear of
                    // the 5 px major ticks.
                    int tplaceY = (int)(ImgHeigth - 5 - size.Height);
                    int tempx = 0;
                    float tempy = 0;
                    float tempY1 = ImgHeigth;
                    
                    for (int i = 0; i < graduationCount; i++)
                    {
                        // Despite its name, this is the x position of major tick i.
                        tempy = graduationWidth * i;
                        graphics.DrawLine(blackPen, new PointF(tempy, tempY1 - 5), new PointF(tempy, tempY1));
                        // Four minor ticks, each 3 px long, at the fifths of the division.
                        for (int j = 1; j < 5; j++)
                        {
                            float tx = tempy + (j * graduationWidth1);
                            graphics.DrawLine(blackPen, new PointF(tx, tempY1 - 3), new PointF(tx, tempY1));
                        }
                        // For example, totalvalue 100 with step 2 gives labels 0.00, 12.50 …
                        // 87.50; the loop stops before graduationCount, so no tick or label is
                        // drawn at totalvalue itself.
                        curvalue = i * graduationValue;
                        strV = curvalue.ToString("0.00");
                        size = graphics.MeasureString(strV, font);
                        // Centres the label on its tick using that label's own measured width.
                        tempx = (int)(tempy - size.Width / 2);
                        graphics.DrawString(strV, font, blackBrush, new Point(tempx, tplaceY), stringFormat);
                    }
                    // Moves up one label height for the unit and name row; size here is from the
                    // last value label.
                    tplaceY -= (int)(size.Height);
                    //单位
                    if (!string.IsNullOrEmpty(sRulerUnit))
                    {
                        size = graphics.MeasureString(sRulerUnit, font);
                        // The unit's left edge sits at half its own width from the image's left
                        // edge.
                        tempx = (int)(size.Width / 2);
                        graphics.DrawString(sRulerUnit, font, blackBrush, new Point(tempx, tplaceY), stringFormat);
                    }
                    //名称
                    if (!string.IsNullOrEmpty(sRulerName))
                    {
                        size = graphics.MeasureString(sRulerName, font);
                        // Centres the name on four times the current division width; after a split
                        // to 50 px divisions, that is x = 200.
                        tempx = (int)(graduationWidth*4 - size.Width / 2);
                        graphics.DrawString(sRulerName, font, blackBrush, new Point(tempx, tplaceY), stringFormat);
                    }
                    font = null;
                    blackBrush = null;
                    blackPen = null;
                    graphics.Flush();
                    graphics.Dispose();
                }
            }
            renderTarget.AddDirtyRect(new System.Windows.Int32Rect(0, 0, ImgWidth, ImgHeigth));
            renderTarget.Unlock();
            return renderTarget;
        }
        //绘制标尺的一半边框
        public static void DrawHalfBorder(System.Drawing.Graphics backBufferGraphics, float x1, float y1, float x2, float y2, System.Drawing.Pen pen, bool bLeftTop)
        {
            if (bLeftTop)
            {
                backBufferGraphics.DrawLine(pen, new PointF(x1, y2), new PointF(x1, y1));
                backBufferGraphics.DrawLine(pen, new PointF(x1, y1), new PointF(x2, y1));
            }
            else
            {
                backBufferGraphics.DrawLine(pen, new PointF(x2, y1), new PointF(x2, y2));
                backBufferGraphics.DrawLine(pen, new PointF(x2, y2), new PointF(x1, y2));
            }
        }
        /// <summary>
        /// Same as the corner overload, but the box is given as origin and integer size, so the far
        /// corner is (x + w, y + h).
        /// </summary>
        public static void DrawHalfBorder(System.Drawing.Graphics backBufferGraphics, float x, float y, int w, int h, System.Drawing.Pen pen, bool bLeftTop)
        {
            if (bLeftTop)
            {
                backBufferGraphics.DrawLine(pen, new PointF(x, y + h), new PointF(x, y));
                backBufferGraphics.DrawLine(pen, new PointF(x, y), new PointF(x + w, y));
            }
            else
            {
                backBufferGraphics.DrawLine(pen, new PointF(x + w, y), new PointF(x + w, y + h));//右
                backBufferGraphics.DrawLine(pen, new PointF(x + w, y + h), new PointF(x, y + h));//下
            }
        }
        /// <summary>
        /// Draws text with alignment 0 = Near, 2 = Far and any other value = Center. With
        /// allowWrap, the text wraps inside the w×h rectangle and is centred vertically by
        /// LineAlignment. Without it, the text is drawn from a point, so the alignment is relative
        /// to x (Center centres the text on x) and w is not used.
        /// </summary>
        public static void DrawMyString(System.Drawing.Graphics backBufferGraphics, string sValue, float x, float y, float w, float h, System.Drawing.Font font, System.Drawing.Brush brush, int aliment = 0, bool allowWrap = false)
        {
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            if (aliment == 0)
                stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            else if (aliment == 2)
                stringFormat.Alignment = System.Drawing.StringAlignment.Far;
            else
                stringFormat.Alignment = System.Drawing.StringAlignment.Center;
            stringFormat.LineAlignment = allowWrap ? System.Drawing.StringAlignment.Center : System.Drawing.StringAlignment.Near;
            System.Drawing.SizeF size = backBufferGraphics.MeasureString(sValue, font);
            float tx = x;
            // Vertical centring by hand for the point case: h 30 with a text height of 14 gives ty
            // = y + 8.
            float ty = y + (h - size.Height) / 2;
            if (allowWrap)
            {
                backBufferGraphics.DrawString(sValue, font, brush, new System.Drawing.RectangleF(x, y, w, h), stringFormat);
            }
            else
            {
                backBufferGraphics.DrawString(sValue, font, brush, new System.Drawing.PointF(tx, ty), stringFormat);
            }
        }
        /// <param name="bitmap">The bitmap to save.</param>
        /// <param name="filename">Name of the file to create.</param>
        /// <param name="format">The format of image to create.</param>
        public static void GenerateImage(System.Windows.Media.Imaging.BitmapSource bitmap, string filename, ImageFormat format = ImageFormat.BMP)
        {
            BitmapEncoder encoder = null;

            switch (format)
            {
                case ImageFormat.JPG:
                    encoder = new JpegBitmapEncoder();
                    break;
                case ImageFormat.PNG:
                    encoder = new PngBitmapEncoder();
                    break;
                case ImageFormat.BMP:
                    encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                    break;
                case ImageFormat.GIF:
                    encoder = new GifBitmapEncoder();
                    break;
                case ImageFormat.TIF:
                    encoder = new TiffBitmapEncoder();
                    break;
                default:
                    throw new InvalidOperationException();
            }
            // BitmapFrame.Create takes the bitmap as the only frame, so GIF and TIFF output has
            // one page.
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmap));
            using (Stream fs = File.Create(filename))
            {
                encoder.Save(fs);
                fs.Close();
            }
            encoder = null;
        }
        /// <param name="bitmap">The bitmap to save.</param>
        /// <param name="filename">Name of the file to create.</param>
        /// <param name="format">The format of image to create.</param>
        public static void GenerateImage(System.Windows.Media.Imaging.BitmapSource bitmap, string filename, string format = "BMP")
        {
            BitmapEncoder encoder = null;

            switch (format)
            {
                case "JPG":
                    encoder = new JpegBitmapEncoder();
                    break;
                case "PNG":
                    encoder = new PngBitmapEncoder();
                    break;
                case "BMP":
                    encoder = new System.Windows.Media.Imaging.BmpBitmapEncoder();
                    break;
                case "GIF":
                    encoder = new GifBitmapEncoder();
                    break;
                case "TIF":
                    encoder = new TiffBitmapEncoder();
                    break;
                default:
                    throw new InvalidOperationException();
            }
            encoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(bitmap));
            using (Stream fs = File.Create(filename))
            {
                encoder.Save(fs);
                fs.Close();
            }
            encoder = null;
        }
        /// <summary>
        /// 粘贴图像，原位置相当于拥有（不能截断，否则会出现异常）的（0,0）
        /// </summary>
        public static void PasteToBitmap(WriteableBitmap src, WriteableBitmap dst, int dstX, int dstY)
        {
            // Every rejected case returns with no error and leaves dst unchanged.
            if (src == null || dst == null)
                return;
            if (src.Format != dst.Format)
                return;
            // The whole source must fit: a 100 px wide source at dstX 120 in a 200 px target needs
            // 220 px, so nothing is copied.
            if (src.PixelWidth + dstX > dst.PixelWidth) return;
            if (src.PixelHeight + dstY > dst.PixelHeight) return;
            // Bytes of the whole source buffer; for example, 100 px at 4 bytes per pixel is a 400
            // stride, and 50 rows make 20000 bytes.
            int srcBufferSize = src.BackBufferStride * src.PixelHeight;
            dst.Lock();
            // Copies the full source rectangle so that its top-left lands at (dstX, dstY) in dst.
            dst.WritePixels(new System.Windows.Int32Rect(0, 0, src.PixelWidth, src.PixelHeight), src.BackBuffer, srcBufferSize, src.BackBufferStride, dstX, dstY);
            dst.Unlock();
        }

        /// <summary>
        /// DrawLeftRuler's algorithm drawn into a caller's Graphics, shifted down by RulerY, with
        /// no bitmap creation or clearing; the spine spans RulerY to RulerY + RulerHeigth.
        /// </summary>
        private static void DrawLeftRuler1(System.Drawing.Graphics graphics, float startDepth, float shiftDepth, int Realdeepcount, int fullDeepCount, float RulerY, int RulerWidth, int RulerHeigth)
        {
            double newShiftDepth = shiftDepth * 1.0 / 1000.0;
            int graduationCount = fullDeepCount;
            float graduationHeight = RulerHeigth * 1.0f / fullDeepCount;//刻度单元的高度
            float graduationHeight1 = graduationHeight;
            double newStartDepth = (double)startDepth + Realdeepcount * newShiftDepth;
            int step = 1;
            int nFigueNum = ShareElement.GetDecimalNum(newShiftDepth);
            string szFigure = ShareElement.ToString(newStartDepth, nFigueNum);
            System.Drawing.Pen blackPen = System.Drawing.Pens.Black;
            System.Drawing.Brush blackBrush = System.Drawing.Brushes.Black;
            graphics.DrawLine(blackPen, new PointF(RulerWidth - 1, RulerY), new PointF(RulerWidth - 1, RulerHeigth + RulerY));
            float x = RulerWidth;
            float y = 0;//刻度的纵坐标起点
            System.Drawing.Font font = new System.Drawing.Font("SimSun", 9.0f);
            System.Drawing.SizeF size = graphics.MeasureString(szFigure, font);
            double tfigureH = size.Height * (1.5);
            if (tfigureH > graduationHeight)//文字太长，要见缝插针
            {
                step = (int)(System.Math.Ceiling(Math.Log(tfigureH / graduationHeight, 2.0)));
                step = (int)(Math.Pow(2.0, step * 1.0));
                graduationCount = graduationCount / step;
                graduationHeight *= step;
                newShiftDepth *= step;
            }
            //标尺的刻度
            float tx = (float)(RulerWidth - 5 - size.Width);
            float tempY = y;
            for (var i = 0; i < graduationCount; i++)
            {
                y = i * graduationHeight + RulerY;
                if (step == 1)
                    tempY = y + graduationHeight / 2;
                else
                    tempY = y + graduationHeight1 / 2;
                graphics.DrawLine(blackPen, new PointF(x - 5, y), new PointF(x, y));
                szFigure = ShareElement.ToString(newShiftDepth * i + (double)startDepth, nFigueNum);
                graphics.DrawString(szFigure, font, blackBrush, new System.Drawing.PointF(tx, tempY));
                if (i == graduationCount - 1)
                {
                    szFigure = "m";
                    graphics.DrawString(szFigure, font, blackBrush, new System.Drawing.PointF(tx, (float)(tempY + tfigureH)));
                }
            }
            font = null;
            blackBrush = null;
            blackPen = null;
        }
        /// <summary>
        /// Variant that takes its label values from graduations instead of computing them. Merging
        /// does not drop ticks: every division still gets a tick, and step only decides that every
        /// step-th one is labelled. With Count 10 and step 4, labels go at ticks 0, 4 and 8, and
        /// tick 9 carries "m".
        /// </summary>
        private static void DrawLeftRuler11(System.Drawing.Graphics graphics, float startDepth, float shiftDepth, float[] graduations, int graduationCount, float RulerY, int RulerWidth, int RulerHeigth)
        {
            int Count = graduationCount;
            float graduationHeight = RulerHeigth * 1.0f / graduationCount;//刻度单元的高度
            double newShiftDepth = shiftDepth * 1.0 / 1000.0;
            // Sample label for measuring: the value at the ruler's far end, with two decimals.
            double nextValue = ((double)startDepth + graduationCount * newShiftDepth);
            int step = 1;
            int narrow = 2;
            string szFigure = ShareElement.ToString(nextValue, narrow);
            System.Drawing.Pen blackPen = System.Drawing.Pens.Black;
            System.Drawing.Brush blackBrush = System.Drawing.Brushes.Black;
            graphics.DrawLine(blackPen, new PointF(RulerWidth - 1, RulerY), new PointF(RulerWidth - 1, RulerHeigth + RulerY));
            float x = RulerWidth;
            float y = 0;//刻度的纵坐标起点
            System.Drawing.Font font = new System.Drawing.Font("SimSun", 9.0f);
            System.Drawing.SizeF size = graphics.MeasureString(szFigure, font);
            double tfigureH = size.Height * (1.5);
            if (tfigureH > graduationHeight)//文字太长，要见缝插针
            {
                step = (int)(System.Math.Ceiling(Math.Log(tfigureH / graduationHeight, 2.0)));
                step = (int)(Math.Pow(2.0, step * 1.0));
            }
            //标尺的刻度
            float tx = (float)(RulerWidth - 5 - size.Width);
            float tempY = y;
            for (var i = 0; i < Count; i++)
            {
                y = i * graduationHeight + RulerY;
                // Both branches centre the text vertically in its division: a 20 px division with
                // a 12 px label puts it 4 px below the tick.
                if (step == 1)
                    tempY = y + (graduationHeight - size.Height) / 2;
                else
                    tempY = y + (graduationHeight - size.Height) / 2;
                graphics.DrawLine(blackPen, new PointF(x - 5, y), new PointF(x, y));
                // Skipping the last tick leaves room for the "m"; graduations is read only at the
                // labelled indices below Count - 1.
                if (i % step == 0 && i != Count - 1)
                {
                    double curvalue = graduations[i];
                    // Decimal count is worked out per value here, so labels can differ in
                    // precision.
                    narrow = ShareElement.GetDecimalNum(curvalue);
                    szFigure = ShareElement.ToString(curvalue, narrow);
                    graphics.DrawString(szFigure, font, blackBrush, new PointF(tx, tempY));
                }
                if (i == Count - 1)
                {
                    szFigure = "m";
                    graphics.DrawString(szFigure, font, blackBrush, new PointF(tx, tempY));
                }
            }
            font = null;
            blackBrush = null;
            blackPen = null;
        }
        /// <summary>
        /// Variant that adds four minor ticks per division, like the top ruler, and draws each
        /// label level with its tick rather than below it.
        /// </summary>
        private static void DrawLeftRuler2(System.Drawing.Graphics graphics, float startDepth, float shiftDepth, int Realdeepcount, int fullDeepCount, float RulerY, int rulerWidth, int rulerHeight)
        {
            double newShiftDepth = shiftDepth * 1.0 / 1000.0;
            int graduationCount = fullDeepCount;
            float graduationHeight = rulerHeight * 1.0f / fullDeepCount;//刻度单元的高度
            // Sample value for measuring only: the step times Realdeepcount + 1, without
            // startDepth.
            double newStartDepth = newShiftDepth * Realdeepcount + newShiftDepth;
            int step = 1;
            int narrow = ShareElement.GetDecimalNum(newShiftDepth);
            string szFigure = ShareElement.ToString(newStartDepth, narrow);
            System.Drawing.Pen blackPen = System.Drawing.Pens.Black;
            System.Drawing.Brush blackBrush = System.Drawing.Brushes.Black;
            graphics.DrawLine(blackPen, new PointF(rulerWidth - 1, RulerY), new PointF(rulerWidth - 1, rulerHeight + RulerY));
            float x = rulerWidth;
            float y = 0;//刻度的纵坐标起点
            System.Drawing.Font font = new System.Drawing.Font("SimSun", 9.0f);
            System.Drawing.SizeF size = graphics.MeasureString(szFigure, font);
            double tfigureH = size.Height * (1.5);
            if (tfigureH > graduationHeight)//文字太长，要见缝插针
            {
                step = (int)(System.Math.Ceiling(Math.Log(tfigureH / graduationHeight, 2.0)));
                step = (int)(Math.Pow(2.0, step * 1.0));
                graduationCount = graduationCount / step;
                graduationHeight *= step;
                newShiftDepth *= step;
            }
            //标尺的刻度
            float tempx = graduationHeight / 5;
            float tx = (float)(rulerWidth - 5 - size.Width);
            for (var i = 0; i < graduationCount; i++)
            {
                y = i * graduationHeight + RulerY;
                graphics.DrawLine(blackPen, new PointF(x - 5, y), new PointF(x, y));
                for (int j = 1; j < 5; j++)
                {
                    float ty = y + (j * tempx);
                    graphics.DrawLine(blackPen, new PointF(x - 3, ty), new PointF(x, ty));
                }
                // Labels still count from startDepth with the merged step.
                szFigure = ShareElement.ToString(startDepth + i * newShiftDepth, narrow);
                graphics.DrawString(szFigure, font, blackBrush, new PointF(tx, y));
                if (i == graduationCount - 1)
                {
                    szFigure = "m";
                    graphics.DrawString(szFigure, font, blackBrush, new PointF(tx, (float)(y + tfigureH)));
                }
            }
            font = null;
            blackBrush = null;
            blackPen = null;
        }
        //绘制上面的标尺
        private static void DrawTopRuler(System.Drawing.Graphics graphics, double totalvalue, double interval, float RulerX, string sRulerUnit, int rulerWidth, int rulerHeight)
        {
            int graduationCount = 4;//总共有4个大刻度分隔
            double graduationValue = totalvalue / graduationCount;//刻度单元量度值
            float graduationWidth = (int)(rulerWidth * 1.0 / graduationCount + 0.5);
            float graduationWidth1 = graduationWidth / 5;
            double curvalue = totalvalue + interval;
            string strV = curvalue.ToString("0.00");
            int step = 1;
            System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Brushes.Black, 1.0f);
            graphics.DrawLine(blackPen, new PointF(RulerX, rulerHeight - 1), new PointF(rulerWidth + RulerX, rulerHeight - 1));
            System.Drawing.Font font = new System.Drawing.Font("SimSun", 9.0f);
            System.Drawing.SizeF size = graphics.MeasureString(strV, font);
            // The 1.5 padding makes splitting need a wider gap than in the public DrawTopRuler.
            // For example, 100 px divisions and 30 px labels give 100/45 ≈ 2.2, so step is 2.
            double tfigureW = (double)size.Width * 1.5;
            if (graduationWidth > tfigureW)
            {

                step = (int)(System.Math.Floor(Math.Log(graduationWidth / tfigureW, 2.0)));
                step = (int)(Math.Pow(2.0, step * 1.0));
                graduationCount *= step;
                graduationValue /= step;
                graduationWidth /= step;
            }
            graduationWidth1 = graduationWidth / 5;
            //标尺的刻度
            System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();
            stringFormat.Alignment = System.Drawing.StringAlignment.Near;
            int tplaceY = (int)(rulerHeight - 5 - size.Height);
            int tempx = 0;
            float tempy = 0;
            float tempY1 = rulerHeight;
            for (int i = 0; i < graduationCount; i++)
            {
                tempy = graduationWidth * i + RulerX;
                graphics.DrawLine(blackPen, new PointF(tempy, tempY1 - 5), new PointF(tempy, tempY1));
                for (int j = 1; j < 5; j++)
                {
                    float tx = tempy + (j * graduationWidth1);
                    graphics.DrawLine(blackPen, new PointF(tx, tempY1 - 3), new PointF(tx, tempY1));
                }
                curvalue = i * graduationValue;
                // Labels use the "0" format, so 12.5 shows as 13 under the standard .NET rounding
                // for custom formats.
                strV = curvalue.ToString("0");
                size = graphics.MeasureString(strV, font);
                tempx = (int)(tempy - size.Width / 2);
                graphics.DrawString(strV, font, System.Drawing.Brushes.Black, new Point(tempx, tplaceY), stringFormat);
            }
            tplaceY -= (int)(size.Height);
            //单位
            if (!string.IsNullOrEmpty(sRulerUnit))
            {
                size = graphics.MeasureString(sRulerUnit, font);
                tempx = (int)(size.Width / 2);
                graphics.DrawString(sRulerUnit, font, System.Drawing.Brushes.Black, new Point(tempx, tplaceY), stringFormat);
            }
            font = null;
            blackPen = null;
        }
        /// <summary>
        /// Draws szTitle in bold at the top, centred on width / 2: DrawMyString with alignment 1
        /// and no wrap centres the text on that x and vertically within TitleHeight.
        /// </summary>
        private static void DrawGraphTitle(System.Drawing.Graphics graphics, int width, string szTitle)
        {
            System.Drawing.Font TitleFont = DrawImageTool.GetTitleFont();
            System.Drawing.SolidBrush SolidBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            DrawImageTool.DrawMyString(graphics, szTitle, width / 2, 0f, width, DrawImageTool.TitleHeight, TitleFont, SolidBrush, 1, false);
            TitleFont = null;
            SolidBrush = null;
        }
        private static System.Drawing.Font GetTitleFont()
        {
            // A new Font on each call, sized in points from TitleFontSize.
            return new System.Drawing.Font("SimSun", DrawImageTool.TitleFontSize, FontStyle.Bold);
        }
        private static float TitleHeight
        {
            get
            {
                // Converts the title point size to pixels at 96 DPI with a 1.5 margin: 10 pt gives
                // 10 × 96 × 1.5 / 72 = 20 px.
                return (float)DrawImageTool.TitleFontSize * DrawImageTool.ReportResolution * (1.5f) / 72f;
            }
        }
    }

}
