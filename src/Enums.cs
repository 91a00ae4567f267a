namespace TELVILIA
{
    /// <summary>
    /// 试验类型。值与旧规范表 CFileProject.OldExps 的下标一致（0 到 10）：旧格式文件的
    /// ExpType 直接转换（ParaSetInit.GetTestType），JC6 文件的 Exps 下标（0 到 8）在那里逐一映射。
    /// SinglePileCompression、Pile、VPPressure 是单桩竖向抗压的别名。
    /// </summary>
    public enum TestType
    {
        SinglePileCompressive = 0,          //单桩竖向抗压
        SinglePileCompression = SinglePileCompressive,
        Pile = SinglePileCompressive,
        VPPressure = SinglePileCompressive,
        SinglePileUplift = 1,               //单桩竖向抗拔
        stockUplift = 2,                    //锚杆抗拔
        SelfBalance = 3,                    //自平衡
        CompositeFoundation = 4,            //复合地基
        ShallowPlate = 5,                   //浅层平板
        DeepPlate = 6,                      //深层平板
        SituTestSoilLayer = 7,              //原位试验-土层
        SituTestLoad = 8,                   //原位试验-岩基
        RockLoad = 9,                       //岩基载荷
        HorizontalStaticLoad = 10,          //单桩水平静载
        Other
    }

    /// <summary>
    /// 打开文件的格式。JC6 是当前格式（默认值），New、NewJC3、NewJC5、NewJC6、NewJC6Basic、File_JC6
    /// 是它的别名：读写、规范表（Exps）、表头和荷载点的判断都把它们与 NewJC6BasicOld 一起当作新格式。
    /// OldIXREMEX、OldORG 是旧格式（OldExps），Error 是无法识别的文件。
    /// </summary>
    public enum OpenFileType
    {
        JC6 = 0,
        New = JC6,
        NewJC3 = JC6,
        NewJC5 = JC6,
        NewJC6 = JC6,
        NewJC6Basic = JC6,
        File_JC6 = JC6,
        NewJC6BasicOld,
        OldIXREMEX,
        OldORG,
        Error
    }

    /// <summary>
    /// 水平静载的加载方式：TestMethod 为 0 时循环，为 1 时维持荷载。
    /// </summary>
    public enum HorizontalSpecification { Cycle, MaintenanceLoad, Other }

    /// <summary>
    /// 位移表的方向（名字写入并读出 INI）。Other 为 0（不用的表，CMyWord 按 0 跳过），
    /// Up、Down 与 SensorType 的 0、1 同序，Top 为 3（wavepanel 的自重度模板）。
    /// </summary>
    public enum DataDirection { Other, Up, Down, Top }

    /// <summary>
    /// 曲线数据的来源。
    /// </summary>
    public enum CurveSource { Detail, Summary, Hty, Ratio }

    /// <summary>
    /// 横坐标轴的位置。
    /// </summary>
    public enum XAxisPosition { Top, Bottom, Middle, None }

    /// <summary>
    /// CDataShow.InitTable 的刷新范围。
    /// </summary>
    public enum RefreshStyle { RefreshAll, RefreshTable, RefreshGraph }

    /// <summary>
    /// 撤销记录的操作类型（Data_Undo.Operation 中保存其整数值）。
    /// </summary>
    public enum OperationType { Data, Project, Set, Sensor, View, Graph, Mark }

    /// <summary>
    /// 页码所属的打印内容类型。
    /// </summary>
    public enum PrintContentType { }

    /// <summary>
    /// 曲线图片的保存格式。
    /// </summary>
    public enum ImageFormat { JPG, PNG, BMP, GIF, TIF }

    /// <summary>
    /// ParaSetStandard.TestMethod 的取值：水平静载 0 为循环加卸载（HorizontalSpecification.Cycle），
    /// 1 为维持荷载。Down、Qs 与 TestStandardItem.MethodType.Slow 都指 0。
    /// </summary>
    public static class TestMethod
    {
        public const int Down = 0;
        public const int Qs = Down;
    }

    public static class TestStandardItem
    {
        public static class MethodType
        {
            public const int Slow = TestMethod.Down;
        }
    }

    /// <summary>
    /// ParaSetData.ConversionType 的取值。
    /// </summary>
    public static class CConversionType
    {
        public const int Pressure = 0;
        public const int Load = 1;
    }

    public static class Define
    {
        /// <summary>
        /// 规范的加载级数上限
        /// </summary>
        public const int CY_POINTMAX = 20;
    }
}
