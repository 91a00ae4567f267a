namespace TELVILIA
{
    /// <summary>
    /// 程序的名称与版本。AppVersion 写入文件头（"IXREMEX-JC6C-版本-日期"），
    /// CAppFile.GetFileType 读回时去掉点号减 497 得到文件版本 15，读取走最新的布局。
    /// </summary>
    public static class myAppVersionInfo
    {
        public static string AppVersion { get { return "5.1.2"; } }
        public static string AppVersionDate { get { return "20221101"; } }
        /// <summary>
        /// 作为 XML 元素名使用
        /// </summary>
        public static string AppShortName { get { return "TELVILIA"; } }
    }
}
