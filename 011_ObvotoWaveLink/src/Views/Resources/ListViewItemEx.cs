/*
 * A list item that keeps two bool dependency properties, both false by default, in step with
 * pointer hover and focus. The constructor subscribes the item's own pointer-enter, pointer-exit,
 * got-focus and lost-focus events, and their handlers set or clear those properties so bindings
 * and styles can react to them.
 */
using Obvoto.BaseClasses.WinUI.Extensions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;

namespace Obvoto.WaveLink.Views.Resources;

internal class ListViewItemEx : Microsoft.UI.Xaml.Controls.ListViewItem
{
    public static readonly DependencyProperty IsHoveredProperty = DependencyProperty.Register(
        name: "IsHovered",
        propertyType: typeof(bool),
        ownerType: typeof(ListViewItemEx),
        typeMetadata: new PropertyMetadata(defaultValue: false)
    );

    public static readonly DependencyProperty IsFocusedProperty = DependencyProperty.Register(
        name: "IsFocused",
        propertyType: typeof(bool),
        ownerType: typeof(ListViewItemEx),
        typeMetadata: new PropertyMetadata(defaultValue: false)
    );

    public ListViewItemEx()
    {
        this.PointerEntered += ListViewItem_PointerEntered;
        this.PointerExited += ListViewItem_PointerExited;
        this.GotFocus += OnGotFocus;
        this.LostFocus += OnLostFocus;
    }

    public bool IsHovered
    {
        get => (bool)GetValue(IsHoveredProperty);
        set => SetValue(IsHoveredProperty, value);
    }

    public bool IsFocused
    {
        get => (bool)GetValue(IsFocusedProperty);
        set => SetValue(IsFocusedProperty, value);
    }

    private void ListViewItem_PointerEntered(object? sender, PointerRoutedEventArgs e)
    {
        this.IsHovered = true;
    }

    private void ListViewItem_PointerExited(object? sender, PointerRoutedEventArgs e)
    {
        this.IsHovered = false;
    }

    private void OnGotFocus(object sender, RoutedEventArgs e)
    {
        // Use OriginalSource in case an inner element (like a HyperlinkButton) got focus via keyboard
        var source = (UIElement)e.OriginalSource;
        // OriginalSource can be an inner element, so IsFocused takes the extension's result for
        // whichever element actually got focus.
        this.IsFocused = source.HasKeyboardFocus();
    }
    private void OnLostFocus(object sender, RoutedEventArgs e)
    {
        // Focus moving between inner elements raises LostFocus and then GotFocus, so this clear is
        // followed by a fresh check.
        this.IsFocused = false;
    }
}
