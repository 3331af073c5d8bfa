/*
 * Keeps the TextBlock's tool tip equal to its Text while IsTextTrimmed is true, and clears it
 * otherwise. The check reruns whenever trimming changes or Text changes.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>Shows the full text as a tool tip only while it is actually trimmed by its text container.</summary>
public sealed class TrimmedTextToolTipBehavior : Behavior<TextBlock>
{
    private long _textChangedToken;

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.IsTextTrimmedChanged += OnIsTextTrimmedChanged;
        // The returned token is required to unregister the Text callback when the behavior
        // detaches.
        _textChangedToken = AssociatedObject.RegisterPropertyChangedCallback(TextBlock.TextProperty, OnTextChanged);
        // Sets the initial state, since neither event may fire for text that is already trimmed.
        UpdateToolTip();
    }

    protected override void OnDetaching()
    {
        AssociatedObject.IsTextTrimmedChanged -= OnIsTextTrimmedChanged;
        AssociatedObject.UnregisterPropertyChangedCallback(TextBlock.TextProperty, _textChangedToken);
        base.OnDetaching();
    }

    private void OnIsTextTrimmedChanged(TextBlock sender, IsTextTrimmedChangedEventArgs args) => UpdateToolTip();

    private void OnTextChanged(DependencyObject sender, DependencyProperty dp) => UpdateToolTip();

    private void UpdateToolTip()
        => ToolTipService.SetToolTip(AssociatedObject, AssociatedObject.IsTextTrimmed ? AssociatedObject.Text : null);
}
