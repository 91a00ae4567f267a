/*
 * Holds the print layout settings as eleven model objects, raises PropertyChanged when a model is
 * replaced through its property, and derives the printable area from those models.
 * MainViewPageHeight and MainViewPageWidth subtract margins, header space and footer space from
 * the paper size, and CalculateFooterHeight supplies the footer part by counting enabled footer
 * lines. UsedPageWidth and UsedPageHeight turn those millimeter sizes into pixels at 96 dpi
 * through MillimetersToPixels. The copy constructor, Copy and SetValue write backing fields
 * directly, so they never notify listeners. The remaining helpers convert between centimeters,
 * millimeters, points and pixels.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TELVILIA
{
    /// <summary>
    /// A bound settings view is notified only when a whole model object is swapped through a
    /// property here; this class raises nothing for changes made inside a model.
    /// </summary>
    public class PrintPageInfo : INotifyPropertyChanged
    {
        #region 构造函数
        /// <summary>
        /// Takes every model straight from others, so the new object starts with the source's
        /// models rather than fresh ones from the parameterless constructor; a null others throws
        /// NullReferenceException on the first read.
        /// </summary>
        public PrintPageInfo(PrintPageInfo others)
        {
            _tableHeaderModel = others.TableHeaderModel;
            _curveStyleModel = others.CurveStyleModel;
            _titleAndCoordinateModel = others.TitleAndCoordinateModel;
            _markAndBackgroundModel = others.MarkAndBackgroundModel;
            _tableStyleModel = others.TableStyleModel;
            _paperModel = others.PaperModel;
            _paperMarginsModel = others.PaperMarginsModel;
            _paperNumModel = others.PaperNumModel;
            _paperHeaderFooterModel = others.PaperHeaderFooterModel;
            _curvePartModel = others.CurvePartModel;
            _tablePartModel = others.TablePartModel;
        }
        /// <summary>
        /// Same assignments as the copy constructor but on an existing object; because it writes
        /// fields rather than properties, no PropertyChanged fires and bound views are not told
        /// that the models changed.
        /// </summary>
        public void Copy(PrintPageInfo others)
        {
            _tableHeaderModel = others.TableHeaderModel;
            _curveStyleModel = others.CurveStyleModel;
            _titleAndCoordinateModel = others.TitleAndCoordinateModel;
            _markAndBackgroundModel = others.MarkAndBackgroundModel;
            _tableStyleModel = others.TableStyleModel;
            _paperModel = others.PaperModel;
            _paperMarginsModel = others.PaperMarginsModel;
            _paperNumModel = others.PaperNumModel;
            _paperHeaderFooterModel = others.PaperHeaderFooterModel;
            _curvePartModel = others.CurvePartModel;
            _tablePartModel = others.TablePartModel;
        }
        #endregion
        #region 模型属性
        /// <summary>
        /// Backing fields for the eleven models; the parameterless constructor fills all of them,
        /// and the copy constructor, Copy and SetValue overwrite them without notification.
        /// </summary>
        TableHeaderModel _tableHeaderModel;
        CurveStyleModel _curveStyleModel;
        TitleAndCoordinateModel _titleAndCoordinateModel;
        MarkAndBackgroundModel _markAndBackgroundModel;
        TELVILIA.Print.Models.TableStyleModel _tableStyleModel;
        PaperModel _paperModel;
        PaperMarginsModel _paperMarginsModel;
        PaperNumModel _paperNumModel;
        PaperHeaderFooterModel _paperHeaderFooterModel;
        CurvePartModel _curvePartModel;
        TablePartModel _tablePartModel;

        public TableHeaderModel TableHeaderModel
        {
            get => _tableHeaderModel;
            set
            {
                // Notifies only when != reports the assigned model as different, so assigning the
                // current one again raises nothing; every other model property follows the same
                // pattern.
                if (_tableHeaderModel != value)
                {
                    _tableHeaderModel = value;
                    OnPropertyChanged("TableHeaderModel");
                }
            }
        }
        public CurveStyleModel CurveStyleModel
        {
            get => _curveStyleModel;
            set
            {
                if (_curveStyleModel != value)
                {
                    _curveStyleModel = value;
                    OnPropertyChanged("CurveStyleModel");
                }
            }
        }
        public TitleAndCoordinateModel TitleAndCoordinateModel
        {
            get => _titleAndCoordinateModel;
            set
            {
                if (_titleAndCoordinateModel != value)
                {
                    _titleAndCoordinateModel = value;
                    OnPropertyChanged("TitleAndCoordinateModel");
                }
            }
        }
        public MarkAndBackgroundModel MarkAndBackgroundModel
        {
            get => _markAndBackgroundModel;
            set
            {
                if (_markAndBackgroundModel != value)
                {
                    _markAndBackgroundModel = value;
                    OnPropertyChanged("MarkAndBackgroundModel");
                }
            }
        }
        public TELVILIA.Print.Models.TableStyleModel TableStyleModel
        {
            get => _tableStyleModel;
            set
            {
                if (_tableStyleModel != value)
                {
                    _tableStyleModel = value;
                    OnPropertyChanged("TableStyleModel");
                }
            }
        }
        public PaperModel PaperModel
        {
            get => _paperModel;
            set
            {
                if (_paperModel != value)
                {
                    _paperModel = value;
                    OnPropertyChanged("PaperModel");
                }
            }
        }
        public PaperMarginsModel PaperMarginsModel
        {
            get => _paperMarginsModel;
            set
            {
                if (_paperMarginsModel != value)
                {
                    _paperMarginsModel = value;
                    OnPropertyChanged("PaperMarginsModel");
                }
            }
        }
        public PaperNumModel PaperNumModel
        {
            get => _paperNumModel;
            set
            {
                if (_paperNumModel != value)
                {
                    _paperNumModel = value;
                    OnPropertyChanged("PaperNumModel");
                }
            }
        }
        public PaperHeaderFooterModel PaperHeaderFooterModel
        {
            get => _paperHeaderFooterModel;
            set
            {
                if (_paperHeaderFooterModel != value)
                {
                    _paperHeaderFooterModel = value;
                    OnPropertyChanged("PaperHeaderFooterModel");
                }
            }
        }
        public CurvePartModel CurvePartModel
        {
            get => _curvePartModel;
            set
            {
                if (_curvePartModel != value)
                {
                    _curvePartModel = value;
                    OnPropertyChanged("CurvePartModel");
                }
            }
        }
        public TablePartModel TablePartModel
        {
            get => _tablePartModel;
            set
            {
                if (_tablePartModel != value)
                {
                    _tablePartModel = value;
                    OnPropertyChanged("TablePartModel");
                }
            }
        }
        /// <summary>
        /// A public field rather than a property, so replacing or editing it raises no change
        /// notification; each instance builds its own array.
        /// </summary>
        public string[] FontTypeList = new string[] { "Arial", "Times New Roman", "微软雅黑", "宋体", "隶书", "黑体", "华文仿宋", "华文隶书", "华文行楷", "华文中宋" };//字体类型下拉菜单

        /// <summary>
        /// Fixed values with getters only; they do not depend on any model and cannot be set.
        /// </summary>
        public int HeaderToTop { get => 57; }//页眉距上边距
        public int FooterToBottom { get => 66; }//页脚距下边距 66
        public int MaxCharCountPerLine { get => 30; }//一行最大字数,页脚用到
        #endregion

        #region 构造和赋值
        /// <summary>
        /// 无参构造
        /// </summary>
        public PrintPageInfo()
        {
            // Goes through the setters, which raise PropertyChanged, but no handler can be
            // attached while the constructor is still running, so nothing is notified.
            TableHeaderModel = new TableHeaderModel();
            CurveStyleModel = new CurveStyleModel();
            TitleAndCoordinateModel = new TitleAndCoordinateModel();
            MarkAndBackgroundModel = new MarkAndBackgroundModel();
            TableStyleModel = new TELVILIA.Print.Models.TableStyleModel();
            PaperModel = new PaperModel();
            PaperMarginsModel = new PaperMarginsModel();
            PaperNumModel = new PaperNumModel();
            PaperHeaderFooterModel = new PaperHeaderFooterModel();
            CurvePartModel = new CurvePartModel();
            TablePartModel = new TablePartModel();
        }
        /// <summary>
        /// 用对象赋值
        /// </summary>
        public void SetValue(PrintPageInfo printPageInfo)
        {
            // The table header model keeps its own instance and only these three members are
            // copied into it, whereas every other model below is replaced by the source's object;
            // none of this raises PropertyChanged.
            _tableHeaderModel.Headfont = printPageInfo.TableHeaderModel.Headfont;
            _tableHeaderModel.HeadFontHeight = printPageInfo.TableHeaderModel.HeadFontHeight;
            _tableHeaderModel.IsStayTheSame = printPageInfo.TableHeaderModel.IsStayTheSame;
            _curveStyleModel = printPageInfo.CurveStyleModel;
            _titleAndCoordinateModel = printPageInfo.TitleAndCoordinateModel;
            _markAndBackgroundModel = printPageInfo.MarkAndBackgroundModel;
            _tableStyleModel = printPageInfo.TableStyleModel;
            _paperModel = printPageInfo.PaperModel;
            _paperMarginsModel = printPageInfo.PaperMarginsModel;
            _paperNumModel = printPageInfo.PaperNumModel;
            _paperHeaderFooterModel = printPageInfo.PaperHeaderFooterModel;
            _curvePartModel = printPageInfo.CurvePartModel;
            _tablePartModel = printPageInfo.TablePartModel;
        }
        #endregion
        /// <summary>
        /// 产生一段图，一张表（打印的实际纸张高度）
        /// </summary>
        public float MainViewPageHeight
        {
            get
            {
                // Takes the larger of top margin and header-footer distance, then the larger of
                // bottom margin and the computed footer height. Example: height 297, top margin
                // 20, distance 10, bottom margin 15 and two footer lines (footer 20) give 297 - 20
                // - 20 = 257. The result is not clamped at zero.
                return PaperModel.PaperHeight - Math.Max(PaperMarginsModel.TopMargin, PaperHeaderFooterModel.HeaderFooterDistance) - Math.Max(PaperMarginsModel.BottomMargin, CalculateFooterHeight());
            }
        }
        /// <summary>
        /// 绘制的实际纸张宽度
        /// </summary>
        public float MainViewPageWidth
        {
            get
            {
                // Width has no header or footer terms: for example 210 - 20 - 20 = 170.
                return (PaperModel.PaperWidth - PaperMarginsModel.LeftMargin - PaperMarginsModel.RightMargin);
            }
        }
        /// <summary>
        /// 实际绘制的宽度
        /// </summary>
        public float UsedPageWidth
        {
            // Converts at 96 dpi rather than the helper's 120 dpi default; 170 mm gives 170 / 25.4
            // * 96 ≈ 642.5 pixels.
            get { return (float)MillimetersToPixels(MainViewPageWidth, 96f); }
        }
        /// <summary>
        /// 实际绘制的高度
        /// </summary>
        public float UsedPageHeight
        {
            // Same 96 dpi conversion for the height, so 257 mm gives about 971.3 pixels.
            get { return (float)MillimetersToPixels(MainViewPageHeight, 96f); }
        }


        /// <summary>
        /// Counts up to three footer lines (IsPrintTest, IsCheckFoot and a nonzero
        /// PagenumPrintIndex) and gives each one HeaderFooterDistance of height. With none enabled
        /// it returns 0, so the bottom margin alone decides the footer space in MainViewPageHeight.
        /// </summary>
        public float CalculateFooterHeight()
        {
            int lineCount = 0;
            if (TablePartModel.IsPrintTest)
            {
                lineCount++;
            }
            if (PaperHeaderFooterModel.IsCheckFoot)
            {
                lineCount++;
            }
            if (PaperNumModel.PagenumPrintIndex != 0)
            {
                lineCount++;
            }
            return lineCount * PaperHeaderFooterModel.HeaderFooterDistance;
        }

        #region 单位转换
        /// <summary>
        /// 厘米转换为点
        /// </summary>
        /// <param name="dCentimeters">厘米</param>
        /// <returns>点</returns>
        public double CentimetersToPoints(double dCentimeters)
        {
            // Uses 28.35 points per centimeter, close to 72 / 2.54; PointsToCentimeters divides by
            // the same factor, so the two invert each other.
            return dCentimeters * 28.35d;
        }

        /// <summary>
        /// 点转换为厘米
        /// </summary>
        /// <param name="dPoints">点</param>
        /// <returns>厘米</returns>
        public double PointsToCentimeters(double dPoints)
        {
            return dPoints / 28.35d;
        }

        /// <summary>
        /// 毫米转换为点
        /// </summary>
        /// <param name="dMillimeters">毫米</param>
        /// <returns>点</returns>
        public double MillimetersToPoints(float dMillimeters)
        {
            // Uses 2.83 points per millimeter, a different factor from the centimeter pair's 28.35
            // / 10, so 10 mm here gives 28.3 points while 1 cm above gives 28.35.
            return dMillimeters * 2.83f;
        }

        /// <summary>
        /// 点转换为毫米
        /// </summary>
        /// <param name="dPoints">点</param>
        /// <returns>毫米</returns>
        public double PointsToMillimeters(float dPoints)
        {
            return dPoints / 2.83f;
        }
        /// <summary>
        /// 像素转换为点
        /// </summary>
        /// <param name="dPixels">像素</param>
        /// <param name="dpi">横向或纵向每英寸上的像素数</param>
        /// <returns>点</returns>
        public double PixelsToPoints(float dPixels, float dpi = 120f)
        {
            // Divides by dpi to get inches, then multiplies by 72 points per inch; at the 120 dpi
            // default, 120 pixels give 72 points. A dpi of 0 yields infinity or NaN under float
            // arithmetic rather than an exception.
            return dPixels / dpi * 72;
        }

        /// <summary>
        /// 点转换为像素
        /// </summary>
        /// <param name="dPoints">点</param>
        /// <param name="dpi">横向或纵向每英寸上的像素数</param>
        /// <returns>像素</returns>
        public double PointsToPixels(float dPoints, float dpi = 120f)
        {
            return dPoints / 72 * dpi;
        }

        /// <summary>
        /// 毫米转换为像素
        /// </summary>
        /// <param name="dMillimeters">毫米</param>
        /// <param name="dpi">横向或纵向每英寸上的像素数</param>
        /// <returns>像素</returns>
        public double MillimetersToPixels(float dMillimeters, float dpi = 120f)
        {
            // Divides by 25.4 millimeters per inch and multiplies by dpi: 25.4 mm is 120 pixels at
            // the default and 96 pixels at the value the page-size properties pass.
            return dMillimeters / 25.4f * dpi;
        }
        /// <summary>
        /// 像素转换为毫米
        /// </summary>
        /// <param name="dPixels">像素</param>
        /// <param name="dpi">横向或纵向每英寸上的像素数</param>
        /// <returns>毫米</returns>
        public static double PixeslToMillimeters(float dPixels, float dpi = 120)
        {
            // Inverse of MillimetersToPixels; it is static, unlike the other helpers, so it can be
            // called without an instance.
            return dPixels / dpi * 25.4f;
        }
        #endregion
        /// <summary>
        /// 通知观察者模型发生变化，每一个属性被修改时都需要调用。
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
