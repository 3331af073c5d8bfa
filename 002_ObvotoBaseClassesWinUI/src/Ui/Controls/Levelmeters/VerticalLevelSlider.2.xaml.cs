/*
 * Stereo level-meter control around an inner slider named LevelMeterSlider, exposing left and
 * right levels, slider value, spacing, an animation flag and an accent brush as dependency
 * properties for XAML binding. The constructor hooks pointer press, release, cancel and capture
 * loss on the inner slider with handledEventsToo set to true, so these handlers run even after the
 * slider has handled the event itself. The handlers keep IsSliderDragging true from press until
 * release, cancel or capture loss, so bindings can read whether a drag is in progress.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.BaseClasses.WinUI.Ui.Controls.Levelmeters
{
    /// <summary>
    ///     Vertical slider/audio level meter control for displaying and adjusting audio levels visually,
    ///     including stereo (left/right) display.
    /// </summary>
    public sealed partial class VerticalLevelSlider : UserControl
    {
        public static readonly DependencyProperty ValueLeftProperty =
            DependencyProperty.Register(nameof(ValueLeft), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(0.0));

        public static readonly DependencyProperty ValueRightProperty =
            DependencyProperty.Register(nameof(ValueRight), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IsAnimatedProperty =
            DependencyProperty.Register(nameof(IsAnimated), typeof(bool), typeof(VerticalLevelSlider), new PropertyMetadata(false));

        /// <summary>
        /// Spacing starts at 2.0 when not set.
        /// </summary>
        public static readonly DependencyProperty SpacingProperty =
            DependencyProperty.Register(nameof(Spacing), typeof(double), typeof(VerticalLevelSlider), new PropertyMetadata(2.0));

        /// <summary>
        /// Registered as float, so its default is written as 0.0f to match the declared property
        /// type rather than the double used by the other numeric properties.
        /// </summary>
        public static readonly DependencyProperty SliderValueProperty =
            DependencyProperty.Register(nameof(SliderValue), typeof(float), typeof(VerticalLevelSlider), new PropertyMetadata(0.0f));

        public static readonly DependencyProperty IsSliderDraggingProperty =
            DependencyProperty.Register(nameof(IsSliderDragging), typeof(bool), typeof(VerticalLevelSlider), new PropertyMetadata(false));

        /// <summary>
        /// Defaults to null, so no accent brush applies until one is assigned.
        /// </summary>
        public static readonly DependencyProperty AccentBrushProperty =
            DependencyProperty.Register(nameof(AccentBrush), typeof(Brush), typeof(VerticalLevelSlider), new PropertyMetadata(null));

        public VerticalLevelSlider()
        {
            // InitializeComponent must run first, because LevelMeterSlider is only assigned once
            // the XAML has loaded.
            InitializeComponent();

            // Handle pointer events directly because the default Slider was not capable of handling input or didn't fire events reliably
            LevelMeterSlider.AddHandler(PointerPressedEvent, new PointerEventHandler(Slider_PointerPressed), true);
            LevelMeterSlider.AddHandler(PointerReleasedEvent, new PointerEventHandler(Slider_PointerReleased), true);
            // A cancelled pointer goes to the release handler, so the drag flag and capture are
            // cleared just as on a normal release.
            LevelMeterSlider.AddHandler(PointerCanceledEvent, new PointerEventHandler(Slider_PointerReleased), true);
            // Capture loss gets its own handler because capture is already gone and only the flag
            // needs resetting.
            LevelMeterSlider.AddHandler(PointerCaptureLostEvent, new PointerEventHandler(Slider_PointerCaptureLost), true);
        }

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

        private void Slider_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            // The flag is set before capture so it is true by the time any later pointer event
            // arrives.
            IsSliderDragging = true;
            // Capture is taken on the inner Slider, so the release still arrives there when the
            // pointer leaves the slider bounds mid-drag.
            LevelMeterSlider.CapturePointer(e.Pointer);
            // Marking the press handled keeps it from travelling further up the route.
            e.Handled = true;
        }

        private void Slider_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            IsSliderDragging = false;
            // Releases the capture taken in Slider_PointerPressed for this same pointer.
            LevelMeterSlider.ReleasePointerCapture(e.Pointer);
            e.Handled = true;
        }

        private void Slider_PointerCaptureLost(object sender, PointerRoutedEventArgs e)
        {
            // No ReleasePointerCapture here, since losing capture means it is already released;
            // clearing the flag keeps a lost capture from leaving the control stuck in the
            // dragging state.
            IsSliderDragging = false;
        }
    }
}
