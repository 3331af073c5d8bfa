/*
 * A WinUI control that shows a device property with a slider, built on the shared property base
 * control. Its appearance and range are set through dependency properties, so markup can set or
 * bind them on each instance. Two further properties take arbitrary content for the right-hand
 * corners. Every property has a registered default, so an instance with nothing set still has a
 * working range of 0 to 1.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.WaveLink.Views.ObvotoDevicePage
{
    internal sealed partial class ObvotoDevicePropertySliderControl
        : Obvoto.WaveLink.Views.Resources.Properties.PropertyBaseControl
    {
        public ObvotoDevicePropertySliderControl()
        {
            // Loads the control's markup and creates its named elements, so it has to run before
            // anything in the constructor or the base class touches them.
            InitializeComponent();
        }

        #region Properties

        public double SliderMinimum
        {
            // The unboxing cast assumes the stored value is a double, which the registration below
            // enforces for this property.
            get { return (double)GetValue(SliderMinimumProperty); }
            set { SetValue(SliderMinimumProperty, value); }
        }

        public double SliderMaximum
        {
            get { return (double)GetValue(SliderMaximumProperty); }
            set { SetValue(SliderMaximumProperty, value); }
        }

        public double SliderTickFrequency
        {
            get { return (double)GetValue(SliderTickFrequencyProperty); }
            set { SetValue(SliderTickFrequencyProperty, value); }
        }

        /// <summary>
        /// Defaults to TickPlacement.None. With a tick frequency of 0 as well, no ticks are
        /// configured until both are set.
        /// </summary>
        public TickPlacement SliderTickPlacement
        {
            get { return (TickPlacement)GetValue(SliderTickPlacementProperty); }
            set { SetValue(SliderTickPlacementProperty, value); }
        }

        /// <summary>
        /// Defaults to StepValues, so a dragged value lands on step increments rather than on tick
        /// marks.
        /// </summary>
        public SliderSnapsTo SliderSnapsTo
        {
            get { return (SliderSnapsTo)GetValue(SliderSnapsToProperty); }
            set { SetValue(SliderSnapsToProperty, value); }
        }

        /// <summary>
        /// Unless set on the instance, this returns the one Style object that was looked up when
        /// the type was initialised.
        /// </summary>
        public Style SliderStyle
        {
            get { return (Style)GetValue(SliderStyleProperty); }
            set { SetValue(SliderStyleProperty, value); }
        }

        /// <summary>
        /// Typed as object so callers can supply a string, an element or a data item. It stays null
        /// until something is assigned.
        /// </summary>
        public object AdditionalContentTopRight
        {
            get { return GetValue(AdditionalContentTopRightProperty); }
            set { SetValue(AdditionalContentTopRightProperty, value); }
        }

        public object AdditionalContentBottomRight
        {
            get { return GetValue(AdditionalContentBottomRightProperty); }
            set { SetValue(AdditionalContentBottomRightProperty, value); }
        }

        /// <summary>
        /// Together with the maximum default of 1, this gives a range of 0 to 1 when neither bound
        /// is set on the instance.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SliderMinimumProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SliderMinimum",
                typeof(double),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((double)0));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SliderMaximumProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SliderMaximum",
                typeof(double),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((double)1));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SliderTickFrequencyProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SliderTickFrequency",
                typeof(double),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((double)0));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SliderTickPlacementProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SliderTickPlacement",
                typeof(TickPlacement),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(TickPlacement.None));

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SliderSnapsToProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SliderSnapsTo",
                typeof(SliderSnapsTo),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata(SliderSnapsTo.StepValues));

        /// <summary>
        /// The default is read from the application resources under NormalizedSlider at type
        /// initialisation, which happens on first use of the type, before any instance exists. That
        /// resource must therefore already be loaded and must be a Style, or the cast fails. Every
        /// instance shares that single default Style object.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SliderStyleProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "SliderStyle",
                typeof(Style),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((Style)App.Current.Resources["NormalizedSlider"]));

        /// <summary>
        /// Passing null metadata registers the property with no callback and a default of null, so
        /// the corner stays empty unless content is supplied.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty AdditionalContentTopRightProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "AdditionalContentTopRight",
                typeof(object),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                null);

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty AdditionalContentBottomRightProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "AdditionalContentBottomRight",
                typeof(object),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertySliderControl),
                null);
        #endregion
    }
}
