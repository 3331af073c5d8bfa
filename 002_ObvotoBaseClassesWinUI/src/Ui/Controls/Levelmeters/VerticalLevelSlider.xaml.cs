/*
 * Pairs a left and a right level meter with an inner slider, and tracks whether the user is
 * dragging that slider. ValueLeft and ValueRight hold no state of their own: they read from and
 * write to the LeftLevelmeter and RightLevelmeter parts, passing written values through
 * Levelmeter.CoerceLevel. The constructor hooks the slider's pointer events, setting
 * IsSliderDragging on press and clearing it on release, cancel or capture loss.
 */
#nullable enable

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;

public sealed partial class VerticalLevelSlider : UserControl
{
    public double ValueLeft
    {
        get => LeftLevelmeter.Value;
        // The coerced value is stored, so reading the property back can return something other
        // than what was assigned.
        set => LeftLevelmeter.Value = Levelmeter.CoerceLevel(value);
    }

    public double ValueRight
    {
        get => RightLevelmeter.Value;
        set => RightLevelmeter.Value = Levelmeter.CoerceLevel(value);
    }

    public bool IsAnimated
    {
        get => (bool)GetValue(IsAnimatedProperty);
        set => SetValue(IsAnimatedProperty, value);
    }

    public static readonly DependencyProperty IsAnimatedProperty =
        DependencyProperty.Register(nameof(IsAnimated), typeof(bool), typeof(VerticalLevelSlider), new PropertyMetadata(false));

    public double Spacing
    {
        get => (double)GetValue(SpacingProperty);
        set => SetValue(SpacingProperty, value);
    }

    public static readonly DependencyProperty SpacingProperty =
        DependencyProperty.Register(nameof(Spacing), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(2d));

    public float SliderValue
    {
        get => (float)GetValue(SliderValueProperty);
        set => SetValue(SliderValueProperty, value);
    }

    public static readonly DependencyProperty SliderValueProperty =
        DependencyProperty.Register(nameof(SliderValue), typeof(float), typeof(VerticalLevelSlider), new PropertyMetadata(0f));

    /// <summary>
    /// The pointer handlers write this on each press, release, cancel or capture loss, so any value
    /// a caller sets is overwritten by the next of those events.
    /// </summary>
    public bool IsSliderDragging
    {
        get => (bool)GetValue(IsSliderDraggingProperty);
        set => SetValue(IsSliderDraggingProperty, value);
    }

    public static readonly DependencyProperty IsSliderDraggingProperty =
        DependencyProperty.Register(nameof(IsSliderDragging), typeof(bool), typeof(VerticalLevelSlider), new PropertyMetadata(false));

    public Brush AccentBrush
    {
        get => (Brush)GetValue(AccentBrushProperty);
        set => SetValue(AccentBrushProperty, value);
    }

    public static readonly DependencyProperty AccentBrushProperty =
        DependencyProperty.Register(nameof(AccentBrush), typeof(Brush), typeof(VerticalLevelSlider), new PropertyMetadata(default(Brush)));

    public VerticalLevelSlider()
    {
        InitializeComponent();
        // Registered with handledEventsToo set to true because Slider handles pointer input
        // itself, and a plain event subscription would not be raised for these events.
        LevelMeterSlider.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler(Slider_PointerPressed), true);
        LevelMeterSlider.AddHandler(UIElement.PointerReleasedEvent, new PointerEventHandler(Slider_PointerReleased), true);
        // Cancel reuses the release handler, so the drag flag and the capture are cleared the same
        // way as on a normal release.
        LevelMeterSlider.AddHandler(UIElement.PointerCanceledEvent, new PointerEventHandler(Slider_PointerReleased), true);
        LevelMeterSlider.AddHandler(UIElement.PointerCaptureLostEvent, new PointerEventHandler(Slider_PointerCaptureLost), true);
    }

    private void Slider_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        IsSliderDragging = true;
        // Capture is taken on the inner Slider, so the release still arrives there when the
        // pointer leaves the slider mid-drag.
        LevelMeterSlider.CapturePointer(e.Pointer);
        e.Handled = true;
    }

    private void Slider_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        IsSliderDragging = false;
        LevelMeterSlider.ReleasePointerCapture(e.Pointer);
        e.Handled = true;
    }

    private void Slider_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
    {
        // Capture is already gone here, so only the drag flag needs resetting.
        IsSliderDragging = false;
    }
}
