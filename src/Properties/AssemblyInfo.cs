using System.Windows;

// 主题字典在本程序集的 Themes/Generic.xaml（EvWindow 的默认样式）
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
