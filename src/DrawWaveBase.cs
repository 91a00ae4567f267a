/*
 * Builds pile-test curve series from a project and paints them with GDI+. The result goes either
 * into a WriteableBitmap that OnRender shows, or into a BMP or metafile for export. SetValue or
 * DrawCurveValue stores the project and curve index and calls GetData, which rebuilds every
 * series, picks one with its labels, log flags and axis side, and lets InitMaxXY fix the axis
 * ranges. A change to size or IsReDraw queues RefreshCurve, and its DrawWaves paints the title,
 * axes, grid, curve and marks in that order. That order matters because drawing the axes fills
 * RectAxisData, which the later steps and the mouse hit tests read. Dragged points and
 * context-menu commands write back to the project data and rebuild the table.
 */
using Newtonsoft.Json;
using TELVILIA.Views.PopWindow;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TELVILIA
{
    /// <summary>
    /// 曲线绘制控件 继承FrameworkElement
    /// </summary>
    public class DrawWaveBase : FrameworkElement
    {
        /// <summary>
        /// 整体数据
        /// </summary>
        private CDataShow dataShow;
        /// <summary>
        /// 是否脏页面，即需要刷新画面
        /// </summary>
        private bool _bsampleStatusDirty;
        /// <summary>
        /// 画曲线图的真实height
        /// </summary>
        private double _FactualHeight;
        /// <summary>
        /// 画曲线图的真实width
        /// </summary>
        private double _FactualWidth;
        /// <summary>
        /// 是否可以绘制曲线
        /// </summary>
        private bool CanDrawWave = true;
        /// <summary>
        /// 画曲线需要考虑坐标轴的实际高度
        /// </summary>
        private float ClientHeigth;
        /// <summary>
        /// 曲线最大横纵轴值
        /// </summary>
        public ExtremumValue dataExtremum = new ExtremumValue();
        /// <summary>
        /// Upper X bound of the drawn range. InitMaxXY sets it from the data or from the saved
        /// coordinate setting. TransFormPoint divides by it for linear X and takes its log for
        /// value-style log X.
        /// </summary>
        public float m_xMax;
        /// <summary>
        /// Lower X bound. InitMaxXY sets it to 0 for linear axes and 1 for log axes. For Detail
        /// curves in coordinate style 2 it becomes the floor of the smallest recorded tick value,
        /// and TransFormPoint and the log tick code subtract it.
        /// </summary>
        public float m_xMin;
        /// <summary>
        /// Upper Y bound. InitMaxXY rounds it, and on curve 0 raises it to the largest yMax of the
        /// compared piles so that every overlaid curve shares one scale. Compare_Click also
        /// overwrites it directly.
        /// </summary>
        public float m_yMax;
        /// <summary>
        /// Lower Y bound. It is 0 when the range is automatic, 1 on a log axis, or the saved
        /// setting. Linear TransFormPoint and TransFormDot measure from it.
        /// </summary>
        public float m_yMin;
        /// <summary>
        /// 画内部矩形
        /// </summary>
        private System.Drawing.RectangleF RectAxisData;
        /// <summary>
        /// X方向刻度数
        /// </summary>
        private int m_scaleX = 10;
        /// <summary>
        /// Y方向刻度数
        /// </summary>
        private int m_scaleY = 5;
        /// <summary>
        /// 是否点中点
        /// </summary>
        private bool isSelectedPoint = false;
        /// <summary>
        /// 是否拖动
        /// </summary>
        private bool isDragPoint = false;
        /// <summary>
        /// 水平静载曲线横轴荷载标注区的高度
        /// </summary>
        private int xSpacingHeight = 40;
        /// <summary>
        /// X轴刻度间的间隔，纵坐标空出的高度
        /// </summary>
        private int m_YScele = 8;
        /// <summary>
        /// Y轴刻度间的间隔，横坐标空出的宽度
        /// </summary>
        private int m_XScele = 8;
        /// <summary>
        /// 曲线所属类别
        /// </summary>
        private int curveIndex = -1;
        /// <summary>
        /// 横坐标单位集合
        /// </summary>
        private string[] xScaleLabel = new string[2];
        /// <summary>
        /// 纵坐标单位集合
        /// </summary>
        private string[] yScaleLabel = new string[2];
        /// <summary>
        /// 记录横坐标显示刻度(Q-s曲线)
        /// </summary>
        private List<float> xScaleDisplay;
        /// <summary>
        /// 波形图
        /// </summary>
        public WriteableBitmap _waveBitmap;
        /// <summary>
        /// 一组数据
        /// </summary>
        public WaveData_Struct m_WaveData;
        /// <summary>
        /// 当前曲线的坐标设置
        /// </summary>
        private SetCoordinateModel setCoordinate;
        /// <summary>
        /// 是否用于输出报告
        /// </summary>
        public bool OutReport;
        /// <summary>
        /// 加荷 线颜色和宽度
        /// </summary>
        private System.Drawing.Color WaveJiaColor;
        /// <summary>
        /// Pen width in pixels. InitalStyleSetting converts it from the millimetre setting at
        /// screen or report resolution.
        /// </summary>
        private float WaveJiaWidth;
        /// <summary>
        /// Pen for loading segments, for every Detail and H-t segment, and for the outline of
        /// Detail and H-t points.
        /// </summary>
        private System.Drawing.Pen penJia;
        /// <summary>
        /// 加荷顶钢筋计线颜色
        /// </summary>
        private System.Drawing.Pen penJiaTop;
        /// <summary>
        /// 卸荷顶钢筋计线颜色
        /// </summary>
        private System.Drawing.Pen penXieTop;
        /// <summary>
        /// 卸荷 线颜色和宽度
        /// </summary>
        private System.Drawing.Color WaveXieColor;
        /// <summary>
        /// Unloading line width in pixels, converted from millimetres like the loading width.
        /// </summary>
        private float WaveXieWidth;
        /// <summary>
        /// Pen used on Summary and Ratio curves when X does not grow from the previous point, that
        /// is, on the unloading branch.
        /// </summary>
        private System.Drawing.Pen penXie;
        /// <summary>
        /// 点的设置
        /// </summary>
        private System.Drawing.Color PointColor;
        /// <summary>
        /// Point diameter in pixels. The mouse hit test treats a click inside the DiamPoint-sided
        /// square centred on a point as a hit on it.
        /// </summary>
        private float DiamPoint;
        /// <summary>
        /// When true, each point is also filled with PointColor after its outline is drawn.
        /// </summary>
        private bool IsFillPoint = true;
        /// <summary>
        /// 曲线名称
        /// </summary>
        private string strTitle = string.Empty;
        /// <summary>
        /// 标题设置
        /// </summary>
        private string FontTypeTitle = string.Empty;
        /// <summary>
        /// Brush for the title text.
        /// </summary>
        private SolidBrush brTitle;
        /// <summary>
        /// Target title text height in pixels, passed to GetFontSize. DrawWaveGraph also uses it to
        /// push the axis area below the title.
        /// </summary>
        private float heightTitle;
        /// <summary>
        /// 刻度设置
        /// </summary>
        private string ScaleFontType = string.Empty;
        /// <summary>
        /// Brush for tick labels, axis unit labels, pile numbers and selected-point captions.
        /// </summary>
        private SolidBrush ScaleBr;
        /// <summary>
        /// Target tick-label height. CalculateRealRec also uses it as part of the margin reserved
        /// above and below the axis area.
        /// </summary>
        private float ScaleHeight;
        /// <summary>
        /// 坐标轴
        /// </summary>
        private System.Drawing.Color ScaleLineColor;
        /// <summary>
        /// Axis line width in pixels after the millimetre conversion.
        /// </summary>
        private float ScaleLineWidth;
        /// <summary>
        /// Pen for axis lines, arrowheads, ticks and the H-t load band strokes.
        /// </summary>
        private System.Drawing.Pen ScaleLinepen;
        /// <summary>
        /// 格子设置
        /// </summary>
        private bool IsShowGrid = false;
        /// <summary>
        /// 格子数
        /// </summary>
        private int GridNums = 0;
        /// <summary>
        /// Thin dashed pen for grid lines, sharing the axis colour.
        /// </summary>
        private System.Drawing.Pen penGrid;
        /// <summary>
        /// 标记字体设置
        /// </summary>
        private string MarkFontType = string.Empty;
        /// <summary>
        /// Brush for the text of load and displacement marks.
        /// </summary>
        private SolidBrush MarkFontBr;
        /// <summary>
        /// Target mark text height, passed to GetFontSize.
        /// </summary>
        private float MarkFontHeight;
        /// <summary>
        /// 标记线条设置
        /// </summary>
        private System.Drawing.Color MarkLineColor;
        /// <summary>
        /// Mark line width in pixels. DrawMarkConnectLine also uses it for its red connecting pen.
        /// </summary>
        private float MarkLineWidth;
        /// <summary>
        /// Pen for the guide lines from each mark to the axes.
        /// </summary>
        private System.Drawing.Pen penMarkLine;
        /// <summary>
        ///  项目数据文件
        /// </summary>
        private CProjectInfo M_proInfo { get; set; }

        /// <summary>
        /// 静载Q-s数据
        /// </summary>
        public WaveData_Struct M_WaveQs { get; set; }
        /// <summary>
        /// 静载lgQ-s数据
        /// </summary>
        public WaveData_Struct M_WavelgQ { get; set; }

        /// <summary>
        /// 静载lgt-s数据
        /// </summary>
        public WaveData_Struct M_Wavelgt { get; set; }
        /// <summary>
        /// 静载Q-t数据
        /// </summary>
        public WaveData_Struct M_WaveQt { get; set; }
        /// <summary>
        /// 水平静载H-t数据
        /// </summary>
        public WaveData_Struct M_WaveHorizontalHty { get; set; }
        /// <summary>
        /// 水平静载H-△Y/△h数据
        /// </summary>
        public WaveData_Struct M_WaveHorizontalHYH { get; set; }
        /// <summary>
        /// 自平衡静载等效Q-s数据
        /// </summary>
        public WaveData_Struct M_WaveQsCom { get; set; }
        /// <summary>
        /// 水平静载H-t数据表单
        /// </summary>
        public List<HorizontalHty> HorizontalHtyList { get; set; }
        /// <summary>
        /// 绘图区域
        /// </summary>
        public System.Drawing.RectangleF RectDrawWave { get; set; }

        /// <summary>
        /// Parameterless. Nothing is drawable until SetValue or DrawCurveValue supplies a project,
        /// because RefreshCurve skips drawing while M_proInfo is null.
        /// </summary>
        public DrawWaveBase()
        {
        }

        /// <summary>
        /// 横纵坐标是否按Log10布置，是：true  否：false
        /// </summary>
        public bool isXLog;
        /// <summary>
        /// 横纵坐标是否按Log10布置，是：true  否：false
        /// </summary>
        public bool isYLog;
        /// <summary>
        /// 横坐标轴位置
        /// </summary>
        public XAxisPosition xPosition;
        /// <summary>
        /// 曲线源数据类型
        /// </summary>
        public CurveSource curveType;
        /// <summary>
        /// 曲线可否平移
        /// </summary>
        private bool CanDrag;
        /// <summary>
        /// 可否绘制右键菜单
        /// </summary>
        private bool hasRightMenu;
        /// <summary>
        /// X标志坐标记录
        /// </summary>
        private string StrImageX { get; set; }
        /// <summary>
        /// Y标坐标记录
        /// </summary>
        private string StrImageY { get; set; }

        /// <summary>
        /// 确定当前X刻度的坐标轴位置
        /// </summary>
        public XAxisPosition curPosition;
        /// <summary>
        /// 反向后曲线的起点的Y值
        /// </summary>
        public float FirstPointY;

        /// <summary>
        /// 设置数据，线性坐标
        /// </summary>
        /// <param name="show"></param>
        /// <param name="clientHeight"></param>
        /// <param name="proInfo"></param>
        public void SetValue(CDataShow show, float clientHeight, CProjectInfo proInfo)
        {
            // Kept so the mouse handlers and menu commands can move the linked table selection and
            // rebuild the table after an edit.
            this.dataShow = show;
            // DrawWaves positions the title and the axis area as fractions of this height rather
            // than of the element height.
            this.ClientHeigth = clientHeight;
            // The curve index selects both the saved coordinate entry in setCordinateList and the
            // series chosen in GetData's switch.
            curveIndex = proInfo.CurveIndex;
            M_proInfo = proInfo;

            // An index past the panel list on a self-balance test is the equivalent Q-s curve
            // (case 6 in GetData), so its title is fixed. An index past the list on any other test
            // leaves strTitle unchanged.
            if (curveIndex >= M_proInfo.wavePanelList.Count && M_proInfo.m_TestType == TestType.SelfBalance)
            {
                strTitle = "等效Q-s曲线";
            }
            else if (curveIndex < M_proInfo.wavePanelList.Count)
            {
                // The title is the panel name followed by the curve suffix.
                strTitle = M_proInfo.wavePanelList[curveIndex] + "曲线";
            }
            // Rebuilds all series and ranges at screen resolution. This must run before the first
            // RefreshCurve, which draws whatever series GetData left in m_WaveData.
            GetData(false);
        }

        public void DrawCurveValue(int CurveIndex, CProjectInfo proInfo, string title)
        {
            // Marks the instance as report output. Every mouse handler then returns at once, so
            // the report curve cannot be edited.
            this.OutReport = true;
            curveIndex = CurveIndex;
            M_proInfo = proInfo;
            // A tableIndex of -2 lies outside 0..15, so GetData takes the averaged-data path
            // instead of a single sensor channel. The value is written on the shared project
            // object.
            M_proInfo.tableIndex = -2;
            strTitle = title + "曲线";
            // Report resolution makes pen widths and point sizes follow
            // DrawImageTool.ReportResolution.
            GetData(true);
        }

        /// <summary>
        /// Exports the current curve at the given pixel size. A path ending in BMP (any case) is
        /// rasterised through a WriteableBitmap; any other path gets a metafile. DrawGrid is not
        /// called here, so exported images have no background grid.
        /// </summary>
        public void DrawWaveGraph(double width, double height, string strPath)
        {
            int nWidth = (int)width;
            int nHeight = (int)height;
            if (!CanDrawWave)
            {
                return;
            }
            // Requires at least 2 px of height and 4 px of width, the same limit DrawWaves uses.
            // Smaller sizes produce no file.
            if (nHeight - 1 < 1 || nWidth - 1 < 3)
            {
                return;
            }
            if (strPath.EndsWith("BMP", StringComparison.OrdinalIgnoreCase))
            {
                // A fresh bitmap at report resolution, separate from the on-screen _waveBitmap.
                WriteableBitmap bmp = DrawImageTool.CreateReportWriteableBitmap(nWidth, nHeight, DrawImageTool.ReportResolution, DrawImageTool.ReportResolution);
                if (bmp == null)
                {
                    return;
                }

                WriteableBitmap writeableBitmap = bmp;
                // Lock keeps BackBuffer at a fixed address while the GDI+ bitmap below wraps it.
                // Unlock comes only after the dirty rectangle is added.
                writeableBitmap.Lock();
                // The GDI+ bitmap is built over the WPF back buffer with its stride and a
                // premultiplied ARGB format. The GDI+ calls therefore paint straight into the
                // WriteableBitmap's pixels.
                using (System.Drawing.Bitmap bm = new System.Drawing.Bitmap(nWidth, nHeight, writeableBitmap.BackBufferStride,
                System.Drawing.Imaging.PixelFormat.Format32bppPArgb, writeableBitmap.BackBuffer))
                {
                    using (System.Drawing.Graphics memgra = System.Drawing.Graphics.FromImage(bm))
                    {
                        // Fills with the configured background so areas left undrawn are not
                        // transparent in the saved image.
                        memgra.Clear(ShareElement.ConvertClr(App.PrintPageInfo.MarkAndBackgroundModel.BKColor));
                        memgra.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        memgra.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        memgra.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        // Nearest-neighbour interpolation with half-pixel offset keeps scaled
                        // images and thin lines on pixel boundaries, while text and shapes stay
                        // antialiased.
                        memgra.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                        memgra.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                        ///绘制标题
                        System.Drawing.RectangleF rectTitle = new System.Drawing.RectangleF(0, (int)(nHeight * 0.05), nWidth, (int)heightTitle);
                        DrawTitle(memgra, rectTitle);
                        ///绘制坐标轴
                        System.Drawing.RectangleF rectAxis = new System.Drawing.RectangleF(0, (int)(heightTitle + nHeight * 0.05), nWidth, (int)(nHeight - nHeight * 0.1 - heightTitle));
                        DrawCoordinateAxis(memgra, rectAxis);
                        // Curve and marks come after the axes because DrawCoordinateAxis
                        // recomputes RectAxisData and the ranges' pixel mapping, and both later
                        // calls map points into it.
                        DrawWaveData(memgra);
                        DrawMark(memgra);

                        memgra.Flush();
                        memgra.Dispose();
                    }
                }
                // Tells WPF the whole bitmap changed. This has to happen while the bitmap is
                // locked.
                writeableBitmap.AddDirtyRect(new Int32Rect(0, 0, nWidth, nHeight));
                writeableBitmap.Unlock();
                // Encodes the finished bitmap to the path in BMP format.
                DrawImageTool.GenerateImage(writeableBitmap, strPath, "BMP");
                bmp = null;
            }
            else
            {
                // The metafile branch draws vectors. A scratch bitmap of the target size exists
                // only to provide a Graphics and device context for the metafile to reference.
                using (Bitmap bm = new Bitmap(nWidth, nHeight))
                {
                    using (System.Drawing.Graphics memgra = System.Drawing.Graphics.FromImage(bm))
                    {
                        Rectangle DstRect = new Rectangle(0, 0, nWidth, nHeight);
                        // The metafile is created at strPath with a pixel frame the size of the
                        // image, so every later drawing call is recorded into that file.
                        Metafile metafile = new Metafile(strPath, memgra.GetHdc(), DstRect, MetafileFrameUnit.Pixel);
                        using (Graphics g = Graphics.FromImage(metafile))
                        {
                            // The same title, axis, curve and mark sequence as the BMP branch,
                            // recorded into the metafile with identical layout fractions.
                            g.Clear(ShareElement.ConvertClr(App.PrintPageInfo.MarkAndBackgroundModel.BKColor));
                            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                            g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                            ///绘制标题
                            System.Drawing.RectangleF rectTitle = new System.Drawing.RectangleF(0, (int)(nHeight * 0.05), nWidth, (int)heightTitle);
                            DrawTitle(g, rectTitle);
                            ///绘制坐标轴
                            System.Drawing.RectangleF rectAxis = new System.Drawing.RectangleF(0, (int)(heightTitle + nHeight * 0.05), nWidth, (int)(nHeight - nHeight * 0.1 - heightTitle));
                            DrawCoordinateAxis(g, rectAxis);
                            DrawWaveData(g);
                            DrawMark(g);

                            g.Flush();
                            g.Dispose();
                            // Disposing the metafile finishes and closes the file on disk.
                            metafile.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The IsReDraw flag is registered with SampleMetadata carrying SampleOption.
        /// OnPropertyChanged uses that option to decide that setting the flag to true queues a
        /// redraw.
        /// </summary>
        public static readonly DependencyProperty IsReDrawProperty =
            DependencyProperty.Register("IsReDraw", typeof(bool), typeof(DrawWaveBase), new SampleMetadata(false, SampleMetadataOptions.SampleOption));

        /// <summary>
        /// Makes the element look up a default style keyed to this type.
        /// </summary>
        static DrawWaveBase()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DrawWaveBase),
              new FrameworkPropertyMetadata(typeof(DrawWaveBase)));
        }

        /// <summary>
        /// Setting true requests a redraw, and RefreshCurve sets it back to false when it finishes.
        /// Setting it to true while it is already true raises no property change.
        /// </summary>
        public bool IsReDraw
        {
            get { return (bool)GetValue(IsReDrawProperty); }
            set { SetValue(IsReDrawProperty, value); }
        }

        /// <summary>
        /// 尺寸或重绘属性变化时刷新曲线
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Base processing first, so dependency-property bookkeeping runs before the redraw is
            // scheduled.
            base.OnPropertyChanged(e);
            // Skips a redraw when the old and new values are the same object.
            if (e.NewValue == e.OldValue)
            {
                return;
            }
            string propertyName = e.Property.Name;
            // A change of actual width or height queues a redraw even if one is already pending.
            // The new size is read when RefreshCurve runs, not here.
            if (string.Compare(propertyName, "ActualHeight") == 0 || string.Compare(propertyName, "ActualWidth") == 0)
            {
                _bsampleStatusDirty = true;
                // BeginInvoke defers RefreshCurve to the dispatcher queue, so it runs after layout
                // and reads the final ActualWidth and ActualHeight.
                this.Dispatcher.BeginInvoke(new SampleOptionChangedDelegate(RefreshCurve), new object[0]);
                return;
            }
            // Setting IsReDraw back to false (as RefreshCurve does) must not schedule another
            // redraw, otherwise each refresh would trigger the next one.
            if (string.Compare(propertyName, "IsReDraw") == 0 && !IsReDraw)
            {
                return;
            }
            // Only properties registered with SampleMetadata carrying SampleOption trigger a
            // redraw. The dirty flag folds several such changes made before the dispatcher runs
            // into one queued RefreshCurve.
            SampleMetadata metadata = e.Property.GetMetadata(typeof(DrawWaveBase)) as SampleMetadata;
            if (metadata != null && metadata.Options.HasFlag(SampleMetadataOptions.SampleOption) && !_bsampleStatusDirty)
            {
                _bsampleStatusDirty = true;
                this.Dispatcher.BeginInvoke(new SampleOptionChangedDelegate(RefreshCurve), new object[0]);
            }
        }

        /// <summary>
        /// 绘制波形图
        /// </summary>
        /// <param name="drawingContext"></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Nothing is shown until the first RefreshCurve has produced _waveBitmap.
            base.OnRender(drawingContext);
            if (_waveBitmap != null)
            {
                // Aliased edges stop WPF smoothing the already-rasterised bitmap edges.
                SetValue(RenderOptions.EdgeModeProperty, EdgeMode.Aliased);
                // The image is stretched to the size captured at the last refresh, which matches
                // the bitmap's own pixel size.
                drawingContext.DrawImage(_waveBitmap, new Rect(0, 0, _FactualWidth, _FactualHeight));
            }
        }

        /// <summary>
        /// Adds nothing beyond the base initialisation.
        /// </summary>
        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
        }

        #region 鼠标操作处理
        /// <summary>
        /// 鼠标左键按下，选中数据点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Left-click selection. It hit-tests the click, records which point and which series
            // were hit, and moves the linked table to the matching row.
            base.OnPreviewMouseLeftButtonDown(e);
            // Report copies and projects whose series could not be built ignore the mouse.
            if (OutReport || !CanDrawWave)
            {
                return;
            }
            // The selection is cleared before hit testing, so a click on empty space deselects and
            // the redraw removes the highlight.
            isSelectedPoint = false;
            m_WaveData.GetPointIndex = -1;
            m_WaveData.SelectedPoint = new Dot_Struct();
            // MouseClick fills GetPointIndex and PointPosition on a hit. Those two values drive
            // the table lookup, dragging and the context-menu enable rules.
            if (MouseClick(e))
            {
                isSelectedPoint = true;
                // Detail and H-t rows live on the first tab and Summary rows on the second.
                // isDragPoint is false at this moment, so GetOrModifyData only returns the row and
                // writes nothing.
                if (curveType == CurveSource.Detail || curveType == CurveSource.Hty)
                {
                    dataShow.DataTabControl.SelectedIndex = 0;
                    dataShow.Detail.rowSelectedIndex = GetOrModifyData();
                    dataShow.Detail.LineChangeColor();
                }
                if (curveType == CurveSource.Summary)
                {
                    dataShow.DataTabControl.SelectedIndex = 1;
                    dataShow.Summary.rowSelectedIndex = GetOrModifyData();
                    dataShow.Summary.LineChangeColor();
                }
            }
            // Always redraws so the blue highlight and caption appear on the hit point or
            // disappear after a miss.
            IsReDraw = true;
        }

        /// <summary>
        /// 获取选中点对应的表格行，拖动后同时修改数据
        /// </summary>
        /// <returns></returns>
        private int GetOrModifyData()
        {
            // Maps the selected point to a table row and, while a drag is in progress, writes its
            // new Y back through ModifyFileData. -1 means no row.
            int rowIndex = -1;
            // For the Up series the point's list position is used directly as the row index.
            if (m_WaveData.PointPosition == DataDirection.Up && m_WaveData.GetPointIndex > -1)
            {
                rowIndex = m_WaveData.GetPointIndex;
                if (isDragPoint)
                {
                    // Passes the dragged, already rounded Y of the same list entry together with
                    // the series side and curve type.
                    M_proInfo.m_data.ModifyFileData(rowIndex, m_WaveData.m_Up[m_WaveData.GetPointIndex].fImageY, m_WaveData.PointPosition, curveType);
                }
            }
            // For the Down series the meaning of GetPointIndex depends on the curve type.
            if (m_WaveData.PointPosition == DataDirection.Down && m_WaveData.GetPointIndex > -1)
            {
                // On H-t curves GetPointIndex holds a sourceIndex, the raw reading index stored on
                // each point, not a list position. It has to be matched against DetailList's Index
                // values to find the row.
                if (curveType == CurveSource.Hty)
                {
                    // Takes the first DetailList entry whose Index equals the source index, or
                    // null when none does, which makes the row -1.
                    DetailDataModel detail = M_proInfo.m_data.DetailList.Exists(v => v.Index == m_WaveData.GetPointIndex) ? M_proInfo.m_data.DetailList.Where(v => v.Index == m_WaveData.GetPointIndex).First() : null;
                    rowIndex = detail != null ? M_proInfo.m_data.DetailList.IndexOf(detail) : -1;
                    if (isDragPoint)
                    {
                        // The dragged Y lives on the m_Down point carrying that sourceIndex, so
                        // the list is searched. The write uses the source index, not the row.
                        for (int i = 0; i < m_WaveData.m_Down.Count; i++)
                        {
                            if (m_WaveData.m_Down[i].sourceIndex == m_WaveData.GetPointIndex)
                            {
                                M_proInfo.m_data.ModifyFileData(m_WaveData.GetPointIndex, m_WaveData.m_Down[i].fImageY, m_WaveData.PointPosition, curveType);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Other curves use the list position as the row, as on the Up side.
                    rowIndex = m_WaveData.GetPointIndex;
                    if (isDragPoint)
                    {
                        M_proInfo.m_data.ModifyFileData(rowIndex, m_WaveData.m_Down[m_WaveData.GetPointIndex].fImageY, m_WaveData.PointPosition, curveType);
                    }
                }
            }
            // The caller stores this as the table's selected row.
            return rowIndex;
        }

        /// <summary>
        /// 鼠标移动，拖动选中的数据点
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            // Drags a selected point vertically by converting the pointer's Y back into a data
            // value and storing it on the point. The value is only written to the project on
            // button release.
            base.OnPreviewMouseMove(e);
            if (OutReport || !CanDrawWave)
            {
                return;
            }
            // Runs only after a button-down hit on a curve that allows dragging. The button state
            // itself is not checked.
            if (isSelectedPoint && CanDrag && m_WaveData.GetPointIndex > -1)
            {
                // Marks that the point has moved, so the button-up handler writes it back and
                // rebuilds the table.
                isDragPoint = true;
                System.Windows.Point position = e.GetPosition(this);
                // Dragged values are rounded to the project's WeiShu decimal count, the same
                // precision the Y tick labels use.
                int weiShu = M_proInfo.m_ParaSetData.WeiShu;
                // With the X axis at the top, Y grows downward from the top edge, unless the curve
                // is reversed and grows up from the bottom edge.
                if (curPosition == XAxisPosition.Top)
                {
                    // Same list rule as MouseClick and DrawWaveData: m_Down when the axis is at
                    // the curve's default side, otherwise m_Up.
                    List<Dot_Struct> dots = curPosition == xPosition ? m_WaveData.m_Down : m_WaveData.m_Up;
                    // The origin is the data area's top-left corner, or its bottom-left corner
                    // when reversed, matching DrawWaveData.
                    System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y);
                    float offsetY = M_proInfo.isReverse ? (float)(startPoint.Y - position.Y) : (float)(position.Y - startPoint.Y);
                    // TransFormDot turns the pixel distance into a Y value. With a linear 0..40
                    // range over 400 px, a pointer 100 px from the origin gives 10.
                    float value = TransFormDot(RectAxisData.Height, offsetY);
                    // On H-t curves the selection is a sourceIndex, so the matching point is found
                    // by search. Other curves index the list directly while the index is in range.
                    if (curveType != CurveSource.Hty && m_WaveData.GetPointIndex < dots.Count)
                    {
                        dots[m_WaveData.GetPointIndex].fImageY = (float)Math.Round(value, weiShu);
                    }
                    else
                    {
                        for (int i = 0; i < dots.Count; i++)
                        {
                            if (dots[i].sourceIndex == m_WaveData.GetPointIndex)
                            {
                                dots[i].fImageY = (float)Math.Round(value, weiShu);
                                break;
                            }
                        }
                    }
                }
                else if (curPosition == XAxisPosition.Middle)
                {
                    // With the X axis in the middle, each half of the data area holds its own
                    // series. Up readings lie above the midline and Down readings below.
                    System.Drawing.PointF startPoint = new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2);
                    if (m_WaveData.PointPosition == DataDirection.Up)
                    {
                        float offsetY = (float)(startPoint.Y - position.Y);
                        // Each half spans the full Y range, so the conversion uses half the data
                        // height.
                        float value = TransFormDot(RectAxisData.Height / 2, offsetY);
                        m_WaveData.m_Up[m_WaveData.GetPointIndex].fImageY = (float)Math.Round(value, weiShu);
                    }
                    if (m_WaveData.PointPosition == DataDirection.Down)
                    {
                        float offsetY = (float)(position.Y - startPoint.Y);
                        float value = TransFormDot(RectAxisData.Height / 2, offsetY);
                        m_WaveData.m_Down[m_WaveData.GetPointIndex].fImageY = (float)Math.Round(value, weiShu);
                    }
                }
                else if (curPosition == XAxisPosition.Bottom)
                {
                    // With the X axis at the bottom the list rule is mirrored: m_Up when the axis
                    // is at its default side.
                    List<Dot_Struct> dots = curPosition == xPosition ? m_WaveData.m_Up : m_WaveData.m_Down;
                    System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height);
                    // The offset is measured upward from the bottom edge, or downward from the top
                    // edge when reversed.
                    float offsetY = M_proInfo.isReverse ? (float)(position.Y - startPoint.Y) : (float)(startPoint.Y - position.Y);
                    float value = TransFormDot(RectAxisData.Height, offsetY);
                    dots[m_WaveData.GetPointIndex].fImageY = (float)Math.Round(value, weiShu);
                }
                // Redraws on every move so the point follows the pointer. Axis ranges are not
                // recomputed until the button is released.
                IsReDraw = true;
            }
        }

        /// <summary>
        /// 鼠标左键抬起，保存拖动结果
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // Ends a selection or drag. On drag-capable curves it recomputes the axis ranges, and
            // after a real drag it saves the point and refreshes the table.
            base.OnPreviewMouseLeftButtonUp(e);
            if (OutReport || !CanDrawWave)
            {
                return;
            }
            // Curves that do not allow dragging keep their selection after release.
            if (CanDrag)
            {
                // The ranges are recomputed before the redraw so a point dragged past the old
                // maximum is brought back inside the axes.
                InitMaxXY();
                isSelectedPoint = false;
                IsReDraw = true;
                if (isDragPoint)
                {
                    // isDragPoint is still true here, so this call writes the dragged Y into the
                    // project data.
                    GetOrModifyData();
                    // The project's ExtractData runs after the write and before the table is
                    // rebuilt from the project.
                    M_proInfo.m_data.ExtractData();
                    dataShow.InitTable(this.M_proInfo, false, RefreshStyle.RefreshTable);
                    // Cleared only after the write, so a plain click followed by release never
                    // modifies data.
                    isDragPoint = false;
                }
            }
        }

        /// <summary>
        /// 判断鼠标是否点中数据点
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private bool MouseClick(MouseButtonEventArgs e)
        {
            // Hit test in element coordinates using the same point-to-pixel mapping and list
            // choice as DrawWaveData. The first point in list order whose square of side DiamPoint
            // contains the pointer wins.
            bool isHit = false;
            System.Windows.Point position = e.GetPosition(this);
            // The equivalent Q-s curve of a self-balance test is never selectable.
            if (curveIndex >= M_proInfo.wavePanelList.Count && M_proInfo.m_TestType == TestType.SelfBalance)
            {
                return false;
            }
            if (curPosition == XAxisPosition.Top)
            {
                // m_Down when the axis is at the curve's default side, otherwise m_Up, exactly as
                // drawn.
                List<Dot_Struct> dots = curPosition == xPosition ? m_WaveData.m_Down : m_WaveData.m_Up;
                System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y);
                if (curveType != CurveSource.Hty)
                {
                    for (int i = 0; i < dots.Count; i++)
                    {
                        // TransFormPoint returns offsets from the origin. The next line applies
                        // the direction (down from the top, or up when reversed).
                        System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dots[i]);
                        System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y);
                        // A hit needs both coordinates within half a diameter of the point centre.
                        if (curTranspoint.X - DiamPoint / 2 <= position.X && curTranspoint.X + DiamPoint / 2 >= position.X && curTranspoint.Y - DiamPoint / 2 <= position.Y && curTranspoint.Y + DiamPoint / 2 >= position.Y)
                        {
                            // Records which series was hit so the drag and write-back code pick
                            // the same list.
                            m_WaveData.PointPosition = curPosition == xPosition ? DataDirection.Down : DataDirection.Up;
                            m_WaveData.GetPointIndex = i;
                            isHit = true;
                            break;
                        }
                    }
                }
                else
                {
                    // H-t points are positioned by time rather than load, so they are mapped
                    // inline instead of through TransFormPoint.
                    for (int i = 0; i < dots.Count; i++)
                    {
                        // Pixels per time unit, taking the list's last point time as the full data
                        // width.
                        float scale = RectAxisData.Width / dots[dots.Count - 1].fTime;
                        PointF point = new PointF();
                        point.X = scale * dots[i].fTime + startPoint.X;
                        // Linear Y mapping from m_yMin. For example, with a 0..40 range over 400
                        // px, Y 10 lands 100 px from the origin.
                        point.Y = M_proInfo.isReverse ? startPoint.Y - RectAxisData.Height / (m_yMax - m_yMin) * (dots[i].fImageY - m_yMin) : startPoint.Y + RectAxisData.Height / (m_yMax - m_yMin) * (dots[i].fImageY - m_yMin);
                        if (point.X - DiamPoint / 2 <= position.X && point.X + DiamPoint / 2 >= position.X && point.Y - DiamPoint / 2 <= position.Y && point.Y + DiamPoint / 2 >= position.Y)
                        {
                            m_WaveData.PointPosition = curPosition == xPosition ? DataDirection.Down : DataDirection.Up;
                            // Stores the point's sourceIndex rather than i, which is how the H-t
                            // branches of GetOrModifyData and OnPreviewMouseMove identify it.
                            m_WaveData.GetPointIndex = m_WaveData.m_Down[i].sourceIndex;
                            isHit = true;
                            break;
                        }
                    }
                }
            }
            else if (curPosition == XAxisPosition.Middle)
            {
                // The midline splits the area. A click above it searches only m_Up and a click
                // below it only m_Down; a click exactly on the midline searches neither.
                System.Drawing.PointF startPoint = new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2);
                if (position.Y < startPoint.Y)
                {
                    for (int i = 0; i < m_WaveData.m_Up.Count; i++)
                    {
                        // Each half maps the full Y range over half the data height, as
                        // DrawWaveData does.
                        System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, m_WaveData.m_Up[i]);
                        System.Drawing.PointF curTranspoint = new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                        if (curTranspoint.X - DiamPoint / 2 <= position.X && curTranspoint.X + DiamPoint / 2 >= position.X && curTranspoint.Y - DiamPoint / 2 <= position.Y && curTranspoint.Y + DiamPoint / 2 >= position.Y)
                        {
                            m_WaveData.PointPosition = DataDirection.Up;
                            m_WaveData.GetPointIndex = i;
                            isHit = true;
                            break;
                        }
                    }
                }
                if (position.Y > startPoint.Y)
                {
                    for (int i = 0; i < m_WaveData.m_Down.Count; i++)
                    {
                        System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, m_WaveData.m_Down[i]);
                        System.Drawing.PointF curTranspoint = new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y);
                        if (curTranspoint.X - DiamPoint / 2 <= position.X && curTranspoint.X + DiamPoint / 2 >= position.X && curTranspoint.Y - DiamPoint / 2 <= position.Y && curTranspoint.Y + DiamPoint / 2 >= position.Y)
                        {
                            m_WaveData.PointPosition = DataDirection.Down;
                            m_WaveData.GetPointIndex = i;
                            isHit = true;
                            break;
                        }
                    }
                }
            }
            else if (curPosition == XAxisPosition.Bottom)
            {
                // Mirrored list rule for a bottom axis: m_Up when the axis is at its default side.
                List<Dot_Struct> dots = curPosition == xPosition ? m_WaveData.m_Up : m_WaveData.m_Down;
                System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height);
                for (int i = 0; i < dots.Count; i++)
                {
                    System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dots[i]);
                    // Offsets go up from the bottom origin, or down from the top origin when
                    // reversed.
                    System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                    if (curTranspoint.X - DiamPoint / 2 <= position.X && curTranspoint.X + DiamPoint / 2 >= position.X && curTranspoint.Y - DiamPoint / 2 <= position.Y && curTranspoint.Y + DiamPoint / 2 >= position.Y)
                    {
                        m_WaveData.PointPosition = curPosition == xPosition ? DataDirection.Up : DataDirection.Down;
                        m_WaveData.GetPointIndex = i;
                        isHit = true;
                        break;
                    }
                }
            }
            // True only when a point was hit. On a miss the fields keep the reset values set by
            // the caller.
            return isHit;
        }

        /// <summary>
        /// 鼠标右键抬起，显示右键菜单
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewMouseRightButtonUp(MouseButtonEventArgs e)
        {
            // Builds a new context menu on each right-button release. Item availability comes from
            // the curve type and the selection left by the last left click.
            base.OnPreviewMouseRightButtonUp(e);
            if (OutReport || !CanDrawWave)
            {
                return;
            }
            // The curve type and index chosen in GetData decide whether a menu exists at all.
            if (hasRightMenu)
            {
                ContextMenu menu = new ContextMenu();
                MenuItem item = new MenuItem();
                item.Header = "删除本级";
                item.Click += DeleteCurrentLevel_Click;
                // Deleting a load level is only offered on Summary curves with a selected point.
                // Curve index 6, the equivalent Q-s curve, is excluded.
                item.IsEnabled = curveType == CurveSource.Summary && m_WaveData.GetPointIndex != -1 && curveIndex != 6;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = "删除本次读数";
                item.Click += DeleteReading_Click;
                // Deleting a single reading is only offered on Detail curves with a selection.
                item.IsEnabled = curveType == CurveSource.Detail && m_WaveData.GetPointIndex != -1;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = "更改荷载值";
                item.Click += ChangeLoad_Click;
                // Changing a load value follows the same rule as deleting a level, because both
                // act on Summary rows.
                item.IsEnabled = curveType == CurveSource.Summary && m_WaveData.GetPointIndex != -1 && curveIndex != 6;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = "移动到...";
                item.Click += MoveTo_Click;
                // Moving a point to a typed value needs a selection and is not offered on curve 6.
                item.IsEnabled = m_WaveData.GetPointIndex != -1 && curveIndex != 6;
                menu.Items.Add(item);

                menu.Items.Add(new Separator());

                item = new MenuItem();
                item.Header = "曲线反向";
                item.Click += CurveReverse_Click;
                // Reversal is blocked for self-balance tests.
                item.IsEnabled = M_proInfo.m_TestType != TestType.SelfBalance;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = "曲线平移";
                // The shift item shares CanDrag with point dragging.
                item.IsEnabled = CanDrag;
                item.Click += CurveMove_Click;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = "标记";
                item.Click += Mark_Click;
                // Mark_Click only handles curve 0 and Ratio curves, so the item is enabled just
                // for those.
                item.IsEnabled = curveIndex == 0 || curveType == CurveSource.Ratio;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = "清除标记";
                item.Click += ClearMark_Click;
                // Clearing marks needs at least one load mark. Ratio marks in HyhMarkArr do not
                // count here.
                item.IsEnabled = M_proInfo.MarkList.Count > 0;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = string.Format("多桩综合{0}", strTitle);
                item.Click += Compare_Click;
                // Comparison needs curve 0 and more than one project open in the application.
                item.IsEnabled = curveIndex == 0 && App.AppFile.ProInfos.Count > 1;
                menu.Items.Add(item);

                item = new MenuItem();
                item.Header = string.Format("保存{0}到图片", strTitle);
                item.Click += SavePicture_Click;
                // Saving to a picture has no enable rule.
                menu.Items.Add(item);

                // The menu is opened directly instead of being attached as the element's
                // ContextMenu, so it is rebuilt on every click.
                menu.IsOpen = true;
            }
        }
        #endregion

        /// <summary>
        /// Dispatcher callback queued by OnPropertyChanged. It repaints the bitmap at the current
        /// size and asks WPF to render it.
        /// </summary>
        private void RefreshCurve()
        {
            // Cleared first so that property changes made during the redraw can queue a new one.
            _bsampleStatusDirty = false;
            // OnRender later stretches the bitmap to exactly this captured size.
            _FactualHeight = this.ActualHeight;
            _FactualWidth = this.ActualWidth;
            // Until SetValue or DrawCurveValue has supplied a project, nothing is drawn and
            // IsReDraw stays as it was.
            if (M_proInfo != null)
            {
                DrawWaves();
                // Invalidation makes WPF call OnRender, which shows the new bitmap.
                this.InvalidateVisual();
                // Setting the flag to false is ignored by OnPropertyChanged, so this cannot loop.
                IsReDraw = false;
            }
        }

        #region 绘图操作处理
        /// <summary>
        /// Paints one on-screen frame into a new _waveBitmap: title, axes, grid, curve and marks,
        /// in the order the shared RectAxisData requires.
        /// </summary>
        private void DrawWaves()
        {
            // Sizes under 2 px high or 4 px wide are skipped and the previous bitmap stays.
            if ((int)(_FactualHeight - 1) < 1 || (int)(_FactualWidth - 1) < 3)
            {
                return;
            }
            // A new bitmap is created each refresh, so a size change never leaves a stale buffer
            // size.
            _waveBitmap = DrawImageTool.CreateWriteableBitmap((int)_FactualWidth, (int)_FactualHeight, DrawImageTool.Resolution, DrawImageTool.Resolution);
            if (_waveBitmap == null)
            {
                return;
            }
            // When the series could not be built, the new bitmap is kept without anything painted
            // into it.
            if (!CanDrawWave)
            {
                return;
            }

            WriteableBitmap writeableBitmap = _waveBitmap;
            int nWidth = (int)_FactualWidth;
            int nHeight = (int)_FactualHeight;
            // Locked for the same reason as in DrawWaveGraph: the GDI+ bitmap writes straight into
            // BackBuffer.
            writeableBitmap.Lock();
            using (System.Drawing.Bitmap bm = new System.Drawing.Bitmap(nWidth, nHeight, writeableBitmap.BackBufferStride,
            System.Drawing.Imaging.PixelFormat.Format32bppPArgb, writeableBitmap.BackBuffer))
            {
                using (System.Drawing.Graphics memgra = System.Drawing.Graphics.FromImage(bm))
                {
                    memgra.Clear(ShareElement.ConvertClr(App.PrintPageInfo.MarkAndBackgroundModel.BKColor));
                    memgra.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    memgra.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    memgra.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    memgra.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    memgra.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    ///绘制标题
                    System.Drawing.RectangleF rectTitle = new System.Drawing.RectangleF(0, (int)(ClientHeigth * 0.02), nWidth, nHeight);
                    DrawTitle(memgra, rectTitle);
                    ///绘制坐标轴
                    System.Drawing.RectangleF rectAxis = new System.Drawing.RectangleF((int)(nWidth * 0.1), (int)(ClientHeigth * 0.1), (int)(nWidth * 0.8), (int)(nHeight - ClientHeigth * 0.2));
                    DrawCoordinateAxis(memgra, rectAxis);
                    // The grid comes after the axes because it reads RectAxisData, and before the
                    // curve so the curve is painted over it.
                    DrawGrid(memgra);
                    DrawWaveData(memgra);
                    DrawMark(memgra);

                    memgra.Flush();
                    memgra.Dispose();
                }
            }
            // Marks the whole bitmap dirty before unlocking so WPF uploads the new pixels.
            writeableBitmap.AddDirtyRect(new Int32Rect(0, 0, nWidth, nHeight));
            writeableBitmap.Unlock();
        }

        /// <summary>
        /// 画标题
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <param name="RectTitle"></param>
        private void DrawTitle(System.Drawing.Graphics backBufferGraphics, System.Drawing.RectangleF RectTitle)
        {
            // The font size grows until the title's measured height reaches heightTitle, so the
            // title is sized by height alone.
            float nFontSize = GetFontSize(backBufferGraphics, strTitle, FontTypeTitle, heightTitle);
            System.Drawing.Font fontTitle = new System.Drawing.Font(FontTypeTitle, nFontSize, System.Drawing.FontStyle.Bold);
            System.Drawing.SizeF drawingTitle = backBufferGraphics.MeasureString(strTitle, fontTitle);
            // Centres the measured title horizontally in RectTitle and keeps its top edge. For a
            // 400 px rectangle and 120 px of text it starts at x 140.
            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(RectTitle.X + RectTitle.Width / 2 - drawingTitle.Width / 2, RectTitle.Y, drawingTitle.Width, drawingTitle.Height);
            backBufferGraphics.DrawString(strTitle, fontTitle, brTitle, rect);
        }

        /// <summary>
        /// 绘制坐标系
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <param name="RectAxis"></param>
        private void DrawCoordinateAxis(System.Drawing.Graphics backBufferGraphics, System.Drawing.RectangleF RectAxis)
        {
            //获取刻度文字的字号(随内容范围大小变换)
            float fSize = GetFontSize(backBufferGraphics, m_yMax.ToString(), ScaleFontType, ScaleHeight);

            // The tick font is sized from the width-independent height of m_yMax's text, so every
            // label uses one font size.
            System.Drawing.Font fontScale = new System.Drawing.Font(ScaleFontType, fSize);

            // Reset here. JudgeYScale then fills X, Y and Height, and JudgeXScale fills Width, so
            // the curve, grid, marks and hit tests see only the rectangle from this pass.
            RectAxisData = new System.Drawing.RectangleF();
            // Shrinks RectAxis in place to leave room for tick labels. The three steps below all
            // work on the shrunken rectangle.
            CalculateRealRec(backBufferGraphics, fontScale, ref RectAxis);
            #region 绘制坐标轴方向
            // Axis lines and arrowheads depend on curPosition and, for H-t curves, on the load
            // band.
            JudgeCoordinateAxis(backBufferGraphics, RectAxis);
            #endregion

            #region 绘制纵坐标

            // The Y scale has to be drawn before the X scale only for RectAxisData's X, Y and
            // Height. The X scale sets Width independently.
            JudgeYScale(backBufferGraphics, RectAxis, fontScale);

            #endregion

            #region 绘制横坐标
            JudgeXScale(backBufferGraphics, RectAxis, fontScale);
            #endregion
        }

        /// <summary>
        /// 根据刻度字符长度重新设置矩形大小
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <param name="Scalefont"></param>
        /// <param name="RectAxis"></param>
        private void CalculateRealRec(System.Drawing.Graphics backBufferGraphics, System.Drawing.Font Scalefont, ref System.Drawing.RectangleF RectAxis)
        {
            //柱顶钢筋荷载位移曲线,Y可以显示到坐标的箭头字母y
            RectAxis.Y = RectAxis.Y + m_XScele + ScaleHeight;
            // Removes the same margin at both ends. With m_XScele 8 and ScaleHeight 12 the height
            // shrinks by 40 px.
            RectAxis.Height = RectAxis.Height - (m_XScele + ScaleHeight) * 2;
            // Left margin is the width of the m_yMax label. Linear Y axes measure it with two
            // decimals, like the linear Y tick labels.
            double w_Y_Left = backBufferGraphics.MeasureString(m_yMax.ToString(), Scalefont).Width;
            if (!isYLog)
            {
                w_Y_Left = backBufferGraphics.MeasureString(m_yMax.ToString("F2"), Scalefont).Width;
            }
            double w = 0;
            // Load labels use the project's Dot decimal count.
            string strPoint = string.Format("F{0}", M_proInfo.Dot);
            string strValue = "";
            // Summary curves need room on the right for the largest load label, so the reserved
            // width depends on where that label ends up.
            if (curveType == CurveSource.Summary)
            {
                #region Q-s/Qlgs曲线X值显示
                // Both maxima come from fImageAssist over points with a non-zero X. UpMaxX is
                // taken from m_Down and DownMaxX from m_Up.
                float UpMaxX = 0;
                float DownMaxX = 0;
                int UpIndex = 0;
                int DownIndex = 0;
                for (int i = 0; i < m_WaveData.m_Down.Count; i++)
                {
                    if (MyMath.GreaterThanEqual(m_WaveData.m_Down[i].fImageAssist, UpMaxX) && m_WaveData.m_Down[i].fImageX != 0)
                    {
                        UpMaxX = m_WaveData.m_Down[i].fImageAssist;
                        UpIndex = i;
                    }
                }
                for (int i = 0; i < m_WaveData.m_Up.Count; i++)
                {
                    // An m_Up point only updates DownMaxX when its value is at least the maximum
                    // already found in m_Down.
                    if (MyMath.GreaterThanEqual(m_WaveData.m_Up[i].fImageAssist, UpMaxX) && m_WaveData.m_Up[i].fImageX != 0)
                    {
                        DownMaxX = m_WaveData.m_Up[i].fImageAssist;
                        DownIndex = i;
                    }
                }
                // On a log X axis the label sits at the point's own position. The width is only
                // trimmed when the label would run past the usable width.
                if (isXLog)
                {
                    //横坐标按对数排布时
                    float TargetX = 0;
                    float RectWidth = RectAxis.Width;
                    if (MyMath.GreaterThan(UpMaxX, DownMaxX))
                    {
                        string xAxisValues = UpMaxX.ToString(strPoint) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                        w = backBufferGraphics.MeasureString(xAxisValues, Scalefont).Width;
                        // Usable width once the Y label margin, a tick length and the label itself
                        // are removed.
                        RectWidth = (float)(RectAxis.Width - w_Y_Left - m_YScele - w);
                        // The X position of the point carrying the maximum within that usable
                        // width.
                        TargetX = TransFormPoint(RectWidth, RectAxis.Height, m_WaveData.m_Down[UpIndex]).X;
                    }
                    else
                    {
                        string xAxisValues = DownMaxX.ToString(strPoint) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                        w = backBufferGraphics.MeasureString(xAxisValues, Scalefont).Width;
                        RectWidth = (float)(RectAxis.Width - w_Y_Left - m_YScele - w);
                        TargetX = TransFormPoint(RectWidth, RectAxis.Height, m_WaveData.m_Up[DownIndex]).X;
                    }
                    // The label's right edge if drawn starting at the point. For example, with
                    // width 600, Y label 30, tick 8 and a 50 px label, the usable width is 512; a
                    // point at 480 ends at 530, which overruns by 18, so the final width is 600 -
                    // 38 - 18 = 544.
                    var TargetOffset = TargetX + (float)w;
                    if (MyMath.GreaterThan(RectWidth, TargetOffset))
                    {
                        RectAxis.Width = (float)(RectAxis.Width - w_Y_Left - m_YScele);
                    }
                    else
                    {
                        RectAxis.Width = (float)(RectAxis.Width - w_Y_Left - m_YScele - (TargetOffset - RectWidth));
                    }
                }
                else
                {
                    // On a linear X axis the width of the larger label is always reserved on the
                    // right.
                    strValue = (UpMaxX > DownMaxX ? UpMaxX : DownMaxX).ToString(strPoint) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                    w = backBufferGraphics.MeasureString(strValue, Scalefont).Width;
                    RectAxis.Width = (float)(RectAxis.Width - w_Y_Left - m_YScele - w);
                }
                #endregion
            }
            else if (curveType == CurveSource.Hty || curveType == CurveSource.Ratio)
            {
                // H-t and Ratio curves keep only a fixed 4 px extra margin on the right.
                RectAxis.Width = (float)(RectAxis.Width - w_Y_Left - m_YScele - 4);
            }
            else
            {
                RectAxis.Width = (float)(RectAxis.Width - w_Y_Left - m_YScele);
            }

            // The area's left edge moves past the Y labels and the ticks, so the Y axis line sits
            // at the new X.
            RectAxis.X = (float)w_Y_Left + m_YScele + RectAxis.X;
        }
        #endregion

        #region 绘制坐标系逻辑
        /// <summary>
        /// 绘制坐标轴
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <param name="RectAxis"></param>
        private void JudgeCoordinateAxis(System.Drawing.Graphics backBufferGraphics, System.Drawing.RectangleF RectAxis)
        {
            // Draws the axis lines with 5 px arrowheads. With a top axis, X runs along the top
            // edge with its arrow on the right, and Y runs down with its arrow at the bottom.
            if (curPosition == XAxisPosition.Top)
            {
                if (curveType == CurveSource.Hty)
                {
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X - 5, RectAxis.Y + RectAxis.Height - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X + 5, RectAxis.Y + RectAxis.Height - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y + 5));
                    // H-t curves get a second horizontal axis xSpacingHeight below the top. The
                    // strip between the two holds the time and load annotations drawn by
                    // JudgeXScale.
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + xSpacingHeight), new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + xSpacingHeight));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + xSpacingHeight), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y + xSpacingHeight - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + xSpacingHeight), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y + xSpacingHeight + 5));
                }
                else
                {
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X - 5, RectAxis.Y + RectAxis.Height - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X + 5, RectAxis.Y + RectAxis.Height - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y - 5));
                    backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y + 5));
                }
            }
            else if (curPosition == XAxisPosition.Middle)
            {
                // With a middle axis, X runs along the midline and Y has arrows at both ends,
                // because values grow upward and downward from the midline.
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2), new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + RectAxis.Height / 2));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X - 5, RectAxis.Y + 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + 5, RectAxis.Y + 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X - 5, RectAxis.Y + RectAxis.Height - 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X + 5, RectAxis.Y + RectAxis.Height - 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + RectAxis.Height / 2), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 3, RectAxis.Y + RectAxis.Height / 2 - 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + RectAxis.Height / 2), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 3, RectAxis.Y + RectAxis.Height / 2 + 5));
            }
            else if (curPosition == XAxisPosition.Bottom)
            {
                // With a bottom axis, X runs along the bottom edge and Y points upward.
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + RectAxis.Height));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X - 5, RectAxis.Y + 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + 5, RectAxis.Y + 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y + RectAxis.Height - 5));
                backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + RectAxis.Width, RectAxis.Y + RectAxis.Height), new System.Drawing.PointF(RectAxis.X + RectAxis.Width - 5, RectAxis.Y + RectAxis.Height + 5));
            }
        }

        /// <summary>
        /// 绘制纵坐标
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <param name="RectAxis"></param>
        private void JudgeYScale(System.Drawing.Graphics backBufferGraphics, System.Drawing.RectangleF RectAxis, System.Drawing.Font Scalefont)
        {
            // Draws the Y ticks and labels and sets RectAxisData X, Y and Height. The data height
            // is rounded up so every sub-tick lands on a whole pixel.
            int w = 0;
            string xAxisValues = string.Empty;
            // Major ticks are m_YScele long and minor ticks half that, pointing left from the
            // axis.
            int fontWide = m_YScele;
            // Y labels use the WeiShu decimal count, except where a fixed "f2" format is used
            // below.
            string strPoint = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu); ;
            // A top axis counts ticks downward from the top edge (symbol 1). A bottom axis counts
            // upward from the bottom edge (symbol -1).
            float StartY = curPosition == XAxisPosition.Top ? 0 : RectAxis.Height;
            int symbol = curPosition == XAxisPosition.Top ? 1 : -1;
            if (curPosition == XAxisPosition.Middle)
            {
                ///纵横绘制新增主刻度和次刻度
                w = (int)(RectAxis.Height * 0.8);
                #region 对数坐标
                if (!isYLog)
                {
                    // Rounds w up to a multiple of 10·m_scaleY, so each half splits into
                    // 5·m_scaleY equal integer steps. A 500 px area gives w 400, which with
                    // m_scaleY 5 is already a multiple of 50, giving 8 px steps.
                    while (w % (5 * (m_scaleY * 2)) != 0)
                    {
                        w++;
                    }

                    int nScaleToView = w / (5 * (m_scaleY * 2));
                    // Each half has m_scaleY major ticks with four minor ticks between them. The
                    // same tick is mirrored above and below the midline.
                    for (int i = 0; i <= m_scaleY * 5; i++)
                    {
                        if (i % 5 != 0)
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                           new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 - nScaleToView * i),
                           new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + RectAxis.Height / 2 - nScaleToView * i));

                            backBufferGraphics.DrawLine(ScaleLinepen,
                           new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 + nScaleToView * i),
                           new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + RectAxis.Height / 2 + nScaleToView * i));
                        }
                        else
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                          new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 - nScaleToView * i),
                          new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + RectAxis.Height / 2 - nScaleToView * i));

                            backBufferGraphics.DrawLine(ScaleLinepen,
                           new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 + nScaleToView * i),
                           new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + RectAxis.Height / 2 + nScaleToView * i));

                            // Labels run linearly from m_yMin at the midline to m_yMax at the ends
                            // and are repeated on both sides.
                            xAxisValues = (((m_yMax - m_yMin) / (m_scaleY * 5)) * i + m_yMin).ToString("f2");
                            System.Drawing.SizeF sf = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + RectAxis.Height / 2 - nScaleToView * i - sf.Height / 2, sf.Width, sf.Height);
                            backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                            rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + RectAxis.Height / 2 + nScaleToView * i - sf.Height / 2, sf.Width, sf.Height);
                            backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                        }
                    }
                }
                else
                {
                    // On a log Y axis each half holds m_scaleY decades, each w/(2·m_scaleY) pixels
                    // tall.
                    while (w % (20 * m_scaleY) != 0)
                    {
                        w++;
                    }
                    int nScaleToView = w / (20 * m_scaleY);
                    for (int i = 0; i <= 10 * m_scaleY; i++)
                    {
                        // Position is the whole decades plus log10 of the sub-step. With m_scaleY
                        // 2 and w 400 a decade is 100 px, and i 13 sits at (1 + log10 4)·100 ≈ 160
                        // px.
                        nScaleToView = (int)((Math.Floor(i * 1.0 / 10) + Math.Log10((i % 10) + 1)) * w / (m_scaleY * 2));
                        if (i % 10 != 0)
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                            new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 - nScaleToView),
                            new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + RectAxis.Height / 2 - nScaleToView));

                            backBufferGraphics.DrawLine(ScaleLinepen,
                                 new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 + nScaleToView),
                                 new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + RectAxis.Height / 2 + nScaleToView));
                        }
                        else
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                            new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 - nScaleToView),
                            new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + RectAxis.Height / 2 - nScaleToView));

                            backBufferGraphics.DrawLine(ScaleLinepen,
                          new System.Drawing.PointF(RectAxis.X, RectAxis.Y + RectAxis.Height / 2 + nScaleToView),
                          new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + RectAxis.Height / 2 + nScaleToView));

                            // Integer division makes every major label a power of ten: 1, 10, 100.
                            xAxisValues = Math.Pow(10, i / 10).ToString();
                            System.Drawing.SizeF sf = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + RectAxis.Height / 2 - nScaleToView - sf.Height / 2, sf.Width, sf.Height);
                            backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                            rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + RectAxis.Height / 2 + nScaleToView - sf.Height / 2, sf.Width, sf.Height);
                            backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                        }
                    }
                }
                #endregion

                // The axis name is written above the top arrow with the 上 suffix and below the
                // bottom arrow with the 下 suffix.
                xAxisValues = string.Format("{0}上({1})", yScaleLabel[0], yScaleLabel[1]);
                System.Drawing.SizeF yValues = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                System.Drawing.RectangleF yRect = new System.Drawing.RectangleF(RectAxis.X, RectAxis.Y - yValues.Height, yValues.Width, yValues.Height);
                backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, yRect);

                xAxisValues = string.Format("{0}下({1})", yScaleLabel[0], yScaleLabel[1]);
                yValues = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                yRect = new System.Drawing.RectangleF(RectAxis.X, RectAxis.Y + RectAxis.Height, yValues.Width, yValues.Height);
                backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, yRect);

                // The data area is w high and centred on the midline, so each series half is w/2
                // high.
                RectAxisData.X = RectAxis.X;
                RectAxisData.Y = RectAxis.Y + RectAxis.Height / 2 - w / 2;
                RectAxisData.Height = w;
            }
            else if (curPosition == XAxisPosition.Top || curPosition == XAxisPosition.Bottom)
            {
                if (curveType != CurveSource.Hty)
                {
                    // Top and bottom layouts use 90% of the area height for data.
                    w = (int)(RectAxis.Height * 0.9);
                    #region 对数坐标
                    if (!isYLog)
                    {
                        // Rounds w up to a multiple of 5·m_scaleY. A height of 444 gives w 399,
                        // which becomes 400 with m_scaleY 5, so ticks fall 16 px apart.
                        while (w % (5 * m_scaleY) != 0)
                        {
                            w++;
                        }

                        int nScaleToView = w / (5 * m_scaleY);
                        for (int i = 0; i <= m_scaleY * 5; i++)
                        {
                            if (i % 5 != 0)
                            {
                                backBufferGraphics.DrawLine(ScaleLinepen,
                                new System.Drawing.PointF(RectAxis.X, RectAxis.Y + StartY + nScaleToView * i * symbol),
                                new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + StartY + nScaleToView * i * symbol));
                            }
                            else
                            {
                                backBufferGraphics.DrawLine(ScaleLinepen,
                                new System.Drawing.PointF(RectAxis.X, RectAxis.Y + StartY + nScaleToView * i * symbol),
                                new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + StartY + nScaleToView * i * symbol));

                                // With reversal the tick at the origin edge reads m_yMax and
                                // values fall toward m_yMin, matching the reversed point mapping.
                                xAxisValues = M_proInfo.isReverse ? ((((m_scaleY * 5) - i) * (m_yMax - m_yMin) / (m_scaleY * 5)) + m_yMin).ToString(strPoint) : ((((m_yMax - m_yMin) / (m_scaleY * 5)) * i) + m_yMin).ToString(strPoint);
                                System.Drawing.SizeF sf = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                                System.Drawing.RectangleF rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + StartY + nScaleToView * i * symbol - sf.Height / 2, sf.Width, sf.Height);
                                backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);


                            }
                        }
                    }
                    else
                    {
                        // On a log Y axis w becomes a multiple of 10·m_scaleY and each decade
                        // spans w/m_scaleY pixels.
                        while (w % (10 * m_scaleY) != 0)
                        {
                            w++;
                        }
                        int nScaleToView = w / (10 * m_scaleY);
                        for (int i = 0; i <= 10 * m_scaleY; i++)
                        {
                            // The same decade and sub-step formula as the middle layout, measured
                            // from the origin edge.
                            nScaleToView = (int)((Math.Floor(i * 1.0 / 10) + Math.Log10((i % 10) + 1)) * w / m_scaleY);
                            if (i % 10 != 0)
                            {
                                backBufferGraphics.DrawLine(ScaleLinepen,
                                new System.Drawing.PointF(RectAxis.X, RectAxis.Y + StartY + nScaleToView * symbol),
                                new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + StartY + nScaleToView * symbol));
                            }
                            else
                            {
                                backBufferGraphics.DrawLine(ScaleLinepen,
                                new System.Drawing.PointF(RectAxis.X, RectAxis.Y + StartY + nScaleToView * symbol),
                                new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + StartY + nScaleToView * symbol));

                                xAxisValues = Math.Pow(10, i / 10).ToString();
                                System.Drawing.SizeF sf = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                                System.Drawing.RectangleF rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + StartY + nScaleToView * symbol - sf.Height / 2, sf.Width, sf.Height);
                                backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                            }
                        }

                    }
                    #endregion

                    RectAxisData.X = RectAxis.X;
                    // A top axis places the data area at the top edge. A bottom axis places it so
                    // that it ends at the bottom edge.
                    RectAxisData.Y = curPosition == XAxisPosition.Top ? RectAxis.Y : RectAxis.Y + RectAxis.Height - w;
                    RectAxisData.Height = w;
                }
                else//水平静载曲线Y轴情况
                {
                    // H-t curves put the data below the load band, so the band height is removed
                    // from the 90% height.
                    w = (int)((RectAxis.Height * 0.9) - xSpacingHeight);
                    while (w % (5 * m_scaleY) != 0)
                    {
                        w++;
                    }
                    // Ticks start at the band's lower line and run downward, always with
                    // two-decimal labels.
                    int nScaleToView = w / (5 * m_scaleY);
                    for (int i = 0; i <= m_scaleY * 5; i++)
                    {
                        if (i % 5 != 0)
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                            new System.Drawing.PointF(RectAxis.X, RectAxis.Y + xSpacingHeight + nScaleToView * i),
                            new System.Drawing.PointF(RectAxis.X - (fontWide / 2), RectAxis.Y + xSpacingHeight + nScaleToView * i));
                        }
                        else
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                            new System.Drawing.PointF(RectAxis.X, RectAxis.Y + xSpacingHeight + nScaleToView * i),
                            new System.Drawing.PointF(RectAxis.X - fontWide, RectAxis.Y + xSpacingHeight + nScaleToView * i));
                            xAxisValues = M_proInfo.isReverse ? ((((m_scaleY * 5) - i) * (m_yMax - m_yMin) / (m_scaleY * 5)) + m_yMin).ToString("f2") : ((((m_yMax - m_yMin) / (m_scaleY * 5)) * i) + m_yMin).ToString("f2");
                            System.Drawing.SizeF sf = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                            System.Drawing.RectangleF rect = new System.Drawing.RectangleF(RectAxis.X - fontWide - sf.Width, RectAxis.Y + xSpacingHeight + nScaleToView * i - sf.Height / 2, sf.Width, sf.Height);
                            backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                        }
                    }
                    RectAxisData.X = RectAxis.X;
                    // The H-t data area begins at the band's lower line.
                    RectAxisData.Y = RectAxis.Y + xSpacingHeight;
                    RectAxisData.Height = w;
                }
                // The axis name goes at the far end of the Y axis: below the area for a top axis,
                // above it for a bottom axis.
                xAxisValues = string.Format("{0}({1})", yScaleLabel[0], yScaleLabel[1]);
                System.Drawing.SizeF yValues = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                System.Drawing.RectangleF yRect = curPosition == XAxisPosition.Top ? new System.Drawing.RectangleF(RectAxis.X, RectAxis.Y + RectAxis.Height, yValues.Width, yValues.Height) : new System.Drawing.RectangleF(RectAxis.X, RectAxis.Y - yValues.Height, yValues.Width, yValues.Height);
                backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, yRect);
            }
        }

        /// <summary>
        /// 绘制横坐标
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <param name="RectAxis"></param>
        /// <param name="Scalefont"></param>
        private void JudgeXScale(System.Drawing.Graphics backBufferGraphics, System.Drawing.RectangleF RectAxis, System.Drawing.Font Scalefont)
        {
            // Draws the X ticks and labels and sets RectAxisData.Width to 90% of the axis width,
            // leaving room before the arrowhead. Any exception shows an error dialog instead.
            string xAxisValues = string.Empty;
            int nFontWide = m_XScele;
            string strPoint = string.Format("F{0}", M_proInfo.Dot);
            // The height of "0" sets the row height for every X label.
            System.Drawing.SizeF characteristicX = backBufferGraphics.MeasureString("0", Scalefont);
            System.Drawing.RectangleF rect;
            // The data width is 90% of the axis width, before the log branch adjusts it.
            int nScaleToView = (int)(RectAxis.Width * 0.9);
            float StartY = 0;
            // Bottom axes draw ticks downward with labels below them. Top and middle axes draw
            // ticks upward and shift labels up by one text height.
            int symbol = curPosition == XAxisPosition.Bottom ? nFontWide : nFontWide * -1;
            float symbol1 = curPosition == XAxisPosition.Bottom ? 0 : characteristicX.Height * -1;
            if (curPosition == XAxisPosition.Top)
            {
                StartY = 0;
            }
            else if (curPosition == XAxisPosition.Middle)
            {
                StartY = RectAxis.Height / 2;
            }
            else if (curPosition == XAxisPosition.Bottom)
            {
                StartY = RectAxis.Height;
            }
            double w = 0;
            try
            {
                // H-t curves label each group end with its time above the axis and each group's
                // load inside the band, instead of drawing regular ticks.
                if (curPosition == XAxisPosition.Top && curveType == CurveSource.Hty)
                {
                    //绘制横坐标
                    xAxisValues = "0.0";
                    characteristicX = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                    rect = new System.Drawing.RectangleF(RectAxis.X - characteristicX.Width / 2, RectAxis.Y - characteristicX.Height, characteristicX.Width, characteristicX.Height);
                    backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                    // Pixels per time unit, with the last group's end time as the full data width.
                    // This throws if HorizontalHtyList is empty.
                    float scale = nScaleToView / HorizontalHtyList[HorizontalHtyList.Count - 1].time;
                    for (int i = 0; i < HorizontalHtyList.Count; i++)
                    {
                        backBufferGraphics.DrawLine(ScaleLinepen, new System.Drawing.PointF(RectAxis.X + HorizontalHtyList[i].time * scale, RectAxis.Y), new System.Drawing.PointF(RectAxis.X + HorizontalHtyList[i].time * scale, RectAxis.Y + xSpacingHeight));
                        ///绘制横坐标并显示数值
                        xAxisValues = (HorizontalHtyList[i].time / 60).ToString("f1");
                        characteristicX = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                        rect = new System.Drawing.RectangleF(RectAxis.X + HorizontalHtyList[i].time * scale - characteristicX.Width / 2, RectAxis.Y - characteristicX.Height, characteristicX.Width, characteristicX.Height);
                        backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);


                        xAxisValues = HorizontalHtyList[i].load.ToString(strPoint);
                        characteristicX = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                        // The load label sits halfway between the previous group boundary (or the
                        // axis start) and this one.
                        float preX = i == 0 ? RectAxis.X : RectAxis.X + HorizontalHtyList[i - 1].time * scale;
                        float curX = RectAxis.X + HorizontalHtyList[i].time * scale;

                        // Two short vertical strokes with small arrowheads mark the middle of the
                        // band for this group.
                        backBufferGraphics.DrawLine(ScaleLinepen, new PointF(preX + (curX - preX) / 2 - 2, RectAxis.Y + 2), new PointF(preX + (curX - preX) / 2 - 2, RectAxis.Y + 18));
                        backBufferGraphics.DrawLine(ScaleLinepen, new PointF(preX + (curX - preX) / 2 - 2, RectAxis.Y + 18), new PointF(preX + (curX - preX) / 2 - 4, RectAxis.Y + 18 - 4));
                        backBufferGraphics.DrawLine(ScaleLinepen, new PointF(preX + (curX - preX) / 2 + 2, RectAxis.Y + 2), new PointF(preX + (curX - preX) / 2 + 2, RectAxis.Y + 18));
                        backBufferGraphics.DrawLine(ScaleLinepen, new PointF(preX + (curX - preX) / 2 + 2, RectAxis.Y + 2), new PointF(preX + (curX - preX) / 2 + 4, RectAxis.Y + 4));

                        // The load value is centred in the group's span, 20 px below the top line.
                        rect = new System.Drawing.RectangleF(preX + (curX - preX - characteristicX.Width) / 2, RectAxis.Y + 20, characteristicX.Width, characteristicX.Height);
                        backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                    }
                    // The band's unit label is fixed to kN, right-aligned just under the band
                    // line.
                    xAxisValues = "H(kN)";
                    characteristicX = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                    rect = new System.Drawing.RectangleF(RectAxis.X + RectAxis.Width - characteristicX.Width, RectAxis.Y + xSpacingHeight + nFontWide, characteristicX.Width, characteristicX.Height);
                    backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                }
                else
                {
                    #region 对数坐标

                    List<XScaleInfo> XScaleInfoArr = new List<XScaleInfo>();
                    #region 线性
                    // Linear X axis. Ticks go at 0 and at each value recorded in xScaleDisplay, so
                    // the ticks follow the actual load steps rather than an even spacing.
                    if (!isXLog)
                    {
                        // Pixels per unit of X. With a 540 px data width and m_xMax 300, each unit
                        // is 1.8 px.
                        float fPerXWide = nScaleToView / m_xMax;
                        for (int i = 0; i <= m_scaleX; i++)
                        {
                            //防止hezai = 0
                            float hezai = i == 0 ? 0 : xScaleDisplay[i - 1];
                            // Entry i-1 of xScaleDisplay feeds tick i, and tick 0 is the origin,
                            // which needs m_scaleX entries in xScaleDisplay.
                            xAxisValues = hezai.ToString(strPoint);
                            SizeF size = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                            XScaleInfo xs = new XScaleInfo() { ScaleValue = xAxisValues, StartX = RectAxis.X + hezai * fPerXWide, ScaleWidth = size.Width };
                            XScaleInfoArr.Add(xs);
                        }

                        for (int i = 0; i <= m_scaleX; i++)
                        {
                            backBufferGraphics.DrawLine(ScaleLinepen,
                            new System.Drawing.PointF(XScaleInfoArr[i].StartX, RectAxis.Y + StartY),
                            new System.Drawing.PointF(XScaleInfoArr[i].StartX, RectAxis.Y + StartY + symbol));

                            rect = new System.Drawing.RectangleF(XScaleInfoArr[i].StartX - XScaleInfoArr[i].ScaleWidth / 2, RectAxis.Y + StartY + symbol + symbol1, XScaleInfoArr[i].ScaleWidth, characteristicX.Height);
                            //防止刻度重叠
                            if (i == m_scaleX || w + 5 < rect.Left && rect.Right + 5 < XScaleInfoArr[XScaleInfoArr.Count - 1].StartX - XScaleInfoArr[XScaleInfoArr.Count - 1].ScaleWidth / 2)
                            {
                                backBufferGraphics.DrawString(XScaleInfoArr[i].ScaleValue, Scalefont, ScaleBr, rect);
                                w = rect.Right;
                            }
                        }
                    }
                    else
                    {
                        #region 对数
                        // Decade style: major ticks at 1, 10, 100 and so on, with minor ticks at
                        // log10 of 2..9 inside each decade.
                        if (curveType == CurveSource.Summary && (App.FileProject.coordinateStyle == 1 || App.FileProject.coordinateStyle == 2) || (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 1)) //最大数坐标对数坐标值1，10，100 或dj 坐标1-10  1-10-20-30
                        {
                            // Rounds the data width up to a multiple of 10·m_scaleX. If that
                            // exceeds the axis width, it is rounded down from the axis width
                            // instead.
                            while (nScaleToView % (10 * m_scaleX) != 0)
                            {
                                nScaleToView++;
                            }
                            if (nScaleToView > RectAxis.Width)   //如果纵坐标过大，调小
                            {
                                nScaleToView = (int)RectAxis.Width;
                                while (nScaleToView % (10 * m_scaleX) != 0)
                                {
                                    nScaleToView--;
                                }
                            }
                            // First pass collects the m_scaleX + 1 major positions and labels, so
                            // the overlap test can see the last label's position.
                            int nScaleToValue = nScaleToView / (10 * m_scaleX);
                            for (int i = 0; i <= 10 * m_scaleX; i++)
                            {
                                if (i % 10 == 0)
                                {
                                    // Decade i/10 plus log10 of the sub-step, times the decade
                                    // width. With 3 decades over 540 px, 200 (i 11) sits at (1 +
                                    // log10 2)·180 ≈ 234 px.
                                    nScaleToValue = (int)((Math.Floor(i * 1.0 / 10) + Math.Log10((i % 10) + 1)) * nScaleToView / (m_scaleX));
                                    xAxisValues = Math.Pow(10, i / 10).ToString();
                                    SizeF size = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                                    XScaleInfo xs = new XScaleInfo() { ScaleValue = xAxisValues, StartX = RectAxis.X + nScaleToValue, ScaleWidth = size.Width };
                                    XScaleInfoArr.Add(xs);
                                }
                            }
                            for (int i = 0; i <= 10 * m_scaleX; i++)
                            {
                                // Second pass draws every tick. Minor ticks are half length; major
                                // ticks reuse the first pass's position.
                                nScaleToValue = (int)((Math.Floor(i * 1.0 / 10) + Math.Log10((i % 10) + 1)) * nScaleToView / (m_scaleX));
                                if (i % 10 != 0)
                                {
                                    backBufferGraphics.DrawLine(ScaleLinepen,
                                    new System.Drawing.PointF(RectAxis.X + nScaleToValue, RectAxis.Y + StartY),
                                    new System.Drawing.PointF(RectAxis.X + nScaleToValue, RectAxis.Y + StartY + symbol / 2));
                                }
                                else
                                {
                                    int index = i / 10;

                                    backBufferGraphics.DrawLine(ScaleLinepen,
                                    new System.Drawing.PointF(XScaleInfoArr[index].StartX, RectAxis.Y + StartY),
                                    new System.Drawing.PointF(XScaleInfoArr[index].StartX, RectAxis.Y + StartY + symbol));

                                    rect = new System.Drawing.RectangleF(XScaleInfoArr[index].StartX - XScaleInfoArr[index].ScaleWidth / 2, RectAxis.Y + StartY + symbol + symbol1, XScaleInfoArr[index].ScaleWidth, characteristicX.Height);
                                    //防止刻度重叠
                                    if (index == XScaleInfoArr.Count - 1 || w + 5 < rect.Left && rect.Right + 5 < XScaleInfoArr[XScaleInfoArr.Count - 1].StartX - XScaleInfoArr[XScaleInfoArr.Count - 1].ScaleWidth / 2)
                                    {
                                        backBufferGraphics.DrawString(XScaleInfoArr[index].ScaleValue, Scalefont, ScaleBr, rect);
                                        w = rect.Right;
                                    }
                                }
                            }
                        }
                        else
                        {
                            #region 使用最大横坐标值
                            // Value style: one tick per recorded load or time value, placed by
                            // log10(value)/log10(m_xMax) of the data width.
                            if ((curveType == CurveSource.Summary && App.FileProject.coordinateStyle == 0) || (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 0) || (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 2)) //按scale数给值
                            {
                                for (int i = 0; i < m_scaleX; i++)
                                {
                                    float value = xScaleDisplay[i];
                                    float temp = value;
                                    if (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 2)
                                    {
                                        // Coordinate style 2 on Detail curves measures from
                                        // m_xMin, clamped to 1 so the logarithm is never negative.
                                        temp = value - m_xMin < 1 ? 1 : value - m_xMin;
                                    }
                                    // For example, a value of 100 with m_xMax 1000 over a 900 px
                                    // width lands at 600 px.
                                    float nPosition = (float)(nScaleToView * (Math.Log10(temp) / Math.Log10(m_xMax)));
                                    xAxisValues = value.ToString();
                                    SizeF size = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                                    XScaleInfo xs = new XScaleInfo() { ScaleValue = xAxisValues, StartX = RectAxis.X + nPosition, ScaleWidth = size.Width };
                                    XScaleInfoArr.Add(xs);
                                }
                                for (int i = 0; i < m_scaleX; i++)
                                {
                                    backBufferGraphics.DrawLine(ScaleLinepen,
                                    new System.Drawing.PointF(XScaleInfoArr[i].StartX, RectAxis.Y + StartY),
                                    new System.Drawing.PointF(XScaleInfoArr[i].StartX, RectAxis.Y + StartY + symbol));

                                    rect = new System.Drawing.RectangleF(XScaleInfoArr[i].StartX - XScaleInfoArr[i].ScaleWidth / 2, RectAxis.Y + StartY + symbol + symbol1, XScaleInfoArr[i].ScaleWidth, characteristicX.Height);
                                    //防止刻度重叠
                                    if (i == m_scaleX - 1 || w + 5 < rect.Left && rect.Right + 5 < XScaleInfoArr[XScaleInfoArr.Count - 1].StartX - XScaleInfoArr[XScaleInfoArr.Count - 1].ScaleWidth / 2)
                                    {
                                        backBufferGraphics.DrawString(XScaleInfoArr[i].ScaleValue, Scalefont, ScaleBr, rect);
                                        w = rect.Right;
                                    }
                                }
                            }
                            #endregion
                        }
                        #endregion
                    }
                    #endregion
                    #endregion
                }

                // The axis name is right-aligned at the end of the X axis: just below the axis for
                // top and middle layouts, one text row lower for a bottom axis.
                xAxisValues = string.Format("{0}({1})", xScaleLabel[0], xScaleLabel[1]);
                characteristicX = backBufferGraphics.MeasureString(xAxisValues, Scalefont);
                if (curPosition == XAxisPosition.Top || curPosition == XAxisPosition.Middle)
                {
                    rect = new System.Drawing.RectangleF(RectAxis.X + RectAxis.Width - characteristicX.Width, RectAxis.Y + StartY + nFontWide, characteristicX.Width, characteristicX.Height);
                }
                else
                {
                    rect = new System.Drawing.RectangleF(RectAxis.X + RectAxis.Width - characteristicX.Width, RectAxis.Y + StartY + nFontWide + characteristicX.Height, characteristicX.Width, characteristicX.Height);
                }
                backBufferGraphics.DrawString(xAxisValues, Scalefont, ScaleBr, rect);
                // Width is set only after every step above succeeds. If an exception occurs it
                // stays 0 from the reset in DrawCoordinateAxis.
                RectAxisData.Width = nScaleToView;
            }
            catch (Exception)
            {
                // Shows a modal error message.
                EvMessageBox mb = new EvMessageBox("绘制坐标失败，数据错误!", 0);
                mb.ShowDialog();
            }
        }
        /// <summary>
        /// 绘制背景网格
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        private void DrawGrid(System.Drawing.Graphics backBufferGraphics)
        {
            // Draws dashed grid lines over the data area with GridNums lines per tick division.
            // Every position comes from RectAxisData, so this must follow the axes.
            if (IsShowGrid)
            {
                //水平静载且为慢速法，横坐标绘制到标准值，无需格子画出次横坐标轴最大值
                if (M_proInfo.m_TestType != TestType.HorizontalStaticLoad || M_proInfo.m_ParaSetStandard.TestMethod != TestMethod.Qs)
                {
                    if (curPosition == XAxisPosition.Top)
                    {
                        // H-t curves get no horizontal grid lines with a top axis.
                        if (curveType != CurveSource.Hty)
                        {
                            if (!isYLog)
                            {
                                float fPerYWide = (float)((RectAxisData.Height * 1) / (GridNums * m_scaleY));
                                for (int i = 0; i <= GridNums * m_scaleY; i++)
                                {
                                    backBufferGraphics.DrawLine(penGrid,
                                    new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + fPerYWide * i),
                                    new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + fPerYWide * i));
                                }
                            }
                            else
                            {
                                for (int i = 0; i <= GridNums * m_scaleY; i++)
                                {
                                    // Log grid splits each decade into GridNums parts at log10 of
                                    // whole sub-steps. With GridNums 2, (1·10/2) + 1 = 6, so the
                                    // middle line sits at log10 6 ≈ 0.78 of the decade.
                                    int nScaleToValue = (int)((Math.Floor(i * 1.0 / GridNums) + Math.Log10((i % GridNums) * 10 / GridNums + 1)) * RectAxisData.Height / (m_scaleY));
                                    backBufferGraphics.DrawLine(penGrid,
                                    new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + nScaleToValue),
                                    new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + nScaleToValue));
                                }
                            }

                        }
                    }
                    else if (curPosition == XAxisPosition.Bottom)
                    {

                        if (!isYLog)
                        {
                            // With a bottom axis, lines are measured up from the data area's
                            // bottom edge.
                            float fPerYWide = (RectAxisData.Height * 1) / (GridNums * m_scaleY);
                            for (int i = 0; i <= GridNums * m_scaleY; i++)
                            {
                                backBufferGraphics.DrawLine(penGrid,
                               new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height - fPerYWide * i),
                               new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + RectAxisData.Height - fPerYWide * i));
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= GridNums * m_scaleY; i++)
                            {
                                int nScaleToValue = (int)((Math.Floor(i * 1.0 / GridNums) + Math.Log10((i % GridNums) * 10 / GridNums + 1)) * RectAxisData.Height / (m_scaleY));
                                backBufferGraphics.DrawLine(penGrid,
                                new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height - nScaleToValue),
                                new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + RectAxisData.Height - nScaleToValue));

                            }
                        }

                    }
                    else if (curPosition == XAxisPosition.Middle)
                    {
                        if (!isYLog)
                        {
                            // The middle layout splits each half into GridNums·m_scaleY steps and
                            // mirrors each line above and below the midline.
                            float fPerYWide = (float)((RectAxisData.Height * 1) / (GridNums * (m_scaleY * 2)));
                            for (int i = 0; i <= GridNums * m_scaleY; i++)
                            {
                                backBufferGraphics.DrawLine(penGrid,
                                new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2 - fPerYWide * i),
                                new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + RectAxisData.Height / 2 - fPerYWide * i));

                                backBufferGraphics.DrawLine(penGrid,
                                new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2 + fPerYWide * i),
                                new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + RectAxisData.Height / 2 + fPerYWide * i));
                            }
                        }
                        else
                        {
                            for (int i = 0; i <= GridNums * m_scaleY; i++)
                            {
                                int nScaleToValue = (int)((Math.Floor(i * 1.0 / GridNums) + Math.Log10((i % GridNums) * 10 / GridNums + 1)) * RectAxisData.Height / (m_scaleY * 2));
                                backBufferGraphics.DrawLine(penGrid,
                                new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2 - nScaleToValue),
                                new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + RectAxisData.Height / 2 - nScaleToValue));

                                backBufferGraphics.DrawLine(penGrid,
                               new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2 + nScaleToValue),
                               new System.Drawing.PointF(RectAxisData.X + RectAxisData.Width, RectAxisData.Y + RectAxisData.Height / 2 + nScaleToValue));
                            }
                        }
                    }
                    // Vertical lines are skipped for H-t and Ratio curves.
                    if (!(curveType == CurveSource.Hty || curveType == CurveSource.Ratio))
                    {
                        if (!isXLog)
                        {
                            //获取最小间距值
                            float diff = xScaleDisplay[1] - xScaleDisplay[0];
                            for (int i = 1; i < xScaleDisplay.Count; i++)
                            {
                                if (diff > xScaleDisplay[i] - xScaleDisplay[i - 1])
                                {
                                    diff = xScaleDisplay[i] - xScaleDisplay[i - 1];
                                }
                            }
                            // The smallest gap converted to pixels and divided by GridNums. Values
                            // 100, 200, 300 with m_xMax 300 over 600 px and GridNums 2 give lines
                            // every 100 px.
                            float fPerYWide = (RectAxisData.Width * 1) / m_xMax * diff / GridNums;
                            float TempWidth = fPerYWide;
                            // The extra pixel lets a line that lands on the right edge through
                            // float rounding still be drawn.
                            while (TempWidth <= RectAxisData.Width + 1)
                            {
                                backBufferGraphics.DrawLine(penGrid,
                               new System.Drawing.PointF(RectAxisData.X + TempWidth, RectAxisData.Y),
                               new System.Drawing.PointF(RectAxisData.X + TempWidth, RectAxisData.Y + RectAxisData.Height));
                                TempWidth += fPerYWide;
                            }
                        }
                        else
                        {
                            if ((curveType == CurveSource.Summary && (App.FileProject.coordinateStyle == 1 || App.FileProject.coordinateStyle == 2)) ||
                              (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 1))
                            {
                                for (int i = 0; i <= GridNums * m_scaleX; i++)
                                {
                                    // Decade-style vertical lines use the same formula as the
                                    // horizontal log grid.
                                    int nScaleToValue = (int)((Math.Floor(i * 1.0 / GridNums) + Math.Log10((i % GridNums) * 10 / GridNums + 1)) * RectAxisData.Width / m_scaleX);
                                    backBufferGraphics.DrawLine(penGrid,
                                    new System.Drawing.PointF(RectAxisData.X + nScaleToValue, RectAxisData.Y),
                                    new System.Drawing.PointF(RectAxisData.X + nScaleToValue, RectAxisData.Y + RectAxisData.Height));
                                }
                            }
                            else if (curveType == CurveSource.Summary && App.FileProject.coordinateStyle == 0 || (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 0))
                            {
                                for (int i = 0; i < m_scaleX; i++)
                                {

                                    float value = xScaleDisplay[i];
                                    // Value-style lines go exactly at the value-style X ticks.
                                    float nPosition = RectAxisData.Width * (float)(Math.Log10(value) / Math.Log10(m_xMax));
                                    backBufferGraphics.DrawLine(penGrid,
                                    new System.Drawing.PointF(RectAxisData.X + nPosition, RectAxisData.Y),
                                    new System.Drawing.PointF(RectAxisData.X + nPosition, RectAxisData.Y + RectAxisData.Height));
                                }
                            }
                            else if (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 2)
                            {
                                for (int i = 0; i < m_scaleX; i++)
                                {
                                    float value = xScaleDisplay[i];
                                    // Coordinate style 2 shifts by m_xMin and clamps to 1, like
                                    // its ticks.
                                    var startValue = value - m_xMin;
                                    float temp = startValue < 1 ? 1 : startValue;
                                    float nPosition = RectAxisData.Width * (float)(Math.Log10(temp) / Math.Log10(m_xMax));
                                    backBufferGraphics.DrawLine(penGrid,
                                    new System.Drawing.PointF(RectAxisData.X + nPosition, RectAxisData.Y),
                                    new System.Drawing.PointF(RectAxisData.X + nPosition, RectAxisData.Y + RectAxisData.Height));
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 绘制曲线
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        private void DrawWaveData(System.Drawing.Graphics backBufferGraphics)
        {
            // Draws each series for the current axis layout, plus the compared piles on curve 0.
            // Any exception shows an error dialog.
            float fSize = GetFontSize(backBufferGraphics, m_yMax.ToString(), ScaleFontType, ScaleHeight);
            System.Drawing.Font fontScale = new System.Drawing.Font(ScaleFontType, fSize);
            System.Drawing.SizeF size;
            System.Drawing.RectangleF rectF;
            // brRed fills points with PointColor, not necessarily red. brBlue marks the selected
            // point.
            System.Drawing.SolidBrush brRed = new System.Drawing.SolidBrush(PointColor);
            System.Drawing.SolidBrush brBlue = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(240, 10, 200));
            string dotWeiShu = string.Format("F{0}", M_proInfo.Dot);
            try
            {
                //同时绘制的对比曲线条数
                int EquivalentQs = curveIndex == 0 ? M_proInfo.Compares.Count : 0;

                if (curPosition == XAxisPosition.Top)
                {
                    for (int j = 0; j <= EquivalentQs; j++)
                    {
                        List<Dot_Struct> dots = new List<Dot_Struct>();
                        if (curveType != CurveSource.Hty)
                        {
                            if (j == 0)
                            {
                                // The own curve uses m_Down when the axis is at its default side
                                // and m_Up otherwise, the same rule as the hit test.
                                if (curPosition == xPosition)
                                {
                                    dots = m_WaveData.m_Down;
                                }
                                else
                                {
                                    dots = m_WaveData.m_Up;
                                }
                            }
                            else
                            {
                                if (curPosition == xPosition)
                                {
                                    dots = M_proInfo.Compares[j - 1].data.m_Down;
                                }
                                else
                                {
                                    dots = M_proInfo.Compares[j - 1].data.m_Up;
                                }
                            }
                        }
                        else
                        {
                            // H-t curves always draw the m_Down list.
                            dots = j == 0 ? m_WaveData.m_Down : M_proInfo.Compares[j - 1].data.m_Down;
                        }
                        // An empty list ends the whole method, so any compared curves after it are
                        // not drawn.
                        if (dots.Count <= 0)
                        {
                            return;
                        }


                        #region 绘制曲线
                        // The origin is the data area's top-left corner, or its bottom-left corner
                        // when reversed.
                        System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y);
                        System.Drawing.PointF preTranspoint = startPoint;
                        if (curveType != CurveSource.Hty)
                        {

                            Dot_Struct dot = null;
                            // The first segment starts at the origin value (1 on a log axis). When
                            // the start is not forced to zero, Y starts at FirstPointY, the first
                            // detail reading.
                            if (setCoordinate.IsStartPointZero && dots.Count > 0)
                            {
                                dot = new Dot_Struct { fImageX = isXLog ? 1 : 0, fImageY = isYLog ? 1 : 0 };
                            }
                            else if (!setCoordinate.IsStartPointZero && dots.Count > 0)
                            {
                                dot = new Dot_Struct { fImageX = isXLog ? 1 : 0, fImageY = isYLog ? 1 : FirstPointY };
                            }
                            System.Drawing.PointF start = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dot);
                            // Offsets go down from the origin, or up when reversed.
                            preTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + start.X, startPoint.Y - start.Y) : new System.Drawing.PointF(startPoint.X + start.X, startPoint.Y + start.Y);

                            bool bOneCross = false;
                            for (int i = 0; i < dots.Count; i++)
                            {
                                System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dots[i]);
                                System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y);
                                bool bDraw = false;
                                if (float.IsInfinity(curTranspoint.X))
                                {
                                    tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dots[i]);
                                }
                                if (curveType == CurveSource.Summary)
                                {
                                    bDraw = true;
                                    // A point is on the loading branch if it is the first one or
                                    // its X grew by more than 0.0001. For loads 100, 200, 300, 200
                                    // the fourth point is drawn with the unloading pen.
                                    if (i == 0 || dots[i].fImageX - dots[i - 1].fImageX > 0.0001)
                                    {
                                        backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                        backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                    }
                                    else
                                    {
                                        backBufferGraphics.DrawEllipse(penXie, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                        backBufferGraphics.DrawLine(penXie, preTranspoint, curTranspoint);
                                    }

                                    //绘制桩号
                                    if (!bOneCross && EquivalentQs > 0)
                                    {
                                        // The pile number is drawn once per curve, at the first
                                        // peak (where the next X is smaller) or at the last point,
                                        // and only when compared piles are shown.
                                        if ((i < dots.Count - 1 && dots[i].fImageX - dots[i + 1].fImageX > 0.0001) || i == dots.Count - 1)
                                        {
                                            bOneCross = true;
                                            // The own curve takes its pile number from the
                                            // application's current project, not from M_proInfo.
                                            string pileNumber = j > 0 ? M_proInfo.Compares[j - 1].PileNo : App.AppFile.curProInfo.m_ParaSetInit.PileNo;
                                            size = backBufferGraphics.MeasureString(pileNumber, fontScale);
                                            rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y, size.Width, size.Height);
                                            backBufferGraphics.DrawString(pileNumber, fontScale, ScaleBr, rectF);
                                        }
                                    }
                                    if (IsFillPoint)
                                    {
                                        backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    }
                                }
                                // On Detail curves, points with X 0 are not drawn. A segment joins
                                // two points only when the earlier X is non-zero and smaller, so
                                // each load level's readings form their own run.
                                if (curveType == CurveSource.Detail && dots[i].fImageX != 0)
                                {
                                    bDraw = true;
                                    backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    if (IsFillPoint)
                                    {
                                        backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    }
                                    if (i != 0 && dots[i - 1].fImageX != 0 && dots[i - 1].fImageX < dots[i].fImageX)
                                    {
                                        backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                        // The last point of a run gets its load (fImageAssist) and
                                        // unit written to its right.
                                        if (i == dots.Count - 1 || dots[i].fImageX > dots[i + 1].fImageX)
                                        {
                                            string yStr = (dots[i].fImageAssist).ToString(dotWeiShu) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                                            size = backBufferGraphics.MeasureString(yStr, fontScale);
                                            rectF = new System.Drawing.RectangleF(curTranspoint.X + DiamPoint, curTranspoint.Y - size.Height / 2, size.Width, size.Height);
                                            backBufferGraphics.DrawString(yStr, fontScale, ScaleBr, rectF);
                                        }
                                    }
                                }
                                // Only the own curve highlights a selection. GetPointIndex is a
                                // list position here, and SelectedPoint is stored for
                                // ChangeLoad_Click and MoveTo_Click.
                                if (m_WaveData.GetPointIndex == i && bDraw && j == 0)
                                {
                                    // The caption has two lines, X with the Dot decimal count and
                                    // Y with two decimals, placed above the point.
                                    string strTemp = string.Format("{0}:{1}({2})\r\n{3}:{4}({5})", xScaleLabel[0], dots[i].fImageX.ToString(dotWeiShu), xScaleLabel[1]
                               , yScaleLabel[0], dots[i].fImageY.ToString("F2"), yScaleLabel[1]);

                                    m_WaveData.SelectedPoint = dots[i];
                                    size = backBufferGraphics.MeasureString(strTemp, fontScale);
                                    rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y - size.Height, size.Width, size.Height);
                                    backBufferGraphics.DrawString(strTemp, fontScale, ScaleBr, rectF);
                                    backBufferGraphics.FillEllipse(brBlue, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                preTranspoint = curTranspoint;
                            }
                            #endregion
                        }
                        else
                        {
                            // H-t X positions scale time across the data width using the last
                            // group's end time.
                            float scale = RectAxisData.Width / HorizontalHtyList[HorizontalHtyList.Count - 1].time;
                            for (int i = 0; i < dots.Count; i++)
                            {
                                PointF point = new PointF
                                {
                                    X = dots[i].fTime * scale + startPoint.X,
                                };
                                // Linear Y from m_yMin, computed inline as in the H-t hit test.
                                point.Y = M_proInfo.isReverse ? startPoint.Y - RectAxisData.Height / (m_yMax - m_yMin) * (dots[i].fImageY - m_yMin) : startPoint.Y + RectAxisData.Height / (m_yMax - m_yMin) * (dots[i].fImageY - m_yMin);
                                backBufferGraphics.DrawEllipse(penJia, point.X - DiamPoint / 2, point.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, point.X - DiamPoint / 2, point.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                // The first H-t segment starts at the origin corner.
                                backBufferGraphics.DrawLine(penJia, preTranspoint, point);
                                // H-t selection compares the stored sourceIndex, not the list
                                // position.
                                if (j == 0 && m_WaveData.GetPointIndex == dots[i].sourceIndex)
                                {
                                    // The caption shows time divided by 60.
                                    float fTimeMinutes = dots[i].fTime / 60;
                                    string strTemp = string.Format("{0}:{1}({2})\r\n{3}:{4}({5})"
                                                                   , xScaleLabel[0], fTimeMinutes.ToString("F1"), xScaleLabel[1]
                                                                   , yScaleLabel[0], dots[i].fImageY.ToString("F2"), yScaleLabel[1]);
                                    m_WaveData.SelectedPoint = dots[i];
                                    size = backBufferGraphics.MeasureString(strTemp, fontScale);
                                    rectF = new System.Drawing.RectangleF(point.X, point.Y - size.Height, size.Width, size.Height);
                                    backBufferGraphics.DrawString(strTemp, fontScale, ScaleBr, rectF);
                                    backBufferGraphics.FillEllipse(brBlue, point.X - DiamPoint / 2, point.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                preTranspoint = point;
                            }
                        }
                    }

                }
                else if (curPosition == XAxisPosition.Bottom)
                {
                    for (int j = 0; j <= EquivalentQs; j++)
                    {
                        List<Dot_Struct> dots = new List<Dot_Struct>();
                        if (j == 0)
                        {
                            // With a bottom axis, Ratio curves use m_Down; other curves use m_Up
                            // at the default side and m_Down otherwise.
                            dots = curveType == CurveSource.Ratio ? m_WaveData.m_Down : curPosition == xPosition ? m_WaveData.m_Up : m_WaveData.m_Down;
                        }
                        else
                        {
                            dots = curveType == CurveSource.Ratio ? M_proInfo.Compares[j - 1].data.m_Down : curPosition == xPosition ? M_proInfo.Compares[j - 1].data.m_Up : M_proInfo.Compares[j - 1].data.m_Down;
                        }
                        System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height);
                        System.Drawing.PointF preTranspoint = startPoint;
                        // Ratio curves start from the origin corner and switch to the unloading
                        // pen whenever X does not grow.
                        if (curveType == CurveSource.Ratio)
                        {
                            for (int i = 0; i < dots.Count; i++)
                            {
                                System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dots[i]);
                                System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                                if (i == 0 || dots[i].fImageX - dots[i - 1].fImageX > 0)
                                {
                                    backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                }
                                else
                                {
                                    backBufferGraphics.DrawEllipse(penXie, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penXie, preTranspoint, curTranspoint);
                                }
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                preTranspoint = curTranspoint;
                            }
                        }
                        else
                        {
                            Dot_Struct dot = null;
                            if ((setCoordinate.IsStartPointZero && dots.Count > 0) || curveType == CurveSource.Ratio)
                            {
                                dot = new Dot_Struct { fImageX = isXLog ? 1 : 0, fImageY = isYLog ? 1 : 0 };

                            }
                            else if (!setCoordinate.IsStartPointZero && dots.Count > 0)
                            {
                                dot = new Dot_Struct { fImageX = isXLog ? 1 : 0, fImageY = isYLog ? 1 : FirstPointY };
                            }
                            System.Drawing.PointF start = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dot);
                            // Offsets go up from the bottom origin, or down from the top origin
                            // when reversed.
                            preTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + start.X, startPoint.Y + start.Y) : new System.Drawing.PointF(startPoint.X + start.X, startPoint.Y - start.Y);

                            bool bOneCross = false;
                            for (int i = 0; i < dots.Count; i++)
                            {
                                System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, dots[i]);
                                System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                                //绘制文字
                                bool bDraw = false;
                                if (curveType == CurveSource.Summary)
                                {
                                    bDraw = true;
                                    if (i == 0 || dots[i].fImageX - dots[i - 1].fImageX > 0)
                                    {
                                        backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                        backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                    }
                                    else
                                    {
                                        backBufferGraphics.DrawEllipse(penXie, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                        backBufferGraphics.DrawLine(penXie, preTranspoint, curTranspoint);
                                    }
                                    if (IsFillPoint)
                                    {
                                        backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    }

                                    //绘制桩号
                                    if (!bOneCross && EquivalentQs > 0)
                                    {
                                        if ((i < dots.Count - 1 && dots[i].fImageX - dots[i + 1].fImageX > 0.0001) || i == dots.Count - 1)
                                        {
                                            bOneCross = true;
                                            string pileNumber = j > 0 ? M_proInfo.Compares[j - 1].PileNo : App.AppFile.curProInfo.m_ParaSetInit.PileNo;
                                            size = backBufferGraphics.MeasureString(pileNumber, fontScale);
                                            rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y, size.Width, size.Height);
                                            backBufferGraphics.DrawString(pileNumber, fontScale, ScaleBr, rectF);
                                        }
                                    }
                                }
                                if (curveType == CurveSource.Detail && dots[i].fImageX != 0)
                                {
                                    bDraw = true;
                                    backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    if (IsFillPoint)
                                    {
                                        backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    }
                                    if (i != 0 && dots[i - 1].fImageX != 0 && dots[i - 1].fImageX < dots[i].fImageX)
                                    {
                                        backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                        if (i == dots.Count - 1 || dots[i].fImageX > dots[i + 1].fImageX)
                                        {
                                            string yStr = (dots[i].fImageAssist).ToString(dotWeiShu) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                                            size = backBufferGraphics.MeasureString(yStr, fontScale);
                                            rectF = new System.Drawing.RectangleF(curTranspoint.X + DiamPoint, curTranspoint.Y - size.Height / 2, size.Width, size.Height);
                                            backBufferGraphics.DrawString(yStr, fontScale, ScaleBr, rectF);
                                        }
                                    }
                                }

                                if (m_WaveData.GetPointIndex == i && bDraw && j == 0)
                                {
                                    string strTemp = string.Format("{0}:{1}({2})\r\n{3}:{4}({5})"
                                                                   , xScaleLabel[0], dots[i].fImageX.ToString(dotWeiShu), xScaleLabel[1]
                                                                   , yScaleLabel[0], dots[i].fImageY.ToString("F2"), yScaleLabel[1]);

                                    m_WaveData.SelectedPoint = dots[i];
                                    size = backBufferGraphics.MeasureString(strTemp, fontScale);
                                    rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y - size.Height, size.Width, size.Height);
                                    backBufferGraphics.DrawString(strTemp, fontScale, ScaleBr, rectF);
                                    backBufferGraphics.FillEllipse(brBlue, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                preTranspoint = curTranspoint;
                            }
                        }
                    }
                }
                else if (curPosition == XAxisPosition.Middle)
                {
                    for (int j = 0; j <= EquivalentQs; j++)
                    {
                        // The middle layout draws whole series sets, so compared piles bring their
                        // own Up, Down and Top lists.
                        WaveData_Struct wavedata = j == 0 ? m_WaveData : M_proInfo.Compares[j - 1].data;
                        System.Drawing.PointF startPoint = new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2);
                        System.Drawing.PointF preTranspoint = startPoint;
                        bool bOneCross = false;
                        //显示顶钢筋计曲线,同时显示桩号信息
                        if (M_proInfo.m_TestType == TestType.SelfBalance && curveIndex == 0)
                        {
                            for (int i = 0; i < wavedata.m_Top.Count; i++)
                            {
                                System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, wavedata.m_Top[i]);
                                System.Drawing.PointF curTranspoint = new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                                if (i == 0 || wavedata.m_Top[i].fImageX - wavedata.m_Top[i - 1].fImageX > 0)
                                {
                                    backBufferGraphics.DrawEllipse(penJiaTop, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penJiaTop, preTranspoint, curTranspoint);
                                }
                                else
                                {
                                    backBufferGraphics.DrawEllipse(penXieTop, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penXieTop, preTranspoint, curTranspoint);
                                }
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                if (!bOneCross && EquivalentQs > 0)
                                {
                                    if ((i < wavedata.m_Top.Count - 1 && wavedata.m_Top[i].fImageX - wavedata.m_Top[i + 1].fImageX > 0.0001) || i == wavedata.m_Top.Count - 1)
                                    {
                                        bOneCross = true;
                                        string pileNumber = j > 0 ? M_proInfo.Compares[j - 1].PileNo : App.AppFile.curProInfo.m_ParaSetInit.PileNo;
                                        size = backBufferGraphics.MeasureString(pileNumber, fontScale);
                                        rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y, size.Width, size.Height);
                                        backBufferGraphics.DrawString(pileNumber, fontScale, ScaleBr, rectF);
                                    }
                                }
                                preTranspoint = curTranspoint;
                            }
                        }
                        //显示上柱曲线
                        bOneCross = false;
                        // Each series restarts its first segment at the midline origin.
                        preTranspoint = startPoint;
                        for (int i = 0; i < wavedata.m_Up.Count; i++)
                        {
                            System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, wavedata.m_Up[i]);
                            // The Up series is drawn above the midline.
                            System.Drawing.PointF curTranspoint = new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                            bool bDraw = false;
                            //绘制曲线
                            if (curveType == CurveSource.Summary)
                            {
                                bDraw = true;
                                if (i == 0 || wavedata.m_Up[i].fImageX - wavedata.m_Up[i - 1].fImageX > 0)
                                {
                                    backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                }
                                else
                                {
                                    backBufferGraphics.DrawEllipse(penXie, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penXie, preTranspoint, curTranspoint);
                                }
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }

                                //在第一根线绘制桩号
                                if (!bOneCross && EquivalentQs > 0)
                                {
                                    if ((i < wavedata.m_Up.Count - 1 && wavedata.m_Up[i].fImageX - wavedata.m_Up[i + 1].fImageX > 0.0001) || i == wavedata.m_Up.Count - 1)
                                    {
                                        bOneCross = true;
                                        string pileNumber = j > 0 ? M_proInfo.Compares[j - 1].PileNo : App.AppFile.curProInfo.m_ParaSetInit.PileNo;
                                        size = backBufferGraphics.MeasureString(pileNumber, fontScale);
                                        rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y, size.Width, size.Height);
                                        backBufferGraphics.DrawString(pileNumber, fontScale, ScaleBr, rectF);
                                    }
                                }
                            }
                            if (curveType == CurveSource.Detail && wavedata.m_Up[i].fImageX != 0)
                            {
                                bDraw = true;
                                backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                if (i != 0 && wavedata.m_Up[i - 1].fImageX != 0 && wavedata.m_Up[i - 1].fImageX < wavedata.m_Up[i].fImageX)
                                {
                                    backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                    if (i == wavedata.m_Up.Count - 1 || wavedata.m_Up[i].fImageX > wavedata.m_Up[i + 1].fImageX)
                                    {
                                        string yStr = (wavedata.m_Up[i].fImageAssist).ToString(dotWeiShu) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                                        size = backBufferGraphics.MeasureString(yStr, fontScale);
                                        rectF = new System.Drawing.RectangleF(curTranspoint.X + DiamPoint, curTranspoint.Y - size.Height / 2, size.Width, size.Height);
                                        backBufferGraphics.DrawString(yStr, fontScale, ScaleBr, rectF);
                                    }
                                }
                            }
                            // The own curve's wavedata is m_WaveData itself, so this selection is
                            // the one set by MouseClick.
                            if (wavedata.GetPointIndex == i && bDraw && j == 0)
                            {
                                string strTemp = string.Format("{0}:{1}({2})\r\n{3}:{4}({5})"
                                                               , xScaleLabel[0], wavedata.m_Up[i].fImageX.ToString(dotWeiShu), xScaleLabel[1]
                                                               , yScaleLabel[0], wavedata.m_Up[i].fImageY.ToString("F2"), yScaleLabel[1]);

                                wavedata.SelectedPoint = wavedata.m_Up[i];
                                size = backBufferGraphics.MeasureString(strTemp, fontScale);
                                rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y - size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strTemp, fontScale, ScaleBr, rectF);
                                backBufferGraphics.FillEllipse(brBlue, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                            }
                            preTranspoint = curTranspoint;
                        }
                        //显示下柱曲线
                        bOneCross = false;
                        preTranspoint = startPoint;
                        for (int i = 0; i < wavedata.m_Down.Count; i++)
                        {
                            System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, wavedata.m_Down[i]);
                            // The Down series is drawn below the midline.
                            System.Drawing.PointF curTranspoint = new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y);
                            bool bDraw = false;
                            if (curveType == CurveSource.Summary)
                            {
                                bDraw = true;
                                if (i == 0 || wavedata.m_Down[i].fImageX - wavedata.m_Down[i - 1].fImageX > 0)
                                {
                                    backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                }
                                else
                                {
                                    backBufferGraphics.DrawEllipse(penXie, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                    backBufferGraphics.DrawLine(penXie, preTranspoint, curTranspoint);
                                }
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                if (!bOneCross && EquivalentQs > 0)
                                {
                                    if ((i < wavedata.m_Down.Count - 1 && wavedata.m_Down[i].fImageX - wavedata.m_Down[i + 1].fImageX > 0.0001) || i == wavedata.m_Down.Count - 1)
                                    {
                                        bOneCross = true;
                                        string pileNumber = j > 0 ? M_proInfo.Compares[j - 1].PileNo : App.AppFile.curProInfo.m_ParaSetInit.PileNo;
                                        size = backBufferGraphics.MeasureString(pileNumber, fontScale);
                                        rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y, size.Width, size.Height);
                                        backBufferGraphics.DrawString(pileNumber, fontScale, ScaleBr, rectF);
                                    }
                                }
                            }
                            if (curveType == CurveSource.Detail && wavedata.m_Down[i].fImageX != 0)
                            {
                                bDraw = true;
                                backBufferGraphics.DrawEllipse(penJia, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                if (IsFillPoint)
                                {
                                    backBufferGraphics.FillEllipse(brRed, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                                }
                                if (i != 0 && wavedata.m_Down[i - 1].fImageX != 0 && wavedata.m_Down[i - 1].fImageX < wavedata.m_Down[i].fImageX)
                                {
                                    backBufferGraphics.DrawLine(penJia, preTranspoint, curTranspoint);
                                    if (i == wavedata.m_Down.Count - 1 || wavedata.m_Down[i].fImageX > wavedata.m_Down[i + 1].fImageX)
                                    {
                                        string yStr = (wavedata.m_Down[i].fImageAssist).ToString(dotWeiShu) + (M_proInfo.m_ParaSetInit.ExpUnit == 0 ? "(kN)" : "(kPa)");
                                        size = backBufferGraphics.MeasureString(yStr, fontScale);
                                        rectF = new System.Drawing.RectangleF(curTranspoint.X + DiamPoint, curTranspoint.Y - size.Height / 2, size.Width, size.Height);
                                        backBufferGraphics.DrawString(yStr, fontScale, ScaleBr, rectF);
                                    }
                                }
                            }
                            if (wavedata.GetPointIndex == i && bDraw && j == 0)
                            {
                                string strTemp = string.Format("{0}:{1}({2})\r\n{3}:{4}({5})"
                                                               , xScaleLabel[0], wavedata.m_Down[i].fImageX.ToString(dotWeiShu), xScaleLabel[1]
                                                               , yScaleLabel[0], wavedata.m_Down[i].fImageY.ToString("F2"), yScaleLabel[1]);

                                wavedata.SelectedPoint = wavedata.m_Down[i];
                                size = backBufferGraphics.MeasureString(strTemp, fontScale);
                                rectF = new System.Drawing.RectangleF(curTranspoint.X, curTranspoint.Y - size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strTemp, fontScale, ScaleBr, rectF);
                                backBufferGraphics.FillEllipse(brBlue, curTranspoint.X - DiamPoint / 2, curTranspoint.Y - DiamPoint / 2, DiamPoint, DiamPoint);
                            }
                            preTranspoint = curTranspoint;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Shows a modal error message.
                EvMessageBox mb = new EvMessageBox("绘制曲线失败，数据错误!", 0);
                mb.ShowDialog();
            }
        }

        /// <summary>
        /// 绘制标记
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        private void DrawMark(System.Drawing.Graphics backBufferGraphics)
        {
            // Draws user marks. Curve 0 uses MarkList load and displacement marks; Ratio curves
            // use the Hcr and Hu points in HyhMarkArr.
            float fSize = GetFontSize(backBufferGraphics, m_yMax.ToString(), MarkFontType, MarkFontHeight);
            System.Drawing.Font fontMark = new System.Drawing.Font(MarkFontType, fSize);
            string strValue = string.Empty;
            System.Drawing.SizeF size;
            System.Drawing.RectangleF rect;
            string weiShu = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);
            string dotWeiShu = string.Format("F{0}", M_proInfo.Dot);
            if (curveIndex == 0)
            {
                for (int i = 0; i < M_proInfo.MarkList.Count; i++)
                {
                    // A mark's X is its load Hezai. Its Y is its displacement Weiyi, negated when
                    // the curve is reversed so that it lines up with the reversed data.
                    Dot_Struct tempDot = new Dot_Struct { fImageX = M_proInfo.MarkList[i].Hezai, fImageY = M_proInfo.isReverse ? (-1) * M_proInfo.MarkList[i].Weiyi : M_proInfo.MarkList[i].Weiyi };
                    if (curPosition == XAxisPosition.Top || curPosition == XAxisPosition.Bottom)
                    {
                        // symbol flips the Y offset for bottom axes, where displacement grows
                        // upward.
                        int symbol = curPosition == XAxisPosition.Bottom ? -1 : 1;
                        System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y);
                        if (curPosition == XAxisPosition.Bottom)
                        {
                            startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height);
                        }
                        if (curveType != CurveSource.Hty)
                        {
                            System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, tempDot);
                            System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y * symbol) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y * symbol);
                            // Guide lines run to the X axis edge and to the Y axis, forming a
                            // corner at the mark.
                            System.Drawing.PointF zeroPoint = curPosition == XAxisPosition.Bottom ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y);
                            backBufferGraphics.DrawLine(penMarkLine, curTranspoint, new System.Drawing.PointF(curTranspoint.X, zeroPoint.Y));
                            backBufferGraphics.DrawLine(penMarkLine, curTranspoint, new System.Drawing.PointF(zeroPoint.X, curTranspoint.Y));
                            // Labels are centred halfway between the Y axis and the mark. The load
                            // goes above the horizontal guide, the displacement below it, and any
                            // content text one row further down.
                            strValue = tempDot.fImageX.ToString(dotWeiShu) + xScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y - size.Height, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            strValue = tempDot.fImageY.ToString(weiShu) + yScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            if (M_proInfo.MarkList[i].Content != "")
                            {
                                strValue = M_proInfo.MarkList[i].Content;
                                size = backBufferGraphics.MeasureString(strValue, fontMark);
                                rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y + size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            }
                        }
                        else
                        {
                            // On H-t curves a mark is placed in time by interpolating between the
                            // readings on either side of its load.
                            int nIndex = -1;
                            Dot_Struct dot = new Dot_Struct { fImageX = 0, fImageY = 0, fTime = 0 };
                            for (int j = 0; j < m_WaveData.m_Down.Count; j++)
                            {
                                // Finds the first reading whose load reaches the mark's load.
                                if (m_WaveData.m_Down[j].fImageX >= tempDot.fImageX)
                                {
                                    nIndex = j;
                                    break;
                                }
                            }
                            // nIndex stays -1 when no reading reaches the mark load, and such
                            // a mark is not drawn.
                            if (nIndex < 0)
                            {
                                continue;
                            }
                            // The reading before it is the lower bracket. When the first reading
                            // already reaches the load, the bracket is the origin (0 load at time
                            // 0).
                            if (nIndex > 0)
                            {
                                dot = m_WaveData.m_Down[nIndex - 1];
                            }
                            float scale = RectAxisData.Width / HorizontalHtyList[HorizontalHtyList.Count - 1].time;
                            System.Drawing.PointF p1 = new System.Drawing.PointF
                            {
                                X = scale * dot.fTime + startPoint.X,
                                Y = RectAxisData.Height / m_yMax * dot.fImageY + startPoint.Y
                            };
                            System.Drawing.PointF p2 = new System.Drawing.PointF
                            {
                                X = scale * m_WaveData.m_Down[nIndex].fTime + startPoint.X,
                                Y = RectAxisData.Height / m_yMax * m_WaveData.m_Down[nIndex].fImageY + startPoint.Y
                            };
                            System.Drawing.PointF p3 = new System.Drawing.PointF
                            {
                                Y = RectAxisData.Height / m_yMax * tempDot.fImageY + startPoint.Y,
                            };
                            // Linear interpolation of X by load. Readings at 100 and 200 kN drawn
                            // at 50 and 150 px put a 150 kN mark at 100 px.
                            p3.X = ((tempDot.fImageX - dot.fImageX) / (m_WaveData.m_Down[nIndex].fImageX - dot.fImageX)) * (p2.X - p1.X) + p1.X;

                            backBufferGraphics.DrawLine(penMarkLine, p3, new System.Drawing.PointF(p3.X, startPoint.Y));
                            backBufferGraphics.DrawLine(penMarkLine, p3, new System.Drawing.PointF(startPoint.X, p3.Y));
                            // The H-t load label always reads kN.
                            strValue = M_proInfo.MarkList[i].Hezai.ToString(dotWeiShu) + "kN";
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + (p3.X - startPoint.X) / 2 - size.Width / 2, p3.Y - size.Height, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            strValue = M_proInfo.MarkList[i].Weiyi.ToString(weiShu) + yScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + (p3.X - startPoint.X) / 2 - size.Width / 2, p3.Y, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            if (M_proInfo.MarkList[i].Content != "")
                            {
                                strValue = M_proInfo.MarkList[i].Content;
                                size = backBufferGraphics.MeasureString(strValue, fontMark);
                                rect = new System.Drawing.RectangleF(startPoint.X + (p3.X - startPoint.X) / 2 - size.Width / 2, p3.Y + size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            }


                        }
                    }
                    else if (curPosition == XAxisPosition.Middle)
                    {
                        System.Drawing.PointF startPoint = new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2);
                        // SelfTag decides the side in the middle layout. A single token places the
                        // mark above the midline if it is "Up" and below otherwise. Two tokens
                        // separated by '-' hold an extra upper point's X and Y, while the mark's
                        // own values go below.
                        string[] temp = (M_proInfo.MarkList[i].SelfTag).Split('-');
                        System.Drawing.PointF zeroPoint = new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height / 2);
                        if (temp.Length == 1)
                        {
                            System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, tempDot);
                            System.Drawing.PointF curTranspoint = temp[0] == "Up" ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y);
                            backBufferGraphics.DrawLine(penMarkLine, curTranspoint, new System.Drawing.PointF(curTranspoint.X, zeroPoint.Y));
                            backBufferGraphics.DrawLine(penMarkLine, curTranspoint, new System.Drawing.PointF(zeroPoint.X, curTranspoint.Y));
                            strValue = tempDot.fImageX.ToString(dotWeiShu) + xScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y - size.Height, size.Width, size.Height);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y - size.Height, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            strValue = tempDot.fImageY.ToString(weiShu) + yScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            if (M_proInfo.MarkList[i].Content != "")
                            {
                                strValue = M_proInfo.MarkList[i].Content;
                                size = backBufferGraphics.MeasureString(strValue, fontMark);
                                rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y + size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            }

                        }
                        else if (temp.Length == 2)
                        {
                            // Both tokens are parsed as numbers for the upper point.
                            Dot_Struct tupDot = new Dot_Struct { fImageX = Convert.ToSingle(temp[0]), fImageY = Convert.ToSingle(temp[1]) };
                            System.Drawing.PointF tranPointUp = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, tupDot);
                            System.Drawing.PointF curTranspointUp = new System.Drawing.PointF(startPoint.X + tranPointUp.X, startPoint.Y - tranPointUp.Y);
                            backBufferGraphics.DrawLine(penMarkLine, curTranspointUp, new System.Drawing.PointF(curTranspointUp.X, zeroPoint.Y));
                            backBufferGraphics.DrawLine(penMarkLine, curTranspointUp, new System.Drawing.PointF(zeroPoint.X, curTranspointUp.Y));
                            strValue = tupDot.fImageX.ToString(dotWeiShu) + xScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPointUp.X / 2 - size.Width / 2, curTranspointUp.Y - size.Height, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            strValue = tupDot.fImageY.ToString(weiShu) + yScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPointUp.X / 2 - size.Width / 2, curTranspointUp.Y, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            if (M_proInfo.MarkList[i].Content != "")
                            {
                                strValue = M_proInfo.MarkList[i].Content;
                                size = backBufferGraphics.MeasureString(strValue, fontMark);
                                rect = new System.Drawing.RectangleF(startPoint.X + tranPointUp.X / 2 - size.Width / 2, curTranspointUp.Y + size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            }

                            System.Drawing.PointF tranPointDown = TransFormPoint(RectAxisData.Width, RectAxisData.Height / 2, tempDot);
                            System.Drawing.PointF curTranspointDown = new System.Drawing.PointF(startPoint.X + tranPointDown.X, startPoint.Y + tranPointDown.Y);
                            backBufferGraphics.DrawLine(penMarkLine, curTranspointDown, new System.Drawing.PointF(curTranspointDown.X, zeroPoint.Y));
                            backBufferGraphics.DrawLine(penMarkLine, curTranspointDown, new System.Drawing.PointF(zeroPoint.X, curTranspointDown.Y));
                            strValue = tempDot.fImageX.ToString(dotWeiShu) + xScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPointDown.X / 2 - size.Width / 2, curTranspointDown.Y - size.Height, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            strValue = tempDot.fImageY.ToString(weiShu) + yScaleLabel[1];
                            size = backBufferGraphics.MeasureString(strValue, fontMark);
                            rect = new System.Drawing.RectangleF(startPoint.X + tranPointDown.X / 2 - size.Width / 2, curTranspointDown.Y, size.Width, size.Height);
                            backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            if (M_proInfo.MarkList[i].Content != "")
                            {
                                strValue = M_proInfo.MarkList[i].Content;
                                size = backBufferGraphics.MeasureString(strValue, fontMark);
                                rect = new System.Drawing.RectangleF(startPoint.X + tranPointDown.X / 2 - size.Width / 2, curTranspointDown.Y + size.Height, size.Width, size.Height);
                                backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                            }
                        }
                    }
                }
            }
            else
            {
                if (curveType == CurveSource.Ratio)
                {
                    for (int i = 0; i < M_proInfo.HyhMarkArr.Count; i++)
                    {
                        System.Drawing.PointF startPoint = M_proInfo.isReverse ? new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y) : new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height);
                        System.Drawing.PointF tranPoint = TransFormPoint(RectAxisData.Width, RectAxisData.Height, M_proInfo.HyhMarkArr[i]);
                        System.Drawing.PointF curTranspoint = M_proInfo.isReverse ? new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y + tranPoint.Y) : new System.Drawing.PointF(startPoint.X + tranPoint.X, startPoint.Y - tranPoint.Y);
                        // Ratio guide lines end at the bottom-left corner of the data area.
                        System.Drawing.PointF coordPoint = new System.Drawing.PointF(RectAxisData.X, RectAxisData.Y + RectAxisData.Height);
                        backBufferGraphics.DrawLine(penMarkLine, curTranspoint, new System.Drawing.PointF(curTranspoint.X, coordPoint.Y));
                        backBufferGraphics.DrawLine(penMarkLine, curTranspoint, new System.Drawing.PointF(coordPoint.X, curTranspoint.Y));
                        // Each Ratio mark is labelled Hcr or Hu depending on its bIsHcr flag.
                        strValue = M_proInfo.HyhMarkArr[i].bIsHcr ? "Hcr" : "Hu";
                        size = backBufferGraphics.MeasureString(strValue, fontMark);
                        rect = new System.Drawing.RectangleF(startPoint.X + tranPoint.X / 2 - size.Width / 2, curTranspoint.Y + size.Height, size.Width, size.Height);
                        backBufferGraphics.DrawString(strValue, fontMark, MarkFontBr, rect);
                        // Adds the red lines linking this mark to the previous mark or the origin,
                        // and to the curve's last point.
                        DrawMarkConnectLine(i, backBufferGraphics, curTranspoint, coordPoint, startPoint);
                    }
                }
            }
        }

        /// <summary>
        /// 绘制Y/H的记录点线到极限承载力
        /// </summary>
        /// <param name="nMarkIndex"></param>
        /// <param name="backBufferGraphics"></param>
        /// <param name="currentPoint"></param>
        /// <param name="coordPoint"></param>
        /// <param name="orignalPoint"></param>
        private void DrawMarkConnectLine(int nMarkIndex, System.Drawing.Graphics backBufferGraphics, System.Drawing.PointF currentPoint, System.Drawing.PointF coordPoint, System.Drawing.PointF orignalPoint)
        {
            // Links Ratio marks with red lines in MarkLineWidth. The pen ignores the mark colour
            // setting and is disposed at the end.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, MarkLineWidth);
            //hty最后一个荷载点
            Dot_Struct lastdot = null;
            // The last point of the Ratio series, or null when the series is empty.
            if (m_WaveData.m_Down.Count > 0)
            {
                lastdot = m_WaveData.m_Down[m_WaveData.m_Down.Count - 1];
            }
            PointF referPoint = coordPoint;
            // The first mark is joined to the origin corner. When it is the only mark, it is also
            // joined to the last point of the curve.
            if (nMarkIndex == 0)
            {
                backBufferGraphics.DrawLine(pen, currentPoint, referPoint);
                ///以第0根线作为Hz线,若Hz线存在，需要绘制hty-Y/H曲线，绘制一条指引线
                if (M_proInfo.HyhMarkArr.Count == 1 && lastdot != null)
                {
                    PointF temp2Point = TransFormPoint(RectAxisData.Width, RectAxisData.Height, lastdot);
                    PointF temp2PixPoint = M_proInfo.isReverse ? new System.Drawing.PointF(orignalPoint.X + temp2Point.X, orignalPoint.Y + temp2Point.Y) : new System.Drawing.PointF(orignalPoint.X + temp2Point.X, orignalPoint.Y - temp2Point.Y);
                    backBufferGraphics.DrawLine(pen, currentPoint, temp2PixPoint);
                }
            }
            else
            {
                // Each later mark is joined to the previous mark's pixel position and to the last
                // point of the curve.
                var temp1Point = TransFormPoint(RectAxisData.Width, RectAxisData.Height, M_proInfo.HyhMarkArr[nMarkIndex - 1]);
                var temp1PixPoint = M_proInfo.isReverse ? new System.Drawing.PointF(orignalPoint.X + temp1Point.X, orignalPoint.Y + temp1Point.Y) : new System.Drawing.PointF(orignalPoint.X + temp1Point.X, orignalPoint.Y - temp1Point.Y);
                referPoint = temp1PixPoint;
                backBufferGraphics.DrawLine(pen, currentPoint, referPoint);

                //hty整条对应的线
                if (lastdot != null)
                {
                    temp1Point = TransFormPoint(RectAxisData.Width, RectAxisData.Height, lastdot);
                    var temp1PixPoint2 = M_proInfo.isReverse ? new System.Drawing.PointF(orignalPoint.X + temp1Point.X, orignalPoint.Y + temp1Point.Y) : new System.Drawing.PointF(orignalPoint.X + temp1Point.X, orignalPoint.Y - temp1Point.Y);
                    backBufferGraphics.DrawLine(pen, currentPoint, temp1PixPoint2);
                }
            }
            pen.Dispose();
        }



        /// <summary>
        /// 绘制Y/H的记录点线到极限承载力
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="backBufferGraphics"></param>
        /// <param name="currentPoint"></param>
        /// <param name="coordPoint"></param>
        /// <param name="orignalPoint"></param>
        private void DrawMarkConnectLine2(int nIndex, System.Drawing.Graphics backBufferGraphics, System.Drawing.PointF currentPoint, System.Drawing.PointF coordPoint, System.Drawing.PointF orignalPoint)
        {
            // Same linking rule with fewer lines: index 0 goes to the corner only, later marks go
            // to the previous mark, and to the last point only when its X differs from this mark's
            // X.
            System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.Red, MarkLineWidth);


            if (nIndex == 0)
            {
                backBufferGraphics.DrawLine(pen, currentPoint, coordPoint);
            }
            else
            {
                PointF p = TransFormPoint(RectAxisData.Width, RectAxisData.Height, M_proInfo.HyhMarkArr[nIndex - 1]);
                PointF pixP = M_proInfo.isReverse ? new PointF(orignalPoint.X + p.X, orignalPoint.Y + p.Y) : new PointF(orignalPoint.X + p.X, orignalPoint.Y - p.Y);
                backBufferGraphics.DrawLine(pen, currentPoint, pixP);
                Dot_Struct lastDot = null;
                if (m_WaveData.m_Down.Count > 0)
                {
                    lastDot = m_WaveData.m_Down[m_WaveData.m_Down.Count - 1];
                }

                if (lastDot != null && !MyMath.Equal(lastDot.fImageX, M_proInfo.HyhMarkArr[nIndex].fImageX))
                {
                    p = TransFormPoint(RectAxisData.Width, RectAxisData.Height, lastDot);
                    pixP = M_proInfo.isReverse ? new PointF(orignalPoint.X + p.X, orignalPoint.Y + p.Y) : new PointF(orignalPoint.X + p.X, orignalPoint.Y - p.Y);
                    backBufferGraphics.DrawLine(pen, currentPoint, pixP);
                }
            }
            pen.Dispose();
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 将点数据转换为画面像素
        /// </summary>
        /// <param name="MaxXScale"></param>
        /// <param name="MaxYScale"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private System.Drawing.PointF TransFormPoint(float MaxXScale, float MaxYScale, Dot_Struct data)
        {
            // Maps a point to pixel offsets from the data origin. Callers add or subtract the
            // offsets according to axis side and reversal. Each branch matches the tick layout of
            // the same style.
            System.Drawing.PointF p;
            p = new System.Drawing.PointF();

            #region X轴按对数坐标绘制
            if (isXLog)
            {
                // Decade style: each decade spans MaxXScale/m_scaleX. With 600 px and 3 decades, X
                // 100 maps to 400 px.
                if (curveType == CurveSource.Summary && (App.FileProject.coordinateStyle == 1 || App.FileProject.coordinateStyle == 2) || (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 1))
                {
                    p.X = (float)(MaxXScale / m_scaleX * Math.Log10(data.fImageX));
                }
                else if (curveType == CurveSource.Summary && App.FileProject.coordinateStyle == 0 || (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 0))
                {
                    // Value style: log10(x)/log10(m_xMax) of the width, so m_xMax lands on the
                    // right edge and 1 on the origin.
                    p.X = (float)((Math.Log10(data.fImageX) / Math.Log10(m_xMax)) * MaxXScale);
                }
                else if (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 2)
                {
                    // Coordinate style 2 on Detail curves measures from m_xMin and clamps to 1, so
                    // values at or below m_xMin stay on the origin.
                    var value = data.fImageX - m_xMin;
                    float temp = value < 1 ? 1 : value;
                    p.X = (float)((Math.Log10(temp) / Math.Log10(m_xMax)) * MaxXScale);
                }
            }
            else //X轴按线性坐标绘制
            {
                // Linear X is proportional to m_xMax and does not subtract m_xMin.
                p.X = (MaxXScale / (m_xMax)) * data.fImageX;
            }
            #endregion

            #region Y轴按对数坐标绘制
            if (isYLog)
            {
                // Log Y spans m_scaleY decades over the height.
                p.Y = (float)(MaxYScale / m_scaleY * Math.Log10(data.fImageY));
            }
            else
            {
                ///Y轴按线性坐标绘制
                p.Y = (m_yMax - m_yMin) == 0 ? 0 : ((MaxYScale / (m_yMax - m_yMin)) * (data.fImageY - m_yMin));
            }
            #endregion

            return p;

        }
        /// <summary>
        /// 坐标转换为位移(mm)
        /// </summary>
        /// <param name="MaxYScale"></param>
        /// <param name="pointY"></param>
        /// <returns></returns>
        private float TransFormDot(float MaxYScale, float pointY)
        {
            // Converts a pixel offset from the origin back to a Y value for dragging, where
            // MaxYScale is the pixel height of the full range.
            float fTemp = 0;
            if (isYLog)
            {
                // On a log axis the value is 10 raised to pointY·m_yMax/MaxYScale.
                fTemp = (float)Math.Pow(10, (m_yMax / MaxYScale) * pointY);
            }
            else
            {
                // The linear inverse of TransFormPoint. 100 px of a 400 px height with range 0..40
                // gives 10.
                fTemp = ((m_yMax - m_yMin) / MaxYScale) * pointY + m_yMin;
            }
            return fTemp;
        }
        #endregion

        #region 菜单相关操作
        /// <summary>
        /// 删除本级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteCurrentLevel_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the Summary level at the selected index and rebuilds the whole view.
            M_proInfo.m_data.DeleteLevel(m_WaveData.GetPointIndex, CurveSource.Summary);
            dataShow.InitTable(this.M_proInfo, true, RefreshStyle.RefreshAll);
        }
        /// <summary>
        /// 删除本次读数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteReading_Click(object sender, RoutedEventArgs e)
        {
            // Deletes the reading at the selected Detail index and rebuilds the whole view.
            M_proInfo.m_data.DeleteRow(m_WaveData.GetPointIndex);
            dataShow.InitTable(this.M_proInfo, true, RefreshStyle.RefreshAll);
        }
        /// <summary>
        /// 更改荷载值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeLoad_Click(object sender, RoutedEventArgs e)
        {
            // The old load comes from SelectedPoint, which the last DrawWaveData pass stored for
            // the highlighted point.
            float oldValue = m_WaveData.SelectedPoint.fImageX;
            EditValuePopWin popWin = new EditValuePopWin();
            popWin.SetValue(3, oldValue);
            popWin.Owner = Application.Current.MainWindow;
            if (popWin.ShowDialog() == true)
            {
                // Passes both the old and new load with the selected index, then refreshes the
                // table and curves.
                M_proInfo.m_data.ModifyKongzai(oldValue, popWin.editValue, m_WaveData.GetPointIndex, CurveSource.Summary);
                dataShow.InitTable(this.M_proInfo, false, RefreshStyle.RefreshAll);
            }
        }
        /// <summary>
        /// 移动到
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveTo_Click(object sender, RoutedEventArgs e)
        {
            // Moving a point edits its Y. The dialog starts at the current displacement.
            float oldValue = m_WaveData.SelectedPoint.fImageY;
            EditValuePopWin popWin = new EditValuePopWin();
            popWin.SetValue(4, oldValue);
            popWin.Owner = Application.Current.MainWindow;
            if (popWin.ShowDialog() == true)
            {
                // Writes the typed Y with the same call a drag uses, including the selected series
                // side.
                M_proInfo.m_data.ModifyFileData(m_WaveData.GetPointIndex, popWin.editValue, m_WaveData.PointPosition, curveType);
                dataShow.InitTable(this.M_proInfo, false, RefreshStyle.RefreshAll);
            }
        }
        /// <summary>
        /// 曲线反向
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveReverse_Click(object sender, RoutedEventArgs e)
        {
            // The view state is saved as an operation before the toggle.
            M_proInfo.m_data.SaveOperation(OperationType.View);

            // Flips the reversal flag, inverts the stored displacements, then rebuilds everything
            // so ranges and labels follow.
            M_proInfo.isReverse = !M_proInfo.isReverse;
            M_proInfo.m_data.DisplacementInversion();
            dataShow.InitTable(this.M_proInfo, false, RefreshStyle.RefreshAll);
        }
        /// <summary>
        /// 曲线平移
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveMove_Click(object sender, RoutedEventArgs e)
        {
            EditValuePopWin popWin = new EditValuePopWin();
            popWin.SetValue(2, 0);
            popWin.Owner = Application.Current.MainWindow;
            if (popWin.ShowDialog() == true)
            {
                float tempMoveValue = popWin.editValue;
                // A shift of zero changes nothing, so no refresh is done.
                if (tempMoveValue != 0)
                {
                    M_proInfo.m_data.CurveTranslation(tempMoveValue);
                    dataShow.InitTable(this.M_proInfo, false, RefreshStyle.RefreshAll);
                }
            }
        }
        /// <summary>
        /// 标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mark_Click(object sender, RoutedEventArgs e)
        {
            // The operation is saved before the dialog opens, so it is recorded even when the
            // dialog is cancelled.
            M_proInfo.m_data.SaveOperation(OperationType.Mark);
            if (curveIndex == 0)
            {
                List<Dot_Struct> downPositionDotList = new List<Dot_Struct>();
                List<Dot_Struct> upPositionDotList = new List<Dot_Struct>();
                // The dialog receives the list drawn as the main curve: m_Down with a top axis,
                // m_Up with a bottom axis, and both lists in the middle layout.
                if (curPosition == XAxisPosition.Top)
                {
                    downPositionDotList = m_WaveData.m_Down;
                }
                if (curPosition == XAxisPosition.Bottom)
                {
                    downPositionDotList = m_WaveData.m_Up;
                }
                if (curPosition == XAxisPosition.Middle)
                {
                    downPositionDotList = m_WaveData.m_Down;
                    upPositionDotList = m_WaveData.m_Up;
                }
                MarkPopWin popWin = new MarkPopWin(downPositionDotList, upPositionDotList, M_proInfo, m_xMax, m_yMax);
                popWin.Owner = Application.Current.MainWindow;
                if (popWin.ShowDialog() == true)
                {
                    // A confirmed mark is appended and drawn on the next refresh.
                    M_proInfo.MarkList.Add(popWin.mark_Struct);
                    IsReDraw = true;
                }
            }
            else if (curveType == CurveSource.Ratio)
            {
                HyhMarkPopWin tempWin = new HyhMarkPopWin(this.m_WaveData.m_Down);
                tempWin.Owner = Application.Current.MainWindow;
                if (tempWin.ShowDialog() == true)
                {
                    // Ratio marks are replaced as a whole by a copy of the dialog's list.
                    M_proInfo.HyhMarkArr = new List<Dot_Struct>(tempWin.arrMark.ToList());
                    IsReDraw = true;
                }
            }
        }
        /// <summary>
        /// 清除标记
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClearMark_Click(object sender, RoutedEventArgs e)
        {
            M_proInfo.m_data.SaveOperation(OperationType.Mark);
            // Only load marks are cleared; Ratio marks are kept.
            M_proInfo.MarkList.Clear();
            IsReDraw = true;
        }
        /// <summary>
        /// 曲线对比菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Compare_Click(object sender, RoutedEventArgs e)
        {
            // The selection window is seeded with the current comparison list.
            TELVILIA.Views.PopWindow.SelectPileWin popwin = new TELVILIA.Views.PopWindow.SelectPileWin(M_proInfo.Compares,"选择对比曲线",false);
            popwin.ShowDialog();
            if (popwin.DialogResult == true)
            {
                M_proInfo.Compares.Clear();
                // m_yMax is reset and becomes the largest yMax among the selected projects. The
                // redraw that follows does not run InitMaxXY, so this value is drawn as is.
                m_yMax = 0;
                for (int i = 0; i < popwin.projectInfos.Count; i++)
                {
                    // Each selected project is built by a temporary report-mode instance for curve
                    // 0, which also sets that project's tableIndex to -2.
                    DrawWaveBase drawWaveBase = new DrawWaveBase();
                    drawWaveBase.DrawCurveValue(0, popwin.projectInfos[i], "");
                    CompareInfo compareInfo = new CompareInfo() { data = drawWaveBase.m_WaveData, PileNo = popwin.projectInfos[i].m_ParaSetInit.PileNo, yMax = drawWaveBase.m_yMax };
                    if (m_yMax < drawWaveBase.m_yMax)
                    {
                        m_yMax = drawWaveBase.m_yMax;
                    }
                    // A selection with this project's own pile number is left out of the list, but
                    // its yMax still counts.
                    if (popwin.projectInfos[i].m_ParaSetInit.PileNo != M_proInfo.m_ParaSetInit.PileNo)
                    {
                        M_proInfo.Compares.Add(compareInfo);
                    }
                }
                this.IsReDraw = true;
            }
        }
        /// <summary>
        /// 保存图片菜单项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SavePicture_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.SaveFileDialog dialog = new Microsoft.Win32.SaveFileDialog();
            dialog.Title = "另存为";
            dialog.FileName = strTitle;
            dialog.DefaultExt = "bmp";
            if (dialog.ShowDialog() == true)
            {
                string strPath = dialog.FileName;
                // Exports at 400 px wide and 600 px high. The chosen extension decides between BMP
                // and metafile, and the dialog suggests bmp.
                DrawWaveGraph(400, 600, strPath);
            }
        }
        #endregion
        /// <summary>
        /// 获取标题字体大小
        /// </summary>
        /// <param name="backBufferGraphics"></param>
        /// <returns></returns>
        private float GetFontSize(System.Drawing.Graphics backBufferGraphics, string strTitle, string fontStyle, float height)
        {
            // Starts at size 1 and returns the first size whose text height reaches the target. A
            // target at or below the height measured at size 1 yields 1.
            float nFontSize = 1;
            while (true)
            {
                System.Drawing.Font fontTitle = new System.Drawing.Font(fontStyle, nFontSize);
                if (backBufferGraphics.MeasureString(strTitle, fontTitle).Height < height)
                {
                    nFontSize = nFontSize + 1;

                }
                else
                {
                    break;
                }
            }
            return nFontSize;
        }

        private void InitalWaveData()
        {
            // Fresh series on every GetData, because the generators only append and would
            // otherwise add to old points.
            M_WaveQs = new WaveData_Struct();
            M_WaveQt = new WaveData_Struct();
            M_WavelgQ = new WaveData_Struct();
            M_Wavelgt = new WaveData_Struct();
            M_WaveHorizontalHty = new WaveData_Struct();
            M_WaveHorizontalHYH = new WaveData_Struct();
            M_WaveQsCom = new WaveData_Struct();
            m_WaveData = new WaveData_Struct();
            xScaleDisplay = new List<float>();
        }
        /// <summary>
        /// 加载曲线打印设置
        /// </summary>
        /// <param name="isOutReport">是否输出报告</param>
        private void InitalStyleSetting(bool isOutReport)
        {
            #region 试桩数据设置
            // Tick counts return to their defaults before InitMaxXY recomputes them.
            m_scaleX = 10;
            m_scaleY = 5;
            // Millimetre settings are converted at report resolution for exports and screen
            // resolution otherwise.
            float scale = isOutReport ? DrawImageTool.ReportResolution : DrawImageTool.Resolution;

            ///加载曲线颜色和宽度
            WaveJiaColor = ShareElement.ConvertClr(App.PrintPageInfo.CurveStyleModel.ColorJiaCurve);
            WaveJiaWidth = (float)App.PrintPageInfo.MillimetersToPixels(App.PrintPageInfo.CurveStyleModel.LineWidthJiaCurve, scale);
            penJia = new System.Drawing.Pen(WaveJiaColor, WaveJiaWidth);
            // Line type 0 is solid, 1 a 5-2 dash, and any other value a 2-2 dash. The same rule is
            // used for the unloading and mark pens.
            if (App.PrintPageInfo.CurveStyleModel.LineTypeJiaCurve == 0)
            {
                penJia.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (App.PrintPageInfo.CurveStyleModel.LineTypeJiaCurve == 1)
            {
                penJia.DashPattern = new float[] { 5, 2 };
            }
            else
            {
                penJia.DashPattern = new float[] { 2, 2 };

            }
            WaveXieColor = ShareElement.ConvertClr(App.PrintPageInfo.CurveStyleModel.ColorXieCurve);
            ///定义虚线
            penJiaTop = new System.Drawing.Pen(WaveJiaColor, WaveJiaWidth);
            penXieTop = new System.Drawing.Pen(WaveXieColor, WaveJiaWidth);
            penJiaTop.DashPattern = new float[] { 7, 4 };
            penXieTop.DashPattern = new float[] { 7, 4 };

            WaveXieWidth = (float)App.PrintPageInfo.MillimetersToPixels(App.PrintPageInfo.CurveStyleModel.LineWidthXieCurve, scale);
            penXie = new System.Drawing.Pen(WaveXieColor, WaveXieWidth);
            if (App.PrintPageInfo.CurveStyleModel.LineTypeXieCurve == 0)
            {
                penXie.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (App.PrintPageInfo.CurveStyleModel.LineTypeXieCurve == 1)
            {
                penXie.DashPattern = new float[] { 5, 2 };
            }
            else
            {
                penXie.DashPattern = new float[] { 2, 2 };

            }

            ///加载数据点颜色和大小
            PointColor = ShareElement.ConvertClr(App.PrintPageInfo.CurveStyleModel.ColorPoint);
            DiamPoint = (float)App.PrintPageInfo.MillimetersToPixels(App.PrintPageInfo.CurveStyleModel.DiamPoint, scale);
            // A setting of 1 turns on point filling; any other value leaves points as outlines.
            IsFillPoint = App.PrintPageInfo.CurveStyleModel.FillPoint == 1 ? true : false;

            ///加载曲线名称设置
            brTitle = new System.Drawing.SolidBrush(ShareElement.ConvertClr(App.PrintPageInfo.TitleAndCoordinateModel.TitleColor));
            FontTypeTitle = App.PrintPageInfo.TitleAndCoordinateModel.TitleFontType;
            heightTitle = App.PrintPageInfo.TitleAndCoordinateModel.TitleHeight;

            ///刻度设置
            ScaleBr = new System.Drawing.SolidBrush(ShareElement.ConvertClr(App.PrintPageInfo.TitleAndCoordinateModel.ScaleColor));
            ScaleFontType = App.PrintPageInfo.TitleAndCoordinateModel.ScaleFontType;
            ScaleHeight = App.PrintPageInfo.TitleAndCoordinateModel.ScaleFontHeight;

            ///坐标轴
            ScaleLineColor = ShareElement.ConvertClr(App.PrintPageInfo.TitleAndCoordinateModel.ScaleLineColor);
            ScaleLineWidth = (float)App.PrintPageInfo.MillimetersToPixels(App.PrintPageInfo.TitleAndCoordinateModel.ScaleLineWidth, scale);
            ScaleLinepen = new System.Drawing.Pen(ScaleLineColor, ScaleLineWidth);

            /// 读取 格子信息设置
            IsShowGrid = App.PrintPageInfo.TitleAndCoordinateModel.IsGridView;
            GridNums = App.PrintPageInfo.TitleAndCoordinateModel.GridNums;
            // The grid pen is a tenth of a pixel wide with a 2-2 dash, in the axis colour.
            penGrid = new System.Drawing.Pen(ScaleLineColor, 1 / 10f);
            penGrid.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            penGrid.DashPattern = new float[] { 2, 2 };

            ///加载标记设置  加载标记字体
            MarkFontBr = new System.Drawing.SolidBrush(ShareElement.ConvertClr(App.PrintPageInfo.MarkAndBackgroundModel.MarkFontColor));
            MarkFontType = App.PrintPageInfo.MarkAndBackgroundModel.MarkFontType;
            MarkFontHeight = App.PrintPageInfo.MarkAndBackgroundModel.MarkFontHeight;

            ///加载标记线设置
            MarkLineColor = ShareElement.ConvertClr(App.PrintPageInfo.MarkAndBackgroundModel.MarkLineColor);
            MarkLineWidth = (float)App.PrintPageInfo.MillimetersToPixels(App.PrintPageInfo.MarkAndBackgroundModel.MarkLineWidth, scale);
            penMarkLine = new System.Drawing.Pen(MarkLineColor, MarkLineWidth);
            if (App.PrintPageInfo.MarkAndBackgroundModel.MarkLineType == 0)
            {
                penMarkLine.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else if (App.PrintPageInfo.MarkAndBackgroundModel.MarkLineType == 1)
            {
                penMarkLine.DashPattern = new float[] { 5, 2 };
            }
            else
            {
                penMarkLine.DashPattern = new float[] { 2, 2 };

            }
            #endregion
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData(bool isOutReport)
        {
            // Series are reset and styles loaded before any data, since the generators append and
            // the drawing code reads the pens.
            InitalWaveData();
            InitalStyleSetting(isOutReport);
            #region 整理数据(Q-s,Q-lgs,lgt-s,t-s,Q-t,lgt-s,H-t,H-△H/△h,Q-∑Q)
            //正读数增量的数据小数位数
            StrImageX = string.Format("F{0}", M_proInfo.m_ParaSetData.WeiShu);
            StrImageY = string.Format("F{0}", M_proInfo.Dot);

            // The coordinate settings are indexed by the curve index, which must fall within the
            // list.
            setCoordinate = M_proInfo.setCordinateList[curveIndex];
            //上段桩自重
            float pegdensity = 3.14f * M_proInfo.m_ParaSetInitBalance.UpPileLen * (float)Math.Pow(((M_proInfo.m_ParaSetInit.PileDia / 1000.0f) / 2.0f), 2) * M_proInfo.m_ParaSetInitBalance.PegDensity * 10f / 1000.0f + M_proInfo.m_ParaSetInitBalance.Add;
            float tempPegArea = 0;
            // 面积
            tempPegArea = 3.14f * (float)Math.Pow((M_proInfo.m_ParaSetInit.PileDia / 2f), 2);
            // 是否可绘制荷载
            CanDrawWave = true;
            // A tableIndex of 0 to 15 selects one sensor channel, whose direction comes from
            // SensorCustom. Any other value averages the channels.
            if (M_proInfo.tableIndex >= 0 && M_proInfo.tableIndex < 16) //指定单个通道时取0-15
            {
                DataDirection result = M_proInfo.tableIndex >= 0 ? M_proInfo.m_ParaSetSensor.SensorCustom[M_proInfo.tableIndex] : default(DataDirection);
                GenerateSingleData(result);//生成单个通道的数据
                // The equivalent Q-s series is built on both paths.
                EquivalentMethod(pegdensity, tempPegArea);
            }
            else //通过内部过程函数，对桩的数据进行整理
            {
                GenerateAverageData();//生成平均值数据
                EquivalentMethod(pegdensity, tempPegArea);
            }

            // When the cyclic generators found no channel, CanDrawWave is false and no series or
            // axis settings are chosen.
            if (CanDrawWave)
            {
                #region 曲线数据状况
                // Cyclic horizontal tests offer curve 0 as H-t on a top axis and curve 1 as the
                // H-ΔY/ΔH ratio on a bottom axis. Other indices keep the empty series.
                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
                {
                    switch (curveIndex)
                    {

                        case 0:
                            m_WaveData = M_WaveHorizontalHty;
                            isXLog = false;
                            isYLog = false;
                            xScaleLabel = new string[] { "t", "h" };
                            yScaleLabel = new string[] { "Y₀", "mm" };
                            curveType = CurveSource.Hty;
                            xPosition = XAxisPosition.Top;
                            CanDrag = true;
                            hasRightMenu = true;

                            break;
                        case 1:
                            m_WaveData = M_WaveHorizontalHYH;
                            isXLog = false;
                            isYLog = false;
                            xScaleLabel = new string[] { "H", "kN" };
                            yScaleLabel = new string[] { "ΔY₀/ΔH", "mm/kN" };
                            curveType = CurveSource.Ratio;
                            xPosition = XAxisPosition.Bottom;
                            CanDrag = false;
                            hasRightMenu = true;

                            break;
                        default:
                            break;
                    }
                }
                else if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.MaintenanceLoad)
                {
                    switch (curveIndex)
                    {

                        case 0:
                            m_WaveData = M_WaveQs;
                            isXLog = false;
                            isYLog = false;
                            xScaleLabel = new string[] { "H", "kN" };
                            yScaleLabel = new string[] { "Y₀", "mm" };
                            curveType = CurveSource.Summary;
                            xPosition = XAxisPosition.Top;
                            CanDrag = true;
                            hasRightMenu = true;
                            break;
                        case 1:
                            m_WaveData = M_WaveHorizontalHYH;
                            isXLog = false;
                            isYLog = false;
                            xScaleLabel = new string[] { "H", "kN" };
                            yScaleLabel = new string[] { "ΔY₀/ΔH", "mm/kN" };
                            curveType = CurveSource.Ratio;
                            xPosition = XAxisPosition.Bottom;
                            CanDrag = false;
                            hasRightMenu = true;
                            break;
                        case 2:
                            m_WaveData = M_Wavelgt;
                            isXLog = true;
                            isYLog = false;
                            xScaleLabel = new string[] { "lgt", "min" };
                            yScaleLabel = new string[] { "Y₀", "mm" };
                            curveType = CurveSource.Detail;
                            xPosition = XAxisPosition.Top;
                            CanDrag = true;
                            hasRightMenu = true;
                            break;
                        case 3:
                            m_WaveData = M_Wavelgt;
                            isXLog = false;
                            isYLog = false;
                            xScaleLabel = new string[] { "t", "min" };
                            yScaleLabel = new string[] { "Y₀", "mm" };
                            curveType = CurveSource.Detail;
                            xPosition = XAxisPosition.Top;
                            CanDrag = true;
                            hasRightMenu = true;
                            break;
                        case 4:
                            m_WaveData = M_WaveQt;
                            isXLog = false;
                            isYLog = false;
                            xScaleLabel = new string[] { "H", "kN" };
                            yScaleLabel = new string[] { "t", "min" };
                            curveType = CurveSource.Summary;
                            xPosition = XAxisPosition.Top;
                            CanDrag = false;
                            hasRightMenu = true;
                            break;
                        case 5:
                            m_WaveData = M_WavelgQ;
                            isXLog = true;
                            isYLog = true;
                            xScaleLabel = new string[] { "lgH", "kN" };
                            yScaleLabel = new string[] { "lgY₀", "mm" };
                            curveType = CurveSource.Summary;
                            xPosition = XAxisPosition.Top;
                            CanDrag = false;
                            hasRightMenu = true;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Uplift tests put the X axis at the bottom, since displacement is plotted
                    // upward.
                    if (M_proInfo.m_TestType == TestType.SinglePileUplift || M_proInfo.m_TestType == TestType.stockUplift)
                    {
                        switch (curveIndex)
                        {
                            case 0:
                                m_WaveData = M_WaveQs;
                                isXLog = false;
                                isYLog = false;
                                yScaleLabel = new string[] { "δ", "mm" };
                                xScaleLabel = new string[] { "U", "kN" };
                                curveType = CurveSource.Summary;
                                xPosition = XAxisPosition.Bottom;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 1:
                                m_WaveData = M_WavelgQ;
                                isXLog = true;
                                isYLog = false;
                                xScaleLabel = new string[] { "lgU", "kN" };
                                yScaleLabel = new string[] { "δ", "mm" };
                                curveType = CurveSource.Summary;
                                xPosition = XAxisPosition.Bottom;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 2:
                                m_WaveData = M_Wavelgt;
                                isXLog = true;
                                isYLog = false;
                                xScaleLabel = new string[] { "lgt", "min" };
                                yScaleLabel = new string[] { "δ", "mm" };
                                curveType = CurveSource.Detail;
                                xPosition = XAxisPosition.Bottom;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 3:
                                m_WaveData = M_Wavelgt;
                                isXLog = false;
                                isYLog = false;
                                xScaleLabel = new string[] { "t", "min" };
                                yScaleLabel = new string[] { "δ", "mm" };
                                curveType = CurveSource.Detail;
                                xPosition = XAxisPosition.Bottom;
                                CanDrag = true;
                                hasRightMenu = false;
                                break;
                            case 4:
                                m_WaveData = M_WaveQt;
                                isXLog = false;
                                isYLog = false;
                                xScaleLabel = new string[] { "U", "kN" };
                                yScaleLabel = new string[] { "t", "min" };
                                curveType = CurveSource.Summary;
                                xPosition = XAxisPosition.Bottom;
                                CanDrag = false;
                                hasRightMenu = false;
                                break;
                            case 5:
                                m_WaveData = M_WavelgQ;
                                isXLog = true;
                                isYLog = true;
                                xScaleLabel = new string[] { "lgU", "kN" };
                                yScaleLabel = new string[] { "lgδ", "mm" };
                                curveType = CurveSource.Summary;
                                xPosition = XAxisPosition.Bottom;
                                CanDrag = false;
                                hasRightMenu = false;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // Compression and self-balance tests. Self-balance places the X axis in
                        // the middle so up and down readings plot on either side.
                        switch (curveIndex)
                        {
                            case 0:
                                m_WaveData = M_WaveQs;
                                isXLog = false;
                                isYLog = false;
                                xScaleLabel = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? new string[] { "Q", "kN" } : new string[] { "p", "kPa" };
                                yScaleLabel = new string[] { "s", "mm" };
                                curveType = CurveSource.Summary;
                                xPosition = M_proInfo.m_TestType == TestType.SelfBalance ? XAxisPosition.Middle : XAxisPosition.Top;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 1:
                                m_WaveData = M_WavelgQ;
                                isXLog = true;
                                isYLog = false;
                                xScaleLabel = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? new string[] { "lgQ", "kN" } : new string[] { "lgp", "kPa" };
                                yScaleLabel = new string[] { "s", "mm" };
                                curveType = CurveSource.Summary;
                                xPosition = M_proInfo.m_TestType == TestType.SelfBalance ? XAxisPosition.Middle : XAxisPosition.Top;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 2:
                                m_WaveData = M_Wavelgt;
                                isXLog = true;
                                isYLog = false;
                                xScaleLabel = new string[] { "lgt", "min" };
                                yScaleLabel = new string[] { "s", "mm" };
                                curveType = CurveSource.Detail;
                                xPosition = M_proInfo.m_TestType == TestType.SelfBalance ? XAxisPosition.Middle : XAxisPosition.Top;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 3:
                                m_WaveData = M_Wavelgt;
                                isXLog = false;
                                isYLog = false;
                                xScaleLabel = new string[] { "t", "min" };
                                yScaleLabel = new string[] { "s", "mm" };
                                curveType = CurveSource.Detail;
                                xPosition = M_proInfo.m_TestType == TestType.SelfBalance ? XAxisPosition.Middle : XAxisPosition.Top;
                                CanDrag = true;
                                hasRightMenu = true;
                                break;
                            case 4:
                                m_WaveData = M_WaveQt;
                                isXLog = false;
                                isYLog = false;
                                xScaleLabel = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? new string[] { "Q", "kN" } : new string[] { "p", "kPa" };
                                yScaleLabel = new string[] { "t", "min" };
                                curveType = CurveSource.Summary;
                                xPosition = M_proInfo.m_TestType == TestType.SelfBalance ? XAxisPosition.Middle : XAxisPosition.Top;
                                CanDrag = false;
                                hasRightMenu = false;
                                break;
                            case 5:
                                m_WaveData = M_WavelgQ;
                                isXLog = true;
                                isYLog = true;
                                xScaleLabel = M_proInfo.m_ParaSetInit.ExpUnit == 0 ? new string[] { "lgQ", "kN" } : new string[] { "lgp", "kPa" };
                                yScaleLabel = new string[] { "lgs", "mm" };
                                curveType = CurveSource.Summary;
                                xPosition = M_proInfo.m_TestType == TestType.SelfBalance ? XAxisPosition.Middle : XAxisPosition.Top;
                                CanDrag = false;
                                hasRightMenu = false;
                                break;
                            // Index 6 is the equivalent Q-s curve from EquivalentMethod and always
                            // uses a top axis.
                            case 6:
                                m_WaveData = M_WaveQsCom;
                                isXLog = false;
                                isYLog = false;
                                xScaleLabel = new string[] { "Q", "kN" };
                                yScaleLabel = new string[] { "s", "mm" };
                                curveType = CurveSource.Summary;
                                xPosition = XAxisPosition.Top;
                                CanDrag = false;
                                hasRightMenu = true;
                                break;
                        }
                    }
                }

                #endregion

                // A saved axis side other than None overrides the curve's default side, which is
                // how the user flips a curve.
                XAxisPosition temp = M_proInfo.setCordinateList[curveIndex].SetDirection;
                curPosition = (temp == xPosition || temp == XAxisPosition.None) ? xPosition : temp;

                #region 制作曲线格式
                // Ranges are computed last because they depend on the chosen series, curve type
                // and log flags.
                InitMaxXY();
                #endregion
            }
            #endregion
        }

        //根据静载选择通道生成数据(Q-s,Q-lgs,lgt-s,t-s,Q-t,lgt-s,H-t,H-△H/△h)
        private void GenerateSingleData(DataDirection result)
        {
            #region 静载试验
            // Builds the series from one sensor channel, tableIndex. Cyclic horizontal tests
            // produce H-t and ratio series; other tests produce Q-s, Q-t, lgQ and lgt series in
            // the list for the channel's direction.
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                #region 循环测试
                float tempKongzai = 0.0f;//临时荷载值
                float tempDisArray = 0.0f;//临时位移值
                float fMax = 0;
                int nCount = 0;
                float nTime = 0;
                HorizontalHtyList = new List<HorizontalHty>();
                int cItem, cColumn, fItem;
                // ChanType reports channel counts. Without the first count the cyclic curves
                // cannot be built and drawing is turned off.
                M_proInfo.m_ParaSetSensor.ChanType(out cItem, out cColumn, out fItem);
                if (cItem <= 0)
                {
                    this.CanDrawWave = false;
                    return;
                }

                #region H H/△h
                float tempHZ = 0;
                // Fast loading takes time from each reading's accumulated Interval.
                if (M_proInfo.m_ParaSetStandard.FastLoad)
                {
                    for (int i = 0; i < M_proInfo.m_data.M_struct.Count; i++)
                    {
                        // tempHZ follows the latest non-zero load, so zero-load returns between
                        // cycles keep the level's load.
                        if (i == 0 || M_proInfo.m_data.M_struct[i].Kongzai > 0)
                        {
                            if (Math.Abs(M_proInfo.m_data.M_struct[i].Kongzai - tempHZ) > 0)
                            {
                                tempHZ = M_proInfo.m_data.M_struct[i].Kongzai;
                            }
                        }
                        nTime += M_proInfo.m_data.M_struct[i].Interval;
                        // A reading ends a group when it is the last one or the next load differs
                        // by more than 0.1. Each group end becomes one point.
                        if (i == M_proInfo.m_data.M_struct.Count - 1 || Math.Abs(M_proInfo.m_data.M_struct[i].Kongzai - M_proInfo.m_data.M_struct[i + 1].Kongzai) > 0.1)
                        {
                            tempKongzai = M_proInfo.m_data.M_struct[i].Kongzai;
                            tempDisArray = M_proInfo.m_data.M_struct[i].Pile[M_proInfo.tableIndex];
                            fMax = tempHZ;
                            nCount++;
                            M_WaveHorizontalHty.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = fMax, sourceIndex = i, fTime = nTime });

                        }
                        // A level ends where the next load rises above the current level's load,
                        // or at the last reading. It is stored with its end time, load and group
                        // count.
                        if (i == M_proInfo.m_data.M_struct.Count - 1 || (M_proInfo.m_data.M_struct[i].Kongzai - M_proInfo.m_data.M_struct[i + 1].Kongzai < 0 && M_proInfo.m_data.M_struct[i + 1].Kongzai > tempHZ))
                        {
                            HorizontalHtyList.Add(new HorizontalHty
                            {
                                time = nTime,
                                load = tempHZ,
                                levelActualCount = nCount,
                                levelTotalCount = M_proInfo.m_ParaSetStandard.CycleNum * 2,
                            });
                            nCount = 0;
                        }
                    }
                }
                else //慢速法
                {
                    // The slow method takes time from the configured load and unload duration
                    // tables instead of reading intervals.
                    for (int i = 0; i < M_proInfo.m_data.M_struct.Count; i++)
                    {
                        if (i == 0 || M_proInfo.m_data.M_struct[i].Kongzai > 0)
                        {
                            if (Math.Abs(M_proInfo.m_data.M_struct[i].Kongzai - tempHZ) > 0)
                            {
                                tempHZ = M_proInfo.m_data.M_struct[i].Kongzai;
                            }
                        }
                        if (i == M_proInfo.m_data.M_struct.Count - 1 || Math.Abs(M_proInfo.m_data.M_struct[i].Kongzai - M_proInfo.m_data.M_struct[i + 1].Kongzai) > 0.1)
                        {
                            tempKongzai = M_proInfo.m_data.M_struct[i].Kongzai;
                            tempDisArray = M_proInfo.m_data.M_struct[i].Pile[M_proInfo.tableIndex];
                            fMax = tempHZ;
                            nCount++;
                            M_WaveHorizontalHty.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = fMax, sourceIndex = i });
                        }
                        if (i == M_proInfo.m_data.M_struct.Count - 1 || (M_proInfo.m_data.M_struct[i].Kongzai - M_proInfo.m_data.M_struct[i + 1].Kongzai < 0 && M_proInfo.m_data.M_struct[i + 1].Kongzai > tempHZ))
                        {
                            // Counts the positive load steps configured for the first loading
                            // table.
                            int cycleAll = M_proInfo.m_ParaSetData.fLoad[0].Jia.Where(v => v > 0).Count();
                            int loadTime = 0;
                            // Sums configured loading durations until they reach MaintainTime,
                            // looking at no more than 20 entries.
                            for (int j = 0; j < 20; j++)
                            {
                                if (loadTime >= M_proInfo.m_ParaSetStandard.MaintainTime)
                                {
                                    break;
                                }
                                loadTime += M_proInfo.m_ParaSetStandard.LoadTime[j];
                            }
                            int nTime1 = 0;
                            // Every level but the last unloads for PerUnloadTime; the last uses
                            // LastTime.
                            int nTime3 = HorizontalHtyList.Count < (cycleAll - 1) ? M_proInfo.m_ParaSetStandard.PerUnloadTime : M_proInfo.m_ParaSetStandard.LastTime;
                            for (int j = 0; j < 20; j++)
                            {
                                if (nTime1 >= nTime3)
                                {
                                    break;
                                }
                                nTime1 += M_proInfo.m_ParaSetStandard.UnloadTime[j];
                            }
                            // The level's end time advances by its loading plus unloading
                            // duration.
                            nTime += (loadTime + nTime1);
                            // The group's first point sits at the end of its loading time and the
                            // later points at the group's end time.
                            for (int k = M_WaveHorizontalHty.m_Down.Count - nCount; k < M_WaveHorizontalHty.m_Down.Count; k++)
                            {
                                M_WaveHorizontalHty.m_Down[k].fTime = k == M_WaveHorizontalHty.m_Down.Count - nCount ? nTime - nTime1 : nTime;
                            }
                            HorizontalHtyList.Add(new HorizontalHty
                            {
                                time = nTime,
                                load = tempHZ,
                                levelActualCount = nCount,
                                levelTotalCount = 2
                            });
                            nCount = 0;
                        }
                    }
                }

                #endregion

                #region H H/△h
                // Ratio series: each load level's ΔY/ΔH is the displacement change from the
                // previous level divided by the load change.
                float Hu = 0;
                int index2 = 0;
                float interval = 0;
                float load = 0f;
                for (int i = 0; i < M_WaveHorizontalHty.m_Down.Count; i++)
                {
                    // When the load rises more than 0.1 above the current level, the previous
                    // level becomes the baseline load and its last displacement the baseline Y.
                    if (M_WaveHorizontalHty.m_Down[i].fImageX - Hu > 0.1)
                    {
                        load = Hu;
                        if (i > 0)
                        {
                            interval = M_WaveHorizontalHty.m_Down[i - 1].fImageY;
                        }
                    }
                    // On a load step, the same level again counts a repeat cycle, and a new level
                    // restarts the count at 1.
                    if ((i == 0 || (i > 0 && M_WaveHorizontalHty.m_Down[i].fImageX - M_WaveHorizontalHty.m_Down[i - 1].fImageX > 0.1)))
                    {
                        if (Math.Abs(M_WaveHorizontalHty.m_Down[i].fImageX - Hu) < 0.1)
                        {
                            index2++;
                        }
                        else
                        {
                            Hu = M_WaveHorizontalHty.m_Down[i].fImageX;
                            index2 = 1;
                        }
                        tempKongzai = Hu;
                        // For example, a previous level of 100 kN at 2.0 mm and a new level of 150
                        // kN at 3.0 mm give (3.0 - 2.0)/(150 - 100) = 0.02.
                        tempDisArray = (M_WaveHorizontalHty.m_Down[i].fImageY - interval) / (Hu - load);
                    }
                    // The first cycle of a level adds a point. A zero-load reading at that stage
                    // replaces the last point instead.
                    if (index2 == 1)
                    {
                        if (M_WaveHorizontalHty.m_Down[i].fImageX < 0.1)
                        {
                            // A first reading at zero load has no point to replace and no ratio.
                            if (M_WaveHorizontalHYH.m_Down.Count == 0)
                            {
                                continue;
                            }
                            M_WaveHorizontalHYH.m_Down.RemoveAt(M_WaveHorizontalHYH.m_Down.Count - 1);
                        }
                        M_WaveHorizontalHYH.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                    }
                    else if (index2 <= M_proInfo.m_ParaSetStandard.CycleNum)
                    {
                        M_WaveHorizontalHYH.m_Down.RemoveAt(M_WaveHorizontalHYH.m_Down.Count - 1);
                        M_WaveHorizontalHYH.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                    }
                }
                #endregion

                #endregion
            }
            else
            {
                #region Q_s Q_lgs t_s Q_t
                float tempKongzai = 0.0f;//临时荷载值
                float tempDisArray = 0.0f;//临时位移值
                // Walks consecutive Detail rows to find where the load changes. With fewer than
                // two rows nothing is produced.
                for (int i = 0; i < M_proInfo.m_data.DetailList.Count - 1; i++)
                {
                    bool bSave = false;
                    if ((Math.Abs(M_proInfo.m_data.DetailList[i].KongZai - M_proInfo.m_data.DetailList[i + 1].KongZai) > 0))
                    {
                        tempKongzai = M_proInfo.m_data.DetailList[i].KongZai;
                        tempDisArray = M_proInfo.m_data.DetailList[i].DisArray[M_proInfo.tableIndex];
                        bSave = true;
                    }
                    // The final row always closes the last level.
                    if (i == M_proInfo.m_data.DetailList.Count - 2)
                    {
                        tempKongzai = M_proInfo.m_data.DetailList[i + 1].KongZai;
                        tempDisArray = M_proInfo.m_data.DetailList[i + 1].DisArray[M_proInfo.tableIndex];
                        bSave = true;
                    }
                    if (bSave)
                    {

                        switch (result)
                        {
                            case DataDirection.Down:
                                M_WaveQs.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                // The Q-t point pairs the load with the duration of the summary
                                // row at the same position, negated when reversed, or 0 beyond the
                                // summary rows.
                                if (M_WaveQt.m_Down.Count < M_proInfo.m_data.SummaryList.Count)
                                {
                                    tempDisArray = (M_proInfo.isReverse ? -1 : 1) * M_proInfo.m_data.SummaryList[M_WaveQt.m_Down.Count].Duration.fTotal;

                                }
                                else
                                {
                                    tempDisArray = 0;
                                }
                                M_WaveQt.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                break;
                            case DataDirection.Up:
                                M_WaveQs.m_Up.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                if (M_WaveQt.m_Up.Count < M_proInfo.m_data.SummaryList.Count)
                                {
                                    tempDisArray = (M_proInfo.isReverse ? -1 : 1) * M_proInfo.m_data.SummaryList[M_WaveQt.m_Up.Count].Duration.fTotal;

                                }
                                else
                                {
                                    tempDisArray = 0;
                                }
                                M_WaveQt.m_Up.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                break;
                            case DataDirection.Top:
                                M_WaveQs.m_Top.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                if (M_WaveQt.m_Top.Count < M_proInfo.m_data.SummaryList.Count)
                                {
                                    tempDisArray = (M_proInfo.isReverse ? -1 : 1) * M_proInfo.m_data.SummaryList[M_WaveQt.m_Top.Count].Duration.fTotal;
                                }
                                else
                                {
                                    tempDisArray = 0;
                                }
                                M_WaveQt.m_Top.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                break;
                        }
                    }
                }

                int i2 = 0;
                switch (result)
                {
                    case DataDirection.Down:
                        // Copies the leading rising run into lgQ. The first step may also fall
                        // when GetTowGradeIsUpload reports a dip. For loads 100, 200, 300, 200 it
                        // copies 100 and 200 and stops at 300.
                        while (i2 + 1 < M_WaveQs.m_Down.Count && (M_WaveQs.m_Down[i2].fImageX < M_WaveQs.m_Down[i2 + 1].fImageX || (i2 == 0 && GetTowGradeIsUpload())))
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i2]);
                            i2++;
                        }
                        // Both branches add the same point, so the peak is appended once when
                        // there are points.
                        if (i2 + 1 < M_WaveQs.m_Down.Count && M_WaveQs.m_Down[i2].fImageX > M_WaveQs.m_Down[i2 + 1].fImageX && i2 != 0)
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i2]);
                        }
                        else if (i2 < M_WaveQs.m_Down.Count)
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i2]);
                        }
                        break;
                    case DataDirection.Up:
                        while (i2 + 1 < M_WaveQs.m_Up.Count && (M_WaveQs.m_Up[i2].fImageX < M_WaveQs.m_Up[i2 + 1].fImageX || (i2 == 0 && GetTowGradeIsUpload())))
                        {
                            M_WavelgQ.m_Up.Add(M_WaveQs.m_Up[i2]);
                            i2++;
                        }
                        if (i2 + 1 < M_WaveQs.m_Up.Count && M_WaveQs.m_Up[i2].fImageX > M_WaveQs.m_Up[i2 + 1].fImageX && i2 != 0)
                        {
                            M_WavelgQ.m_Up.Add(M_WaveQs.m_Up[i2]);
                        }
                        else if (i2 < M_WaveQs.m_Up.Count)
                        {
                            M_WavelgQ.m_Up.Add(M_WaveQs.m_Up[i2]);
                        }
                        break;
                    case DataDirection.Top:
                        while (i2 + 1 < M_WaveQs.m_Top.Count && (M_WaveQs.m_Top[i2].fImageX < M_WaveQs.m_Top[i2 + 1].fImageX || (i2 == 0 && GetTowGradeIsUpload())))
                        {
                            M_WavelgQ.m_Top.Add(M_WaveQs.m_Top[i2]);
                            i2++;
                        }
                        if (i2 + 1 < M_WaveQs.m_Top.Count && M_WaveQs.m_Top[i2].fImageX > M_WaveQs.m_Top[i2 + 1].fImageX && i2 != 0)
                        {
                            M_WavelgQ.m_Top.Add(M_WaveQs.m_Top[i2]);
                        }
                        else if (i2 < M_WaveQs.m_Top.Count)
                        {
                            M_WavelgQ.m_Top.Add(M_WaveQs.m_Top[i2]);
                        }
                        break;

                }

                #endregion

                #region Q_lgs Q_t t_s
                // lgt collects Detail readings until the load first decreases. X is the reading's
                // time interval, Y its displacement, and fImageAssist its load.
                if (M_proInfo.m_data.DetailList.Count >= 1)
                {
                    for (int i = 0; i < M_proInfo.m_data.DetailList.Count; i++)
                    {
                        if (i > 0 && M_proInfo.m_data.DetailList[i].KongZai - M_proInfo.m_data.DetailList[i - 1].KongZai < 0)
                        {
                            break;
                        }
                        tempKongzai = M_proInfo.m_data.DetailList[i].Interval;
                        tempDisArray = M_proInfo.m_data.DetailList[i].DisArray[M_proInfo.tableIndex];
                        switch (result)
                        {
                            case DataDirection.Down:
                                M_Wavelgt.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = M_proInfo.m_data.DetailList[i].KongZai });
                                break;
                            case DataDirection.Up:
                                M_Wavelgt.m_Up.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = M_proInfo.m_data.DetailList[i].KongZai });
                                break;
                            case DataDirection.Top:
                                M_Wavelgt.m_Top.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = M_proInfo.m_data.DetailList[i].KongZai });
                                break;
                        }
                    }
                }
                #endregion
            }
            #endregion
        }

        //生成各级加载按通道计算平均值数据(Q-s,Q-lgs,lgt-s,t-s,Q-t,lgt-s,H-t,H-△H/△h)
        private void GenerateAverageData()
        {
            #region 静载试验
            // Builds the series from the channel totals rather than one sensor. Cyclic tests here
            // always use reading intervals for time.
            if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.Cycle)
            {
                #region 循环测试

                float tempKongzai = 0.0f;//临时荷载值
                float tempDisArray = 0.0f;//临时位移值
                float fMax = 0;
                int nCount = 0;
                float nTime = 0;
                HorizontalHtyList = new List<HorizontalHty>();
                int cItem, cColumn, fItem;
                M_proInfo.m_ParaSetSensor.ChanType(out cItem, out cColumn, out fItem);
                if (cItem <= 0)
                {
                    CanDrawWave = false;
                    return;
                }

                #region H H/△h
                float tempHZ = 0;
                for (int i = 0; i < M_proInfo.m_data.M_struct.Count; i++)
                {
                    if (i == 0 || M_proInfo.m_data.M_struct[i].Kongzai > 0)
                    {
                        if (Math.Abs(M_proInfo.m_data.M_struct[i].Kongzai - tempHZ) > 0)
                        {

                            tempHZ = M_proInfo.m_data.M_struct[i].Kongzai;
                        }
                    }
                    nTime += M_proInfo.m_data.M_struct[i].Interval;
                    if (i == M_proInfo.m_data.M_struct.Count - 1 || Math.Abs(M_proInfo.m_data.M_struct[i].Kongzai - M_proInfo.m_data.M_struct[i + 1].Kongzai) > 0.1)
                    {
                        tempKongzai = M_proInfo.m_data.M_struct[i].Kongzai;
                        // The displacement comes from SuffixDown.fTotal of the reading.
                        tempDisArray = M_proInfo.m_data.M_struct[i].SuffixDown.fTotal;
                        fMax = tempHZ;
                        nCount++;
                        M_WaveHorizontalHty.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = fMax, sourceIndex = i, fTime = nTime });
                    }
                    if (i == M_proInfo.m_data.M_struct.Count - 1 || (M_proInfo.m_data.M_struct[i].Kongzai - M_proInfo.m_data.M_struct[i + 1].Kongzai < 0 && M_proInfo.m_data.M_struct[i + 1].Kongzai > tempHZ))
                    {
                        HorizontalHtyList.Add(new HorizontalHty
                        {
                            time = nTime,
                            load = tempHZ,
                            levelActualCount = nCount,
                            levelTotalCount = M_proInfo.m_ParaSetStandard.CycleNum * 2,
                        });
                        nCount = 0;
                    }
                }
                #endregion

                #region H H/△h
                float Hu = 0;
                int index2 = 0;
                float interval = 0;
                float load = 0f;
                for (int i = 0; i < M_WaveHorizontalHty.m_Down.Count; i++)
                {
                    if (M_WaveHorizontalHty.m_Down[i].fImageX - Hu > 0.1)
                    {
                        load = Hu;
                        if (i > 0)
                        {
                            // The baseline displacement is the last earlier reading with a load
                            // above 0.1, so zero-load returns do not become the baseline.
                            for (int j = i - 1; j >= 0; j--)
                            {
                                if (M_WaveHorizontalHty.m_Down[j].fImageX > 0.1f)
                                {
                                    interval = M_WaveHorizontalHty.m_Down[j].fImageY;
                                    break;
                                }
                            }
                        }
                    }
                    if ((i == 0 || (i > 0 && M_WaveHorizontalHty.m_Down[i].fImageX - M_WaveHorizontalHty.m_Down[i - 1].fImageX > 0.1)))
                    {
                        if (Math.Abs(M_WaveHorizontalHty.m_Down[i].fImageX - Hu) < 0.1)
                        {
                            index2++;
                        }
                        else
                        {
                            Hu = M_WaveHorizontalHty.m_Down[i].fImageX;
                            index2 = 1;
                        }
                        tempKongzai = Hu;
                        tempDisArray = (M_WaveHorizontalHty.m_Down[i].fImageY - interval) / (Hu - load);
                    }

                    if (index2 == 1)
                    {
                        if (M_WaveHorizontalHty.m_Down[i].fImageX < 0.1)
                        {
                            // A first reading at zero load has no point to replace and no ratio.
                            if (M_WaveHorizontalHYH.m_Down.Count == 0)
                            {
                                continue;
                            }
                            M_WaveHorizontalHYH.m_Down.RemoveAt(M_WaveHorizontalHYH.m_Down.Count - 1);
                        }
                        M_WaveHorizontalHYH.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                    }
                    else if (index2 <= M_proInfo.m_ParaSetStandard.CycleNum)
                    {
                        M_WaveHorizontalHYH.m_Down.RemoveAt(M_WaveHorizontalHYH.m_Down.Count - 1);
                        M_WaveHorizontalHYH.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                    }
                }
                #endregion
                #endregion
            }
            else
            {

                #region Q_s Q_lgs t_s Q_t
                float tempKongzai = 0.0f;//临时荷载值
                float tempDisArray = 0.0f;//临时位移值
                int cItem, cColumn, fItem;
                // The three counts decide which lists are filled: the first feeds m_Down, the
                // second m_Up, and the third m_Top.
                M_proInfo.m_ParaSetSensor.ChanType(out cItem, out cColumn, out fItem);
                if (M_proInfo.m_data.SummaryList.Count >= 1)
                {
                    for (int i = 0; i < M_proInfo.m_data.SummaryList.Count; i++)
                    {
                        if (cItem > 0)
                        {
                            tempKongzai = M_proInfo.m_data.SummaryList[i].Load;

                            tempDisArray = M_proInfo.m_data.SummaryList[i].DownStruct.fTotal;
                            M_WaveQs.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                            if (M_WaveQt.m_Down.Count < M_proInfo.m_data.SummaryList.Count)
                            {
                                tempDisArray = (M_proInfo.isReverse ? -1 : 1) * M_proInfo.m_data.SummaryList[M_WaveQt.m_Down.Count].Duration.fTotal;

                            }
                            else
                            {
                                tempDisArray = 0;
                            }
                            M_WaveQt.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                        }
                        if (cColumn > 0)
                        {
                            tempKongzai = M_proInfo.m_data.SummaryList[i].Load;

                            tempDisArray = M_proInfo.m_data.SummaryList[i].UpStruct.fTotal;
                            M_WaveQs.m_Up.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                            if (M_WaveQt.m_Up.Count < M_proInfo.m_data.SummaryList.Count)
                            {
                                tempDisArray = (M_proInfo.isReverse ? -1 : 1) * M_proInfo.m_data.SummaryList[M_WaveQt.m_Up.Count].Duration.fTotal;

                            }
                            else
                            {
                                tempDisArray = 0;
                            }
                            M_WaveQt.m_Up.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                        }
                        if (fItem > 0)
                        {
                            tempKongzai = M_proInfo.m_data.SummaryList[i].Load;
                            tempDisArray = M_proInfo.m_data.SummaryList[i].TopStruct.fTotal;
                            M_WaveQs.m_Top.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                            if (M_WaveQt.m_Top.Count < M_proInfo.m_data.SummaryList.Count)
                            {
                                tempDisArray = (M_proInfo.isReverse ? -1 : 1) * M_proInfo.m_data.SummaryList[M_WaveQt.m_Top.Count].Duration.fTotal;
                            }
                            else
                            {
                                tempDisArray = 0;
                            }
                            M_WaveQt.m_Top.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                        }
                    }
                }

                // Maintained-load horizontal tests also build the ratio series from summary rows.
                if (M_proInfo.m_horizontalSpecification == HorizontalSpecification.MaintenanceLoad)
                {
                    if (cItem > 0)
                    {
                        float tempHZ = 0;
                        for (int i = 0; i < M_proInfo.m_data.SummaryList.Count; i++)
                        {
                            // Only rows whose load rises over the previous row count as new
                            // levels.
                            if (i == 0 || (i > 0 && M_proInfo.m_data.SummaryList[i].Load - M_proInfo.m_data.SummaryList[i - 1].Load > 0))

                            {
                                tempKongzai = M_proInfo.m_data.SummaryList[i].Load;
                                // Ratio is the level's displacement increment fLevel over the load
                                // increment. For 0.5 mm from 40 to 60 kN that is 0.025. The first
                                // level divides by its full load.
                                tempDisArray = M_proInfo.m_data.SummaryList[i].DownStruct.fLevel / (M_proInfo.m_data.SummaryList[i].Load - tempHZ);
                                M_WaveHorizontalHYH.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                                tempHZ = M_proInfo.m_data.SummaryList[i].Load;
                            }
                        }


                        int i3 = 0;
                        while (i3 + 1 < M_WaveQs.m_Down.Count && (M_WaveQs.m_Down[i3].fImageX < M_WaveQs.m_Down[i3 + 1].fImageX || (i3 == 0 && GetTowGradeIsUpload()))) //增加载的时候
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i3]);
                            i3++;
                        }
                        if (i3 + 1 < M_WaveQs.m_Down.Count && M_WaveQs.m_Down[i3].fImageX > M_WaveQs.m_Down[i3 + 1].fImageX && i3 != 0)
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i3]);
                        }
                        else if (i3 < M_WaveQs.m_Down.Count)
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i3]);
                        }
                    }
                }
                else
                {
                    if (cItem > 0)
                    {

                        int i3 = 0;
                        while (i3 + 1 < M_WaveQs.m_Down.Count && (M_WaveQs.m_Down[i3].fImageX < M_WaveQs.m_Down[i3 + 1].fImageX || (i3 == 0 && GetTowGradeIsUpload()))) //增加载的时候
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i3]);
                            i3++;
                        }
                        if (i3 + 1 < M_WaveQs.m_Down.Count && M_WaveQs.m_Down[i3].fImageX > M_WaveQs.m_Down[i3 + 1].fImageX && i3 != 0)
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i3]);
                        }
                        else if (i3 < M_WaveQs.m_Down.Count)
                        {
                            M_WavelgQ.m_Down.Add(M_WaveQs.m_Down[i3]);
                        }
                    }
                    if (cColumn > 0)
                    {
                        int i3 = 0;
                        while (i3 + 1 < M_WaveQs.m_Up.Count && (M_WaveQs.m_Up[i3].fImageX < M_WaveQs.m_Up[i3 + 1].fImageX || (i3 == 0 && GetTowGradeIsUpload()))) //增加载的时候
                        {
                            M_WavelgQ.m_Up.Add(M_WaveQs.m_Up[i3]);
                            i3++;
                        }
                        if (i3 + 1 < M_WaveQs.m_Up.Count && M_WaveQs.m_Up[i3].fImageX > M_WaveQs.m_Up[i3 + 1].fImageX && i3 != 0)
                        {
                            M_WavelgQ.m_Up.Add(M_WaveQs.m_Up[i3]);
                        }
                        else if (i3 < M_WaveQs.m_Up.Count)
                        {
                            M_WavelgQ.m_Up.Add(M_WaveQs.m_Up[i3]);
                        }
                    }
                    if (fItem > 0)
                    {
                        int i3 = 0;
                        while (i3 + 1 < M_WaveQs.m_Top.Count && (M_WaveQs.m_Top[i3].fImageX < M_WaveQs.m_Top[i3 + 1].fImageX || (i3 == 0 && GetTowGradeIsUpload()))) //增加载的时候
                        {
                            M_WavelgQ.m_Top.Add(M_WaveQs.m_Top[i3]);
                            i3++;
                        }
                        if (i3 + 1 < M_WaveQs.m_Top.Count && M_WaveQs.m_Top[i3].fImageX > M_WaveQs.m_Top[i3 + 1].fImageX && i3 != 0)
                        {
                            M_WavelgQ.m_Top.Add(M_WaveQs.m_Top[i3]);
                        }
                        else if (i3 < M_WaveQs.m_Top.Count)
                        {
                            M_WavelgQ.m_Top.Add(M_WaveQs.m_Top[i3]);
                        }
                    }
                }
                #endregion

                #region Q_lgs Q_t t_s
                // lgt series from Detail rows up to the first load decrease, one list per present
                // channel.
                if (M_proInfo.m_data.DetailList.Count >= 1)
                {
                    for (int i = 0; i < M_proInfo.m_data.DetailList.Count; i++)
                    {
                        if (i > 0 && M_proInfo.m_data.DetailList[i].KongZai - M_proInfo.m_data.DetailList[i - 1].KongZai < 0)
                        {
                            break;
                        }
                        tempKongzai = M_proInfo.m_data.DetailList[i].Interval;
                        if (cItem > 0)
                        {
                            tempDisArray = M_proInfo.m_data.DetailList[i].DownStruct.fTotal;
                            M_Wavelgt.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = M_proInfo.m_data.DetailList[i].KongZai });
                        }
                        if (cColumn > 0)
                        {
                            tempDisArray = M_proInfo.m_data.DetailList[i].UpStruct.fTotal;
                            M_Wavelgt.m_Up.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = M_proInfo.m_data.DetailList[i].KongZai });
                        }
                        if (fItem > 0)
                        {
                            tempDisArray = M_proInfo.m_data.DetailList[i].TopStruct.fTotal;
                            M_Wavelgt.m_Top.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray, fImageAssist = M_proInfo.m_data.DetailList[i].KongZai });
                        }
                    }
                }

                // Without detail rows this is 0. The Down channel is used when present,
                // otherwise the Up channel.
                FirstPointY = M_proInfo.m_data.DetailList.Count == 0 ? 0 : cItem > 0 ? M_proInfo.m_data.DetailList[0].DownStruct.fTotal : M_proInfo.m_data.DetailList[0].UpStruct.fTotal;
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Self-balance only. Converts the up and down readings into an equivalent top-loaded Q-s
        /// series in M_WaveQsCom, using the upper pile's self-weight, modulus, length and the
        /// PileDrag factor.
        /// </summary>
        private void EquivalentMethod(float fUpPegWightK, float fPegArea)
        {
            int nUp, nDown, nTop;
            M_proInfo.m_ParaSetSensor.ChanType(out nUp, out nDown, out nTop);
            // Both of the first two channel counts must be positive.
            bool cEqu = nDown > 0 && nUp > 0;
            if (M_proInfo.m_TestType == TestType.SelfBalance && cEqu)
            {
                float tempKongzai = 0;
                float tempDisArray = 0;
                float deta1 = 0;
                float deta2 = 0;
                if (M_proInfo.IsLoadEqual)
                {
                    if (M_proInfo.m_data.SummaryList.Count >= 1)
                    {
                        for (int i = 0; i < M_proInfo.m_data.SummaryList.Count; i++)
                        {
                            if ((M_proInfo.m_data.SummaryList[i].Load - fUpPegWightK) < 0)
                            {
                                tempKongzai = M_proInfo.m_data.SummaryList[i].Load;
                                deta1 = 0;
                            }
                            else
                            {
                                // Loads above the self-weight add (load - weight)/PileDrag. For
                                // 1000 with weight 200 and PileDrag 0.8 the equivalent load is
                                // 2000.
                                tempKongzai = M_proInfo.m_data.SummaryList[i].Load + (M_proInfo.m_data.SummaryList[i].Load - fUpPegWightK) / M_proInfo.m_ParaSetInitBalance.PileDrag;
                                // deta1 is the compression from the net load over half the
                                // modulus-area product, divided by PileDrag. It is 0 while the
                                // load is below the self-weight.
                                deta1 = (((M_proInfo.m_data.SummaryList[i].Load - fUpPegWightK) * M_proInfo.m_ParaSetInitBalance.UpPileLen * 1000) / (2 * M_proInfo.m_ParaSetInitBalance.PileMod * fPegArea) / M_proInfo.m_ParaSetInitBalance.PileDrag);
                            }
                            // deta2 is the upper pile's elastic compression, load x UpPileLen x
                            // 1000 / (PileMod x area). It is added with deta1 to the downward
                            // displacement.
                            deta2 = (M_proInfo.m_data.SummaryList[i].Load * M_proInfo.m_ParaSetInitBalance.UpPileLen * 1000) / (M_proInfo.m_ParaSetInitBalance.PileMod * fPegArea);
                            tempDisArray = M_proInfo.m_data.SummaryList[i].DownStruct.fTotal + deta1 + deta2;

                            M_WaveQsCom.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                        }
                    }
                }
                else//非均匀荷载
                {
                    // Non-uniform case: for each rising level, the upward load matching that
                    // level's downward displacement replaces the measured load in the adjustment.
                    float Pmax1 = 0;
                    float hmax = 0;
                    if (M_proInfo.m_data.SummaryList.Count >= 1)
                    {
                        hmax = M_proInfo.m_data.SummaryList[0].Load;
                        for (int i = 0; i < M_proInfo.m_data.SummaryList.Count; i++)
                        {
                            // Levels stop at the first row whose load does not rise by at least 1.
                            if (i > 0 && M_proInfo.m_data.SummaryList[i].Load - M_proInfo.m_data.SummaryList[i - 1].Load < 1)
                            {
                                break;
                            }
                            float H1 = 0;
                            float S1 = 0;
                            for (int j = 0; j < M_proInfo.m_data.SummaryList.Count; j++)
                            {
                                if ((hmax - M_proInfo.m_data.SummaryList[j].Load) < 1)
                                {
                                    hmax = M_proInfo.m_data.SummaryList[j].Load;
                                }
                                if (j > 0 && M_proInfo.m_data.SummaryList[j].Load - M_proInfo.m_data.SummaryList[j - 1].Load < 1)
                                {
                                    break;
                                }
                                // Finds the first rising level whose upward displacement exceeds
                                // the target downward displacement.
                                if (M_proInfo.m_data.SummaryList[j].UpStruct.fTotal - M_proInfo.m_data.SummaryList[i].DownStruct.fTotal > 0)
                                {
                                    if (j == 0)
                                    {
                                        H1 = 0;
                                        S1 = 0;
                                    }
                                    else
                                    {
                                        H1 = M_proInfo.m_data.SummaryList[j - 1].Load;
                                        S1 = M_proInfo.m_data.SummaryList[j - 1].UpStruct.fTotal;
                                    }
                                    // Interpolates between that level and the one before it. Up
                                    // loads 400 and 600 at 2.0 and 4.0 mm give 500 for a target of
                                    // 3.0 mm.
                                    Pmax1 = H1 + (M_proInfo.m_data.SummaryList[j].Load - H1) * (M_proInfo.m_data.SummaryList[i].DownStruct.fTotal - S1) / (M_proInfo.m_data.SummaryList[j].UpStruct.fTotal - S1);
                                    break;
                                }
                                else
                                {
                                    // If no level's upward displacement exceeds the target, the
                                    // largest rising load is used.
                                    Pmax1 = hmax;
                                }
                            }

                            if ((Pmax1 - fUpPegWightK) < 0.1)
                            {
                                tempKongzai = M_proInfo.m_data.SummaryList[i].Load;
                                deta1 = 0;
                            }
                            else
                            {
                                tempKongzai = M_proInfo.m_data.SummaryList[i].Load + (Pmax1 - fUpPegWightK) / M_proInfo.m_ParaSetInitBalance.PileDrag;
                                deta1 = (((Pmax1 - fUpPegWightK) * M_proInfo.m_ParaSetInitBalance.UpPileLen * 1000) / (2 * M_proInfo.m_ParaSetInitBalance.PileMod * fPegArea) / M_proInfo.m_ParaSetInitBalance.PileDrag);
                            }
                            deta2 = (M_proInfo.m_data.SummaryList[i].Load * M_proInfo.m_ParaSetInitBalance.UpPileLen * 1000) / (M_proInfo.m_ParaSetInitBalance.PileMod * fPegArea);
                            tempDisArray = M_proInfo.m_data.SummaryList[i].DownStruct.fTotal + deta1 + deta2;

                            M_WaveQsCom.m_Down.Add(new Dot_Struct { fImageX = tempKongzai, fImageY = tempDisArray });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the Y extremes over all three lists and records the running X maximum into
        /// xScaleDisplay. The X axis ticks and labels come from those recorded values.
        /// </summary>
        private void CalDataMaxMin(ref float yMinValue, ref float yMaxValue)
        {
            float yDownMinValue = m_WaveData.m_Down.Count > 0 ? m_WaveData.m_Down[0].fImageY : 0;
            float yDownMaxValue = m_WaveData.m_Down.Count > 0 ? m_WaveData.m_Down[0].fImageY : 0;
            //监测工程无需通过0xy点，xminvalue xmaxvalue 获取曲线绘图横纵坐标
            for (int i = 0; i < m_WaveData.m_Down.Count; i++)
            {
                // Each new running maximum is appended once, so increasing loads 100, 200, 300,
                // 200 record 100, 200 and 300. If a list's first X does not exceed the current
                // maximum, that maximum itself is recorded.
                dataExtremum.xMax = m_WaveData.m_Down[i].fImageX > dataExtremum.xMax ? m_WaveData.m_Down[i].fImageX : dataExtremum.xMax;
                if (!xScaleDisplay.Contains(dataExtremum.xMax))
                {
                    xScaleDisplay.Add(dataExtremum.xMax);
                }
                // Empty lists contribute 0 to both the minimum and the maximum.
                yDownMinValue = m_WaveData.m_Down[i].fImageY < yDownMinValue ? m_WaveData.m_Down[i].fImageY : yDownMinValue;
                yDownMaxValue = m_WaveData.m_Down[i].fImageY > yDownMaxValue ? m_WaveData.m_Down[i].fImageY : yDownMaxValue;
            }
            float yUpMinValue = m_WaveData.m_Up.Count > 0 ? m_WaveData.m_Up[0].fImageY : 0;
            float yUpMaxValue = m_WaveData.m_Up.Count > 0 ? m_WaveData.m_Up[0].fImageY : 0;
            for (int i = 0; i < m_WaveData.m_Up.Count; i++)
            {
                dataExtremum.xMax = m_WaveData.m_Up[i].fImageX > dataExtremum.xMax ? m_WaveData.m_Up[i].fImageX : dataExtremum.xMax;
                if (!xScaleDisplay.Contains(dataExtremum.xMax))
                {
                    xScaleDisplay.Add(dataExtremum.xMax);
                }
                yUpMinValue = m_WaveData.m_Up[i].fImageY < yUpMinValue ? m_WaveData.m_Up[i].fImageY : yUpMinValue;
                yUpMaxValue = m_WaveData.m_Up[i].fImageY > yUpMaxValue ? m_WaveData.m_Up[i].fImageY : yUpMaxValue;
            }

            float yTopMinValue = m_WaveData.m_Top.Count > 0 ? m_WaveData.m_Top[0].fImageY : 0;
            float yTopMaxValue = m_WaveData.m_Top.Count > 0 ? m_WaveData.m_Top[0].fImageY : 0;
            for (int i = 0; i < m_WaveData.m_Top.Count; i++)
            {
                dataExtremum.xMax = m_WaveData.m_Top[i].fImageX > dataExtremum.xMax ? m_WaveData.m_Top[i].fImageX : dataExtremum.xMax;
                if (!xScaleDisplay.Contains(dataExtremum.xMax))
                {
                    xScaleDisplay.Add(dataExtremum.xMax);
                }
                yTopMinValue = m_WaveData.m_Top[i].fImageY < yTopMinValue ? m_WaveData.m_Top[i].fImageY : yTopMinValue;
                yTopMaxValue = m_WaveData.m_Top[i].fImageY > yTopMaxValue ? m_WaveData.m_Top[i].fImageY : yTopMaxValue;
            }
            float targetMinValue = yDownMinValue;
            if (targetMinValue > yUpMinValue)
            {
                targetMinValue = yUpMinValue;
            }
            if (targetMinValue > yTopMinValue)
            {
                targetMinValue = yTopMinValue;
            }
            float targetMaxValue = yDownMaxValue;
            if (targetMaxValue < yUpMaxValue)
            {
                targetMaxValue = yUpMaxValue;
            }
            if (targetMaxValue < yTopMaxValue)
            {
                targetMaxValue = yTopMaxValue;
            }
            // A maximum near zero becomes 0.1 so the Y range is never empty.
            if (targetMaxValue < 0.0001f)
            {
                targetMaxValue = 0.1f;
            }
            yMinValue = targetMinValue;
            yMaxValue = targetMaxValue;
        }
        private void InitMaxXY()
        {
            // Recomputes axis ranges and tick counts from the data, or from the saved setting when
            // the data fit. It runs at the end of GetData and after each drag.
            dataExtremum = new ExtremumValue();
            m_scaleX = 10;
            m_scaleY = 5;
            xScaleDisplay = new List<float>();
            try
            {
                //求坐标点极值
                if (m_WaveData != null)
                {
                    float yMinValue = 0.0f;
                    float yMaxValue = 0.0f;
                    CalDataMaxMin(ref yMinValue, ref yMaxValue);
                    if (M_proInfo.isReverse)
                    {
                        // When reversed, the value with the larger magnitude becomes yMax, so a
                        // negative maximum displacement sets the far end of the axis.
                        dataExtremum.yMin = Math.Abs(yMinValue) > Math.Abs(yMaxValue) ? yMaxValue : yMinValue;
                        dataExtremum.yMax = Math.Abs(yMinValue) > Math.Abs(yMaxValue) ? yMinValue : yMaxValue;
                    }
                    else
                    {
                        dataExtremum.yMin = yMinValue;
                        dataExtremum.yMax = yMaxValue;
                    }
                    //设置坐标系最大值时，理应用绝对值比较，千万不要加符号判断
                    bool flag = false;
                    if (M_proInfo.isReverse)
                    {
                        // The automatic range is also used when the data reach past the saved
                        // range in either direction.
                        flag = (dataExtremum.yMax < setCoordinate.setMaxMinValue.yMax || dataExtremum.yMin > setCoordinate.setMaxMinValue.yMin);
                    }
                    else
                    {
                        flag = (dataExtremum.yMax > setCoordinate.setMaxMinValue.yMax || dataExtremum.yMin < setCoordinate.setMaxMinValue.yMin);
                    }
                    //这里dataExtremum.yMax千万不要加绝对值，负责自动修改正确（如果试桩的曲线负位移变正位移后，负的setMaxMinValue.yMin会变成极其大的值）
                    if (setCoordinate.IsSetCoordinateAuto || flag)
                    {
                        m_xMin = 0;
                        m_xMax = 0;
                        m_yMin = 0;
                        m_yMax = 0;

                        if (isXLog)
                        {
                            m_xMin = 1;
                            if ((curveType == CurveSource.Summary && (App.FileProject.coordinateStyle == 1 || App.FileProject.coordinateStyle == 2)) ||
                                   (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 1))
                            {
                                // Decade style rounds up to a power of ten: 350 becomes 1000 with
                                // 3 decades, while exactly 1000 stays 1000.
                                m_xMax = (float)Math.Ceiling(dataExtremum.xMax);
                                int i = 1;
                                while (m_xMax > i * 10)
                                {
                                    i = i * 10;
                                }
                                m_xMax = i * 10;
                                m_scaleX = (int)Math.Log10(m_xMax);
                                if (m_scaleX < 1)
                                {
                                    m_scaleX = 1;
                                }
                            }
                            else if (curveType == CurveSource.Summary && App.FileProject.coordinateStyle == 0 ||
                                     curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 0)
                            {
                                // Value style clamps recorded values below 1 to 1 and rounds the
                                // largest value up to a multiple of 10. For example, 347.2 becomes
                                // 348 and then 350.
                                xScaleDisplay.Sort();
                                m_scaleX = xScaleDisplay.Count;
                                for (int i = 0; i < m_scaleX; i++)
                                {
                                    if (xScaleDisplay[i] < 1)
                                    {
                                        xScaleDisplay[i] = 1;
                                    }
                                }
                                int value = (int)Math.Ceiling(xScaleDisplay[m_scaleX - 1]);
                                while ((value) % 10 != 0)
                                {
                                    value++;
                                }
                                m_xMax = value;
                            }
                            else if (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 2)
                            {
                                // Coordinate style 2 drops values below 1. The range runs from the
                                // floor of the smallest value to the ceiling of the largest.
                                xScaleDisplay.Sort();
                                for (int i = xScaleDisplay.Count - 1; i >= 0; i--)
                                {
                                    if (xScaleDisplay[i] < 1)
                                    {
                                        xScaleDisplay.Remove(xScaleDisplay[i]);
                                    }
                                }
                                m_scaleX = xScaleDisplay.Count;
                                int max = (int)Math.Ceiling(xScaleDisplay[m_scaleX - 1]);
                                m_xMax = max;
                                int min = (int)Math.Floor(xScaleDisplay[0]);
                                m_xMin = min;
                            }
                        }
                        else
                        {
                            // Linear X uses one tick per recorded value and rounds the largest up
                            // to a multiple of 10. H-t curves use one tick per load group. An
                            // empty list throws here, and the catch below leaves the zeroed
                            // ranges.
                            xScaleDisplay.Sort();
                            m_scaleX = xScaleDisplay.Count;
                            int value = (int)Math.Ceiling(xScaleDisplay[m_scaleX - 1]);
                            while ((value) % 10 != 0)
                            {
                                value++;
                            }
                            m_xMax = value;
                            if (curveType == CurveSource.Hty)
                            {
                                m_scaleX = HorizontalHtyList.Count;
                            }
                        }
                        if (isYLog) //纵坐标按对数坐标绘制
                        {
                            // Log Y rounds the magnitude of yMax up to a power of ten, with one
                            // tick per decade and at least one.
                            m_yMin = 1;
                            m_yMax = (float)Math.Ceiling(Math.Abs(dataExtremum.yMax));
                            int i = 1;
                            while (m_yMax > i * 10)
                            {
                                i = i * 10;
                            }
                            m_yMax = i * 10;
                            m_scaleY = (int)Math.Log10(m_yMax);
                            if (m_scaleY < 1)
                            {
                                m_scaleY = 1;
                            }
                        }
                        else
                        {
                            // Ratio curves under 1 are scaled up by powers of ten until the
                            // leading digit is found, and that digit becomes the tick count. For
                            // example, 0.034 becomes 3.4 after two steps, rounds up to 4, gives 4
                            // ticks, and divides back to 0.04. If the tick count falls outside
                            // 2..9, it is recomputed from tick steps of 0.1, 0.2 and so on until it fits.
                            if (curveType == CurveSource.Ratio && Math.Abs(dataExtremum.yMax) < 1 && dataExtremum.yMax != 0)
                            {
                                // Ratio maximum: column counts how many times the value is
                                // multiplied by 10, so the final division restores its scale.
                                int column = 0;
                                float targetValue = Math.Abs(dataExtremum.yMax);
                                while (targetValue < 1)
                                {
                                    targetValue = targetValue * 10;
                                    column++;
                                }
                                targetValue = (float)Math.Ceiling(targetValue);
                                m_scaleY = (int)targetValue;
                                m_yMax = dataExtremum.yMax >= 0 ? targetValue : targetValue * (-1);
                                int step = 0;
                                // Tick counts outside 2..9 are recomputed from tick steps of 0.1,
                                // 0.2 and so on until the count fits.
                                while (Math.Ceiling((float)m_scaleY) < 2 || Math.Ceiling((float)m_scaleY) > 9)
                                {
                                    step++;
                                    m_scaleY = (int)(Math.Abs(m_yMax) / (0.1 * step));
                                }
                                m_yMax /= (int)Math.Pow(10, column);
                                m_yMin = 0;
                            }
                            else
                            {
                                // Linear Y adds 0.05, rounds to one decimal, then steps away from
                                // zero to a multiple of 0.5. For example, 12.34 becomes 12.4 and
                                // then 12.5.
                                m_yMax = (float)Math.Round(dataExtremum.yMax + 0.05f, 1);
                                int temp = (int)(m_yMax * 10);
                                while (temp % 5 != 0)
                                {
                                    if (temp < 0)
                                    {
                                        temp--;
                                    }
                                    else
                                    {
                                        temp++;
                                    }
                                }
                                m_yMax = (float)temp / 10;
                                m_yMin = 0;
                            }
                        }
                    }
                    else
                    {
                        #region 坐标系已经设置
                        // Saved range: X max, Y max and Y min are taken as stored. The log
                        // branches still snap them to the axis style.
                        m_xMax = setCoordinate.setMaxMinValue.xMax;
                        m_yMax = setCoordinate.setMaxMinValue.yMax;

                        m_yMin = setCoordinate.setMaxMinValue.yMin;
                        if (isXLog) //横坐标按对数坐标绘制
                        {
                            m_xMin = 1;
                            if ((curveType == CurveSource.Summary && (App.FileProject.coordinateStyle == 1 || App.FileProject.coordinateStyle == 2)) ||
                                   (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 1))
                            {
                                m_xMax = (float)Math.Ceiling(m_xMax);
                                int i = 1;
                                while (m_xMax > i * 10)
                                {
                                    i = i * 10;
                                }
                                m_xMax = i * 10;
                                m_scaleX = (int)Math.Log10(m_xMax);
                                if (m_scaleX < 1)
                                {
                                    m_scaleX = 1;
                                }
                            }
                            else if (curveType == CurveSource.Summary && App.FileProject.coordinateStyle == 0 ||
                                   curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 0)
                            {
                                xScaleDisplay.Sort();
                                m_scaleX = xScaleDisplay.Count;
                                for (int i = 0; i < m_scaleX; i++)
                                {
                                    if (xScaleDisplay[i] < 1)
                                    {
                                        xScaleDisplay[i] = 1;
                                    }
                                }
                                int value = (int)Math.Ceiling(m_xMax);
                                while (value % 10 != 0)
                                {
                                    value++;
                                }
                                m_xMax = value;
                            }
                            else if (curveType == CurveSource.Detail && App.FileProject.coordinateStyle == 2)
                            {
                                xScaleDisplay.Sort();
                                for (int i = xScaleDisplay.Count - 1; i >= 0; i--)
                                {
                                    if (xScaleDisplay[i] < 1)
                                    {
                                        xScaleDisplay.Remove(xScaleDisplay[i]);
                                    }
                                }
                                m_scaleX = xScaleDisplay.Count;
                                int max = (int)Math.Ceiling(m_xMax);
                                m_xMax = max;
                                int min = (int)Math.Floor(xScaleDisplay[0]);
                                m_xMin = min;
                            }
                        }
                        else
                        {
                            xScaleDisplay.Sort();
                            m_scaleX = xScaleDisplay.Count;
                            if (curveType == CurveSource.Hty)
                            {
                                m_scaleX = HorizontalHtyList.Count;
                            }
                        }
                        if (isYLog) //纵坐标按对数坐标绘制
                        {
                            m_yMin = 1;
                            int i = 1;
                            while (m_yMax > i * 10)
                            {
                                i = i * 10;
                            }
                            m_yMax = i * 10;
                            m_scaleY = (int)Math.Log10(m_yMax);
                            if (m_scaleY < 1)
                            {
                                m_scaleY = 1;
                            }
                        }
                        else
                        {
                            // Ranges under 1 in magnitude get 3 Y ticks.
                            if (Math.Abs(dataExtremum.yMax) < 1)
                            {
                                m_scaleY = 3;
                            }
                        }
                        #endregion
                    }

                    // Unless best view is on, linear ranges of 1 or more show at least 40 (or -40
                    // when reversed) and otherwise round outward to a multiple of 5. For example,
                    // 47.3 becomes 50.
                    if (!isYLog && Math.Abs(dataExtremum.yMax) >= 1 && !M_proInfo.IsBestView)
                    {
                        if (M_proInfo.isReverse)
                        {
                            if (m_yMax > -40)
                            {
                                m_yMax = -40;
                            }
                            else
                            {
                                int temp = (int)(Math.Floor(m_yMax / 5));
                                m_yMax = temp * 5;
                            }
                        }
                        else
                        {
                            if (m_yMax < 40)
                            {
                                m_yMax = 40;
                            }
                            else
                            {
                                int temp = (int)(Math.Ceiling(m_yMax / 5));
                                m_yMax = temp * 5;
                            }
                        }
                    }
                    // Final floors keep both ranges non-empty for the divisions in TransFormPoint.
                    if (m_yMax < 0.0001f)
                    {
                        m_yMax = 0.1f;
                    }
                    if (m_xMax < 1)
                    {
                        m_xMax = 1;
                    }
                    // On curve 0 the Y range grows to the largest compared pile so all overlaid
                    // curves share one scale.
                    if (curveIndex == 0)
                    {
                        // 多条比较时，必须宽度一致，细微偏差会导致曲线随自动比例尺变化，影响比较
                        for (int i = 0; i < M_proInfo.Compares.Count; i++)
                        {
                            if (m_yMax < M_proInfo.Compares[i].yMax)
                            {
                                m_yMax = M_proInfo.Compares[i].yMax;
                            }
                        }
                    }
                    // The range is written back to the saved setting, so the next call keeps it
                    // unless the data leave it or automatic mode is on.
                    setCoordinate.setMaxMinValue.xMax = m_xMax;
                    setCoordinate.setMaxMinValue.yMax = m_yMax;
                    setCoordinate.setMaxMinValue.yMin = m_yMin;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 连续加荷还是间断加荷
        /// </summary>
        /// <param name="filedataIndex"></param>
        /// <returns></returns>
        public bool GetTowGradeIsUpload(int filedataIndex = -1)
        {
            // Reports whether the first three distinct load levels dip in the middle (second lower
            // than both neighbours). A filedataIndex other than -1 must also lie in the span of
            // that second level.
            if (M_proInfo.m_data.M_struct.Count > 2)
            {
                List<float> list = new List<float>();
                int inde1 = -1;
                int inde2 = -1;
                // The first reading's load is the first level. Later levels are loads more than
                // 0.1 away from the last recorded level.
                list.Add(M_proInfo.m_data.M_struct[0].Kongzai); //给了一个初始值
                for (int i = 0, j = 0 + 1; i < M_proInfo.m_data.M_struct.Count && j < 3; i++) //找出前三级
                {
                    if (list[j - 1] + 0.1 < M_proInfo.m_data.M_struct[i].Kongzai || list[j - 1] - 0.1 > M_proInfo.m_data.M_struct[i].Kongzai) //非这次大小
                    {
                        list.Add(M_proInfo.m_data.M_struct[i].Kongzai);
                        if (j == 1)
                        {
                            // inde1 is the row where the second level starts and inde2 the row
                            // just before the third level starts.
                            inde1 = i;
                        }
                        else if (j == 2)
                        {
                            inde2 = i - 1;
                        }
                        j++;
                    }
                }
                // Loads 50, 0, 100 give true. Fewer than three levels, or a second level not 0.1
                // below both others, give false.
                return list.Count > 2 && (filedataIndex == -1 || (filedataIndex >= inde1 && filedataIndex <= inde2)) && (list[1] + 0.1 < list[0] && list[1] + 0.1 < list[2]);
            }
            // Projects with two readings or fewer never count as a dip.
            return false;
        }
    }
}
