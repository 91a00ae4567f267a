// A small stand-in for Xceed's WPF toolkit, written for TELVILIA from its callers: maps the
// toolkit's XAML namespace to this assembly's controls.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
