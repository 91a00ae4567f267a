// A small stand-in for Xceed's WPF toolkit, written for TELVILIA from its callers
// (TitleAndCoordinateWindow, curvestylewindow, markandbackgroundwindow): a spinner that shows its
// content beside up/down buttons and only reports the presses; the handlers change the content.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Xceed.Wpf.Toolkit
{
    public enum SpinDirection
    {
        Increase,
        Decrease
    }

    /// <summary>
    /// Carries only the direction; Xceed's SpinEventArgs also has UsingMouseWheel, which tells
    /// whether the mouse wheel caused the spin.
    /// </summary>
    public class SpinEventArgs : RoutedEventArgs
    {
        internal SpinEventArgs(SpinDirection direction)
        {
            Direction = direction;
        }

        public SpinDirection Direction { get; }
    }

    /// <summary>
    /// Shows its Content with an up and a down button; the buttons (held down, they repeat) and the
    /// Up/Down keys raise Spin. It keeps no value of its own.
    /// </summary>
    public class ButtonSpinner : ContentControl
    {
        private const string PartIncrease = "PART_IncreaseButton";
        private const string PartDecrease = "PART_DecreaseButton";

        private static readonly ControlTemplate DefaultTemplate = CreateTemplate();

        private ButtonBase _increase;
        private ButtonBase _decrease;

        public ButtonSpinner()
        {
            Template = DefaultTemplate;
        }

        public event EventHandler<SpinEventArgs> Spin;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (_increase != null)
            {
                _increase.Click -= OnIncreaseClick;
            }
            if (_decrease != null)
            {
                _decrease.Click -= OnDecreaseClick;
            }
            _increase = GetTemplateChild(PartIncrease) as ButtonBase;
            _decrease = GetTemplateChild(PartDecrease) as ButtonBase;
            if (_increase != null)
            {
                _increase.Click += OnIncreaseClick;
            }
            if (_decrease != null)
            {
                _decrease.Click += OnDecreaseClick;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Up || e.Key == Key.Down)
            {
                OnSpin(e.Key == Key.Up ? SpinDirection.Increase : SpinDirection.Decrease);
                e.Handled = true;
            }
        }

        private void OnIncreaseClick(object sender, RoutedEventArgs e)
        {
            OnSpin(SpinDirection.Increase);
        }

        private void OnDecreaseClick(object sender, RoutedEventArgs e)
        {
            OnSpin(SpinDirection.Decrease);
        }

        /// <summary>
        /// Every press and every Up/Down key reaches Spin here, and neither button is ever
        /// disabled. Xceed's ButtonSpinner raises Spin only while AllowSpin is true, and it
        /// disables a button whose direction ValidSpinDirection leaves out.
        /// </summary>
        private void OnSpin(SpinDirection direction)
        {
            Spin?.Invoke(this, new SpinEventArgs(direction));
        }

        /// <summary>Content on the left; on the right, an up button above a down button.</summary>
        private static ControlTemplate CreateTemplate()
        {
            FrameworkElementFactory buttons = new FrameworkElementFactory(typeof(UniformGrid));
            buttons.SetValue(UniformGrid.ColumnsProperty, 1);
            buttons.SetValue(DockPanel.DockProperty, Dock.Right);
            buttons.AppendChild(CreateButton(PartIncrease, "M 0 4 L 4 0 L 8 4 Z"));
            buttons.AppendChild(CreateButton(PartDecrease, "M 0 0 L 8 0 L 4 4 Z"));

            FrameworkElementFactory panel = new FrameworkElementFactory(typeof(DockPanel));
            panel.AppendChild(buttons);
            panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));

            return new ControlTemplate(typeof(ButtonSpinner)) { VisualTree = panel };
        }

        private static FrameworkElementFactory CreateButton(string name, string arrow)
        {
            FrameworkElementFactory path = new FrameworkElementFactory(typeof(Path));
            Geometry data = Geometry.Parse(arrow);
            data.Freeze();
            path.SetValue(Path.DataProperty, data);
            path.SetValue(Shape.FillProperty, Brushes.Black);

            FrameworkElementFactory button = new FrameworkElementFactory(typeof(RepeatButton), name);
            button.SetValue(FocusableProperty, false);
            button.SetValue(WidthProperty, 16.0);
            button.SetValue(PaddingProperty, new Thickness(0));
            button.AppendChild(path);
            return button;
        }
    }
}
