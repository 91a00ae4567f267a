/*
 * User control that turns its internal input and mouse activity into bubbling routed events raised
 * on itself, so a parent can handle many instances with one handler. Changes to the EditName and
 * EditValue dependency properties raise their own events from property-changed callbacks, and
 * focus-loss and mouse-up handlers raise the remaining events. Every event carries a plain
 * RoutedEventArgs, so a handler finds the instance through e.Source and reads its properties.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace TELVILIA
{
    /// <summary>
    /// TableTemplate.xaml 的交互逻辑
    /// </summary>
    public partial class TableTemplate : UserControl
    {
        /// <summary>
        /// The callback fires on every change of the effective value, whether it comes from a
        /// binding, from code or from typing, but not when the same string is set again.
        /// </summary>
        public static readonly DependencyProperty EditNameProperty =
            DependencyProperty.Register("EditName", typeof(string), typeof(TableTemplate), new PropertyMetadata(null, (d, e) => ((TableTemplate)d).EditNamePropertyChanged()));

        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register("EditValue", typeof(string), typeof(TableTemplate), new PropertyMetadata(null, (d, e) => ((TableTemplate)d).EditValuePropertyChanged()));

        /// <summary>
        /// IsChecked, TagCustom and TagIndex have no change callback; they only store state for
        /// bindings and for handlers of the events below.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(TableTemplate), new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty TagCustomProperty =
            DependencyProperty.Register("TagCustom", typeof(bool), typeof(TableTemplate), new PropertyMetadata(default(bool)));

        public static readonly DependencyProperty TagIndexProperty =
            DependencyProperty.Register("TagIndex", typeof(int), typeof(TableTemplate), new PropertyMetadata(default(int)));

        public string EditName
        {
            get { return (string)GetValue(EditNameProperty); }
            set { SetValue(EditNameProperty, value); }
        }
        public string EditValue
        {
            get { return (string)GetValue(EditValueProperty); }
            set { SetValue(EditValueProperty, value); }
        }
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }
        public bool TagCustom
        {
            get { return (bool)GetValue(TagCustomProperty); }
            set { SetValue(TagCustomProperty, value); }
        }
        public int TagIndex
        {
            get { return (int)GetValue(TagIndexProperty); }
            set { SetValue(TagIndexProperty, value); }
        }

        #region 路由事件

        /// <summary>
        /// 点击传递的事件
        /// </summary>
        public static readonly RoutedEvent TableClickEvent = EventManager.RegisterRoutedEvent("TableClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TableTemplate));
        /// <summary>
        /// The accessors forward to AddHandler and RemoveHandler, so handlers can be attached as
        /// ordinary events or in markup and receive the event as it bubbles up from this control.
        /// </summary>
        public event RoutedEventHandler TableClick
        {
            add { this.AddHandler(TableClickEvent, value); }
            remove { this.RemoveHandler(TableClickEvent, value); }
        }
        private void Table_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The new args have no source set, so RaiseEvent makes this control the source that
            // listeners see.
            RoutedEventArgs args = new RoutedEventArgs(TableClickEvent);
            this.RaiseEvent(args);
        }
        /// <summary>
        /// 输入名字传递的事件
        /// </summary>
        public static readonly RoutedEvent EditNameClickEvent = EventManager.RegisterRoutedEvent("EditNameClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TableTemplate));
        public event RoutedEventHandler EditNameClick
        {
            add { this.AddHandler(EditNameClickEvent, value); }
            remove { this.RemoveHandler(EditNameClickEvent, value); }
        }

        /// <summary>
        /// Because this is raised from the property callback, programmatic or bound updates of
        /// EditName also raise EditNameClick, including the first assignment away from null.
        /// </summary>
        private void EditNamePropertyChanged()
        {
            RoutedEventArgs args = new RoutedEventArgs(EditNameClickEvent);
            this.RaiseEvent(args);
        }
        /// <summary>
        /// 输入值传递的事件
        /// </summary>
        public static readonly RoutedEvent EditValueClickEvent = EventManager.RegisterRoutedEvent("EditValueClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TableTemplate));
        public event RoutedEventHandler EditValueClick
        {
            add { this.AddHandler(EditValueClickEvent, value); }
            remove { this.RemoveHandler(EditValueClickEvent, value); }
        }
        /// <summary>
        /// Same pattern as EditNamePropertyChanged, for EditValue and EditValueClick.
        /// </summary>
        private void EditValuePropertyChanged()
        {
            RoutedEventArgs args = new RoutedEventArgs(EditValueClickEvent);
            this.RaiseEvent(args);
        }


        /// <summary>
        /// EditName的焦点离开的事件
        /// </summary>
        public static readonly RoutedEvent EditNameLostFocusClickEvent = EventManager.RegisterRoutedEvent("EditNameLostFocusClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TableTemplate));
        public event RoutedEventHandler EditNameLostFocusClick
        {
            add { this.AddHandler(EditNameLostFocusClickEvent, value); }
            remove { this.RemoveHandler(EditNameLostFocusClickEvent, value); }
        }
        /// <summary>
        /// Unlike EditNameClick, which follows every value change, this event fires once when focus
        /// leaves, giving listeners a point where editing has ended.
        /// </summary>
        private void EditName_LostFocus(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(EditNameLostFocusClickEvent);
            this.RaiseEvent(args);
        }

        /// <summary>
        /// editValue的焦点离开的事件
        /// </summary>
        public static readonly RoutedEvent EditValueLostFocusClickEvent = EventManager.RegisterRoutedEvent("EditValueLostFocusClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TableTemplate));
        public event RoutedEventHandler EditValueLostFocusClick
        {
            add { this.AddHandler(EditValueLostFocusClickEvent, value); }
            remove { this.RemoveHandler(EditValueLostFocusClickEvent, value); }
        }
        /// <summary>
        /// Counterpart of EditName_LostFocus for the value editor.
        /// </summary>
        private void EditValue_LostFocus(object sender, RoutedEventArgs e)
        {
            RoutedEventArgs args = new RoutedEventArgs(EditValueLostFocusClickEvent);
            this.RaiseEvent(args);
        }
        /// <summary>
        /// editValue的鼠标松开事件
        /// </summary>
        public static readonly RoutedEvent EditValuePreviewMouseUpEvent = EventManager.RegisterRoutedEvent("EditValuePreviewMouseUp", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TableTemplate));
        /// <summary>
        /// Despite its name, the event is registered with the Bubble strategy, not Tunnel, so it
        /// travels from this control up to its ancestors.
        /// </summary>
        public event RoutedEventHandler EditValuePreviewMouseUp
        {
            add { this.AddHandler(EditValuePreviewMouseUpEvent, value); }
            remove { this.RemoveHandler(EditValuePreviewMouseUpEvent, value); }
        }
        private void EditValue_PreviewMouseUp(object sender, RoutedEventArgs e)
        {
            // The raised args hold no mouse data, so listeners cannot tell the button or the
            // position.
            RoutedEventArgs args = new RoutedEventArgs(EditValuePreviewMouseUpEvent);
            this.RaiseEvent(args);
        }
        #endregion

        public TableTemplate()
        {
            // Loads the markup part of the control; the static registrations above are already
            // done before any instance exists.
            InitializeComponent();
        }
    }
}
