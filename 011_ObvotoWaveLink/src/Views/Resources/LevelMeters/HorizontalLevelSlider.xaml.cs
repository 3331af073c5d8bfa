/*
 * Exposes level values, an animation flag, a spacing value and a slider value as dependency
 * properties that markup can bind to, and tracks whether the user is pressing on LevelMeterSlider.
 * The constructor calls InitializeComponent before attaching handlers, because the
 * LevelMeterSlider field is only assigned once the markup loads. A press sets IsSliderDragging to
 * true and a release sets it back to false.
 */
using System.CodeDom.Compiler;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Obvoto.WaveLink.Views.Resources.LevelMeters
{
    public sealed partial class HorizontalLevelSlider : UserControl
    {
        public static readonly DependencyProperty ValueLeftProperty =
            DependencyProperty.Register("ValueLeft", typeof(double), typeof(HorizontalLevelSlider), new PropertyMetadata(0.0));


        public static readonly DependencyProperty ValueRightProperty =
            DependencyProperty.Register("ValueRight", typeof(double), typeof(HorizontalLevelSlider), new PropertyMetadata(0.0));

        public static readonly DependencyProperty IsAnimatedProperty =
            DependencyProperty.Register("IsAnimated", typeof(bool), typeof(HorizontalLevelSlider), new PropertyMetadata(false));
        
        /// <summary>
        /// Spacing defaults to 2.0 when nothing sets it.
        /// </summary>
        public static readonly DependencyProperty SpacingProperty =
            DependencyProperty.Register("Spacing", typeof(double), typeof(HorizontalLevelSlider), new PropertyMetadata(2.0));


        /// <summary>
        /// The default is written as 0.0f because a dependency property's default must match its
        /// registered type, here float; a double literal would not.
        /// </summary>
        public static readonly DependencyProperty SliderValueProperty =
            DependencyProperty.Register("SliderValue", typeof(float), typeof(HorizontalLevelSlider), new PropertyMetadata(0.0f));

        /// <summary>
        /// Only the two pointer handlers below write this flag, so bindings can read it to know
        /// when a press is in progress.
        /// </summary>
        public static readonly DependencyProperty IsSliderDraggingProperty =
            DependencyProperty.Register("IsSliderDragging", typeof(bool), typeof(HorizontalLevelSlider), new PropertyMetadata(false));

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
        #region Constructor
        #region Initialization

        public HorizontalLevelSlider()
        {
            InitializeComponent();
            // Passing true as handledEventsToo makes these handlers run even when the slider marks
            // the pointer events as handled itself, which would otherwise block a plain event
            // subscription.
            LevelMeterSlider.AddHandler(PointerPressedEvent, new PointerEventHandler(Slider_PointerPressed), true);
            LevelMeterSlider.AddHandler(PointerReleasedEvent, new PointerEventHandler(Slider_PointerReleased), true);
        }

        #endregion

        #endregion

        #region Element Events

        #region Pointer/Keyboard

        /// <summary>
        /// Clears the flag set on press, so IsSliderDragging is true only between a press and its
        /// release.
        /// </summary>
        private void Slider_PointerReleased(object sender, PointerRoutedEventArgs e)
        {
            IsSliderDragging = false;
        }

        private void Slider_PointerPressed(object sender, PointerRoutedEventArgs e)
        {
            IsSliderDragging = true;
        }

        #endregion

        #endregion
    }

}
