// A small stand-in for Xceed's WPF toolkit, written for TELVILIA from its callers
// (TitleAndCoordinateWindow, curvestylewindow, markandbackgroundwindow): a colour picker that is a
// drop-down of the named WPF colours, each shown with a swatch.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Lets the user pick a colour from a drop-down of the named colours. SelectedColor follows the
    /// choice; a colour set from code that has no name is added to the list as "#AARRGGBB".
    /// </summary>
    public class ColorPicker : Control
    {
        public static readonly DependencyProperty SelectedColorProperty = DependencyProperty.Register(
            nameof(SelectedColor), typeof(Color?), typeof(ColorPicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, e) => ((ColorPicker)d).ShowSelectedColor()));

        private const string PartList = "PART_ColorList";

        // Named colours by name, one name per colour value (Aqua, not Cyan; Fuchsia, not Magenta).
        private static readonly (Color Color, string Name)[] NamedColors = typeof(Colors)
            .GetProperties(BindingFlags.Public | BindingFlags.Static)
            .OrderBy(p => p.Name, StringComparer.Ordinal)
            .Select(p => (Color: (Color)p.GetValue(null), p.Name))
            .GroupBy(c => c.Color)
            .Select(g => g.First())
            .ToArray();

        private static readonly ControlTemplate DefaultTemplate = CreateTemplate();

        private readonly ObservableCollection<Color> _colors =
            new ObservableCollection<Color>(NamedColors.Select(c => c.Color));
        private ComboBox _list;
        private bool _showing;

        public ColorPicker()
        {
            Template = DefaultTemplate;
        }

        public Color? SelectedColor
        {
            get => (Color?)GetValue(SelectedColorProperty);
            set => SetValue(SelectedColorProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_list != null)
            {
                _list.SelectionChanged -= OnListSelectionChanged;
            }
            _list = GetTemplateChild(PartList) as ComboBox;
            if (_list != null)
            {
                _list.ItemsSource = _colors;
                _list.SelectionChanged += OnListSelectionChanged;
                ShowSelectedColor();
            }
        }

        private void OnListSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Kept from the window: its own SelectionChanged handlers are not for this list.
            e.Handled = true;
            if (!_showing && _list.SelectedItem is Color color)
            {
                SetCurrentValue(SelectedColorProperty, color);
            }
        }

        /// <summary>Selects SelectedColor in the list, adding it when it is not there.</summary>
        private void ShowSelectedColor()
        {
            if (_list == null)
            {
                return;
            }
            _showing = true;
            try
            {
                Color? selected = SelectedColor;
                int index = -1;
                if (selected.HasValue)
                {
                    Color color = selected.Value;
                    index = _colors.ToList().FindIndex(c => SameArgb(c, color));
                    if (index < 0)
                    {
                        _colors.Add(color);
                        index = _colors.Count - 1;
                    }
                }
                _list.SelectedIndex = index;
            }
            finally
            {
                _showing = false;
            }
        }

        private static bool SameArgb(Color a, Color b)
        {
            return a.A == b.A && a.R == b.R && a.G == b.G && a.B == b.B;
        }

        private static string NameOf(Color color)
        {
            int index = Array.FindIndex(NamedColors, n => SameArgb(n.Color, color));
            return index >= 0 ? NamedColors[index].Name : color.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A ComboBox whose items show a swatch and the colour's name.</summary>
        private static ControlTemplate CreateTemplate()
        {
            FrameworkElementFactory swatch = new FrameworkElementFactory(typeof(Border));
            swatch.SetValue(WidthProperty, 24.0);
            swatch.SetValue(HeightProperty, 12.0);
            swatch.SetValue(MarginProperty, new Thickness(0, 0, 6, 0));
            swatch.SetValue(Border.BorderBrushProperty, Brushes.Gray);
            swatch.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            swatch.SetBinding(Border.BackgroundProperty,
                new Binding { Converter = new ColorDisplayConverter(c => new SolidColorBrush(c)) });

            FrameworkElementFactory name = new FrameworkElementFactory(typeof(TextBlock));
            name.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            name.SetBinding(TextBlock.TextProperty, new Binding { Converter = new ColorDisplayConverter(NameOf) });

            FrameworkElementFactory item = new FrameworkElementFactory(typeof(StackPanel));
            item.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            item.AppendChild(swatch);
            item.AppendChild(name);

            FrameworkElementFactory list = new FrameworkElementFactory(typeof(ComboBox), PartList);
            list.SetValue(ItemsControl.ItemTemplateProperty, new DataTemplate { VisualTree = item });
            list.SetValue(ComboBox.MaxDropDownHeightProperty, 300.0);

            return new ControlTemplate(typeof(ColorPicker)) { VisualTree = list };
        }

        /// <summary>Shows a Color item as something else (a brush, a name).</summary>
        private sealed class ColorDisplayConverter : IValueConverter
        {
            private readonly Func<Color, object> _convert;

            public ColorDisplayConverter(Func<Color, object> convert)
            {
                _convert = convert;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return value is Color color ? _convert(color) : DependencyProperty.UnsetValue;
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                throw new NotSupportedException();
            }
        }
    }
}
