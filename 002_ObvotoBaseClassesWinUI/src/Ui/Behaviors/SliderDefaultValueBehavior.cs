/*
 * Attaches a DoubleTapped handler to the slider for as long as the behavior is attached, and
 * removes it on detach.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.Xaml.Interactivity;

namespace Obvoto.BaseClasses.WinUI.Ui.Behaviors;

/// <summary>
/// A double tap on the slider sets it back to <see cref="DefaultValue"/>.
/// </summary>
public sealed partial class SliderDefaultValueBehavior : Behavior<Slider>
{
    public static readonly DependencyProperty DefaultValueProperty = DependencyProperty.Register(
        nameof(DefaultValue), typeof(double), typeof(SliderDefaultValueBehavior), new PropertyMetadata(0d));

    public double DefaultValue
    {
        get => (double)GetValue(DefaultValueProperty);
        set => SetValue(DefaultValueProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.DoubleTapped += OnDoubleTapped;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.DoubleTapped -= OnDoubleTapped;
        base.OnDetaching();
    }

    private void OnDoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
    {
        // A disabled slider ignores the tap and leaves the event unhandled.
        if (!AssociatedObject.IsEnabled)
        {
            return;
        }
        // Clamped to the slider's current range, so a DefaultValue of 50 on a 0–10 slider gives
        // 10. Marking the event handled stops it from routing further up the tree.
        AssociatedObject.Value = Math.Clamp(DefaultValue, AssociatedObject.Minimum, AssociatedObject.Maximum);
        e.Handled = true;
    }
}
