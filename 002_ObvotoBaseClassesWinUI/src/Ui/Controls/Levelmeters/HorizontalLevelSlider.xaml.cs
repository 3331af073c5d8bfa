/*
 * Holds two level values, a spacing, an animation flag and a float slider value as dependency
 * properties that the control's XAML and outside bindings can read and set. It also tracks whether
 * the pointer is held on the inner slider. The constructor hooks pointer press and release on that
 * slider, and those handlers switch IsSliderDragging on and off so bindings can observe when a
 * drag is in progress.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters;

public sealed partial class HorizontalLevelSlider : UserControl
{
    public static readonly DependencyProperty ValueLeftProperty = DependencyProperty.Register(nameof(ValueLeft), typeof(double), typeof(HorizontalLevelSlider), new PropertyMetadata(0.0));
    public static readonly DependencyProperty ValueRightProperty = DependencyProperty.Register(nameof(ValueRight), typeof(double), typeof(HorizontalLevelSlider), new PropertyMetadata(0.0));
    public static readonly DependencyProperty IsAnimatedProperty = DependencyProperty.Register(nameof(IsAnimated), typeof(bool), typeof(HorizontalLevelSlider), new PropertyMetadata(false));
    /// <summary>
    /// Spacing defaults to 2.0 when no value is set or bound.
    /// </summary>
    public static readonly DependencyProperty SpacingProperty = DependencyProperty.Register(nameof(Spacing), typeof(double), typeof(HorizontalLevelSlider), new PropertyMetadata(2.0));
    /// <summary>
    /// The default is written as 0f so it matches the float type registered for SliderValue.
    /// </summary>
    public static readonly DependencyProperty SliderValueProperty = DependencyProperty.Register(nameof(SliderValue), typeof(float), typeof(HorizontalLevelSlider), new PropertyMetadata(0f));
    /// <summary>
    /// Set true on pointer press and false on pointer release by the handlers below, though its
    /// public setter also lets callers change it.
    /// </summary>
    public static readonly DependencyProperty IsSliderDraggingProperty = DependencyProperty.Register(nameof(IsSliderDragging), typeof(bool), typeof(HorizontalLevelSlider), new PropertyMetadata(false));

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

    public HorizontalLevelSlider()
    {
        InitializeComponent();

        // handledEventsToo: true makes these handlers run even after the slider has marked the
        // pointer events handled, which a plain event subscription would not do.
        LevelMeterSlider.AddHandler(PointerPressedEvent, new PointerEventHandler(Slider_PointerPressed), handledEventsToo: true);
        LevelMeterSlider.AddHandler(PointerReleasedEvent, new PointerEventHandler(Slider_PointerReleased), handledEventsToo: true);
    }

    private void Slider_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        // Clearing the flag on release ends the drag state that the press handler started.
        IsSliderDragging = false;
    }

    private void Slider_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        IsSliderDragging = true;
    }
}
