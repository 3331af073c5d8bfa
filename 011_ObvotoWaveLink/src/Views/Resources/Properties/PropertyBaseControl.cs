/*
 * Gives property-row user controls a shared set of dependency properties for templates and
 * bindings, plus hover and focus handling that drives visual states. A change to IsHovered or
 * IsFocused runs that property's changed callback. The callback raises the matching protected
 * event for subclasses, then calls UpdateVisualStates. That method picks "PointerOver" while
 * either flag is true and "Normal" only when both are false. Nothing in this class sets the two
 * flags; whichever code sets them starts the chain.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.WaveLink.Views.Resources.Properties
{
    internal class PropertyBaseControl : UserControl
    {
        /// <summary>
        /// The empty-string default means the string cast in the getter yields "" rather than null
        /// when Title is never set.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string Title { get => (string)this.GetValue(TitleProperty); set => this.SetValue(TitleProperty, value); }


        /// <summary>
        /// Typed as object with no metadata, so Subtitle can hold plain text or any other content
        /// and reads as null until assigned.
        /// </summary>
        public static readonly DependencyProperty SubtitleProperty =
        DependencyProperty.Register(nameof(Subtitle), typeof(object), typeof(PropertyBaseControl), null);
        public object Subtitle { get => this.GetValue(SubtitleProperty); set => this.SetValue(SubtitleProperty, value); }


        public static readonly DependencyProperty ToolTipTextProperty =
        DependencyProperty.Register(nameof(ToolTipText), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string ToolTipText { get => (string)this.GetValue(ToolTipTextProperty); set => this.SetValue(ToolTipTextProperty, value); }

        public static readonly DependencyProperty TeachingTipTitleProperty =
        DependencyProperty.Register(nameof(TeachingTipTitle), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string TeachingTipTitle { get => (string)this.GetValue(TeachingTipTitleProperty); set => this.SetValue(TeachingTipTitleProperty, value); }

        public static readonly DependencyProperty TeachingTipSubtitleProperty =
        DependencyProperty.Register(nameof(TeachingTipSubtitle), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string TeachingTipSubtitle { get => (string)this.GetValue(TeachingTipSubtitleProperty); set => this.SetValue(TeachingTipSubtitleProperty, value); }

        public static readonly DependencyProperty GlyphProperty =
        DependencyProperty.Register(nameof(Glyph), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string Glyph { get => (string)this.GetValue(GlyphProperty); set => this.SetValue(GlyphProperty, value); }

        /// <summary>
        /// The default is written as 0.0 so the boxed default is a double, matching the registered
        /// type that the getter's (double) unboxing relies on.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
        DependencyProperty.Register(nameof(Value), typeof(double), typeof(PropertyBaseControl), new PropertyMetadata(0.0));
        public double Value { get => (double)this.GetValue(ValueProperty); set => this.SetValue(ValueProperty, value); }

        public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register(nameof(IsChecked), typeof(bool), typeof(PropertyBaseControl), new PropertyMetadata(false));
        public bool IsChecked { get => (bool)this.GetValue(IsCheckedProperty); set => this.SetValue(IsCheckedProperty, value); }

        public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(PropertyBaseControl), new PropertyMetadata(false));
        public object ItemsSource { get => this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }

        public static readonly DependencyProperty SelectedItemProperty =
        DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(PropertyBaseControl), new PropertyMetadata(false));
        public object SelectedItem { get => this.GetValue(SelectedItemProperty); set => this.SetValue(SelectedItemProperty, value); }

        public static readonly DependencyProperty CanDeleteProperty =
        DependencyProperty.Register(nameof(CanDelete), typeof(bool), typeof(PropertyBaseControl), new PropertyMetadata(false));
        public bool CanDelete { get => (bool)this.GetValue(CanDeleteProperty); set => this.SetValue(CanDeleteProperty, value); }


        /// <summary>
        /// The change callback fires only when the effective value really changes, so setting
        /// IsHovered to true twice raises IsHoveredChanged once.
        /// </summary>
        public static readonly DependencyProperty IsHoveredProperty =
DependencyProperty.Register(nameof(IsHovered), typeof(bool), typeof(PropertyBaseControl), new PropertyMetadata(false, HoverChangedCallback));

        /// <summary>
        /// Static because property metadata takes a static delegate; the instance is recovered from
        /// d. The event fires before the visual state is updated, so handlers already see the new
        /// IsHovered value while the control still shows its old state.
        /// </summary>
        private static void HoverChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PropertyBaseControl propertyControl) { return; }

            // The registration makes NewValue a bool, so subscribers receive the new flag, e.g.
            // false when the pointer flag is cleared.
            if (e.NewValue is bool res) { propertyControl.IsHoveredChanged?.Invoke(propertyControl, res); }

            propertyControl.UpdateVisualStates();
        }

        public bool IsHovered { get => (bool)this.GetValue(IsHoveredProperty); set => this.SetValue(IsHoveredProperty, value); }

        public static readonly DependencyProperty IsFocusedProperty =
DependencyProperty.Register(nameof(IsFocused), typeof(bool), typeof(PropertyBaseControl), new PropertyMetadata(false, FocusChangedCallback));

        /// <summary>
        /// Same sequence as the hover callback: raise IsFocusedChanged with the new value, then
        /// recompute the shared visual state from both flags.
        /// </summary>
        private static void FocusChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not PropertyBaseControl propertyControl) { return; }

            if (e.NewValue is bool res) { propertyControl.IsFocusedChanged?.Invoke(propertyControl, res); }

            propertyControl.UpdateVisualStates();
        }

        public bool IsFocused { get => (bool)this.GetValue(IsFocusedProperty); set => this.SetValue(IsFocusedProperty, value); }


        /// <summary>
        /// Hover and focus share one state, e.g. IsHovered false with IsFocused true still gives
        /// "PointerOver", and clearing focus then returns to "Normal". Passing true plays any
        /// transitions the template defines, and GoToState's result is discarded.
        /// </summary>
        [SuppressMessage("Major Bug", "S3877:Exceptions should not be thrown from unexpected methods", Justification = "<Pending>")]
        protected void UpdateVisualStates() => VisualStateManager.GoToState(this, this.IsHovered || this.IsFocused ? "PointerOver" : "Normal", true);

        /// <summary>
        /// Protected so only derived controls can subscribe; the bool argument is the property's
        /// new value.
        /// </summary>
        protected event EventHandler<bool>? IsHoveredChanged;
        protected event EventHandler<bool>? IsFocusedChanged;


        #region Automation
        public static readonly DependencyProperty AutomationIDProperty =
        DependencyProperty.Register(nameof(AutomationID), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string AutomationID { get => (string)this.GetValue(AutomationIDProperty); set => this.SetValue(AutomationIDProperty, value); }

        public static readonly DependencyProperty AutomationID2Property =
        DependencyProperty.Register(nameof(AutomationID2), typeof(string), typeof(PropertyBaseControl), new PropertyMetadata(string.Empty));
        public string AutomationID2 { get => (string)this.GetValue(AutomationID2Property); set => this.SetValue(AutomationID2Property, value); }
        #endregion

        /// <summary>
        /// Unlike the other bool properties here, this one defaults to true, so the mute button
        /// counts as shown unless a binding or setter turns it off.
        /// </summary>
        public static readonly DependencyProperty ShowMuteButtonProperty =
            DependencyProperty.Register(nameof(ShowMuteButton), typeof(bool), typeof(PropertyBaseControl), new PropertyMetadata(true));
        public bool ShowMuteButton { get => (bool)GetValue(ShowMuteButtonProperty); set => SetValue(ShowMuteButtonProperty, value); }

    }
}
