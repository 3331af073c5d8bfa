/*
 * A user control that exposes left and right levels, animation, spacing, slider value and accent
 * brush as bindable dependency properties. It also reports through IsSliderDragging whether the
 * inner LevelMeterSlider is being dragged. The constructor hooks pointer events on that slider
 * with handledEventsToo, so they arrive even after the slider marks them handled. A press sets the
 * flag and captures the pointer; release, cancel and capture loss clear it.
 */
#nullable enable
using Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using WinRT;

namespace Obvoto.WaveLink.Views.Resources.LevelMeters;

public sealed partial class VerticalLevelSlider : UserControl
{
    /// <summary>
    /// The boxed default must be a double to match the registered type, or registration throws at
    /// type initialisation.
    /// </summary>
    public static readonly DependencyProperty ValueLeftProperty =
        DependencyProperty.Register(nameof(ValueLeft), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(0.0));

    public static readonly DependencyProperty ValueRightProperty =
        DependencyProperty.Register(nameof(ValueRight), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(0.0));

    public static readonly DependencyProperty IsAnimatedProperty =
        DependencyProperty.Register(nameof(IsAnimated), typeof(bool), typeof(VerticalLevelSlider), new PropertyMetadata(false));

    public static readonly DependencyProperty SpacingProperty =
        DependencyProperty.Register(nameof(Spacing), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(2.0));

    /// <summary>
    /// Registered as float, so the default has to be 0.0f; a double literal would not match the
    /// registered type.
    /// </summary>
    public static readonly DependencyProperty SliderValueProperty =
        DependencyProperty.Register(nameof(SliderValue), typeof(float), typeof(VerticalLevelSlider), new PropertyMetadata(0.0f));

    /// <summary>
    /// Set only by the pointer handlers below and public so bindings can observe when a drag starts
    /// and ends.
    /// </summary>
    public static readonly DependencyProperty IsSliderDraggingProperty =
        DependencyProperty.Register(nameof(IsSliderDragging), typeof(bool), typeof(VerticalLevelSlider), new PropertyMetadata(false));

    /// <summary>
    /// Defaults to null, so the getter can return null despite the non-nullable Brush type.
    /// </summary>
    public static readonly DependencyProperty AccentBrushProperty =
        DependencyProperty.Register(nameof(AccentBrush), typeof(Brush), typeof(VerticalLevelSlider), new PropertyMetadata(null));

    public double ValueLeft
    {
        get => (double)GetValue(ValueLeftProperty);
        set => SetValue(ValueLeftProperty, value);
    }

    public double ValueRight
    {
        get => (double)GetValue(ValueRightProperty);
        set => SetValue(ValueRightProperty, value);
    }

    public bool IsAnimated
    {
        get => (bool)GetValue(IsAnimatedProperty);
        set => SetValue(IsAnimatedProperty, value);
    }

    public double Spacing
    {
        get => (double)GetValue(SpacingProperty);
        set => SetValue(SpacingProperty, value);
    }

    public float SliderValue
    {
        get => (float)GetValue(SliderValueProperty);
        set => SetValue(SliderValueProperty, value);
    }

    public bool IsSliderDragging
    {
        get => (bool)GetValue(IsSliderDraggingProperty);
        set => SetValue(IsSliderDraggingProperty, value);
    }

    public Brush AccentBrush
    {
        get => (Brush)GetValue(AccentBrushProperty);
        set => SetValue(AccentBrushProperty, value);
    }

    public VerticalLevelSlider()
    {
        this.InitializeComponent();
        // A Slider handles pointer press and release itself, so without handledEventsToo these
        // handlers would never see those events.
        this.LevelMeterSlider.AddHandler(
            UIElement.PointerPressedEvent,
            new PointerEventHandler(this.Slider_PointerPressed),
            handledEventsToo: true);
        this.LevelMeterSlider.AddHandler(
            UIElement.PointerReleasedEvent,
            new PointerEventHandler(this.Slider_PointerReleased),
            handledEventsToo: true);
        // A cancelled pointer ends the drag the same way a release does, so it reuses the release
        // handler.
        this.LevelMeterSlider.AddHandler(
            UIElement.PointerCanceledEvent,
            new PointerEventHandler(this.Slider_PointerReleased),
            handledEventsToo: true);
        // Capture can be lost without any release, for example when another element takes the
        // pointer, so this path also clears the flag.
        this.LevelMeterSlider.AddHandler(
            UIElement.PointerCaptureLostEvent,
            new PointerEventHandler(this.Slider_PointerCaptureLost),
            handledEventsToo: true);
    }

    /// <summary>
    /// Capturing on the inner Slider keeps release and capture-lost events coming to the slider even
    /// when the pointer leaves the slider during a drag.
    /// </summary>
    private void Slider_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        this.IsSliderDragging = true;
        this.LevelMeterSlider.CapturePointer(e.Pointer);
        // Marking the event handled keeps the press from bubbling to the slider's ancestors.
        e.Handled = true;
    }

    private void Slider_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        this.IsSliderDragging = false;
        // Releasing capture here also raises PointerCaptureLost, whose handler only sets the flag
        // to false again.
        this.LevelMeterSlider.ReleasePointerCapture(e.Pointer);
        e.Handled = true;
    }

    private void Slider_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
    {
        // Capture is already gone at this point, so nothing is released and the event is left
        // unhandled.
        this.IsSliderDragging = false;
    }
}
