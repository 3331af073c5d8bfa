// S3264: Events should be invoked
// S2629: Logging templates should be constant
// S3024: String.IndexOf overloads should be used, when possible.
#pragma warning disable S3264, S2629, S3024

namespace Obvoto.WaveLink.Views.ObvotoDevicePage
{
    using CommunityToolkit.WinUI.Controls;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Automation.Peers;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Controls.Primitives;
    using Microsoft.UI.Xaml.Media;
    using System;
    using Windows.Win32;
    using Windows.Win32.Foundation;
    using WinRT;

    internal sealed partial class ObvotoDeviceAudioEffectSliderControl : Resources.Properties.PropertyBaseControl
    {
        /// <summary>
        /// A slider-based property control keeps its title-side content and slider lower bound in
        /// dependency properties, so XAML can set or bind them, and it passes through the toggle
        /// switch of an inner child control. This property's metadata is null, so it gets no
        /// default value and no change callback.
        /// </summary>
        public static readonly DependencyProperty AdditionalContentAfterTitleProperty =
            DependencyProperty.Register(nameof(AdditionalContentAfterTitle), typeof(object), typeof(ObvotoDevicePropertySliderControl), null);

        /// <summary>
        /// The default must be a double (0.0, not 0), because the getter unboxes the stored value
        /// as double.
        /// </summary>
        public static readonly DependencyProperty SliderMinimumValueProperty =
            DependencyProperty.Register(nameof(SliderMinimumValue), typeof(double), typeof(ObvotoDevicePropertySliderControl), new PropertyMetadata(0.0));

        public ObvotoDeviceAudioEffectSliderControl()
        {
            // Loads the XAML markup and assigns named elements, so ToggleSwitchPropertyControl is
            // set only after this call.
            this.InitializeComponent();
        }

        public object AdditionalContentAfterTitle
        {
            get { return GetValue(AdditionalContentAfterTitleProperty); }
            set { SetValue(AdditionalContentAfterTitleProperty, value); }
        }

        /// <summary>
        /// The new modifier hides the base member, so code that holds this control as its base type
        /// still gets the base ToggleSwitch.
        /// </summary>
        public new ToggleSwitch ToggleSwitch => this.ToggleSwitchPropertyControl.ToggleSwitch;

        public double SliderMinimumValue
        {
            get
            {
                return (double)GetValue(SliderMinimumValueProperty);
            }

            set
            {
                SetValue(SliderMinimumValueProperty, value);
            }
        }
    }
}
