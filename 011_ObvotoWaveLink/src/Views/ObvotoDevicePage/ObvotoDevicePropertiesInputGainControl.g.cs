namespace Obvoto.WaveLink.Views.ObvotoDevicePage
{
    /// <summary>
    /// ObvotoDevicePropertiesInputGainControl.
    /// </summary>
    public sealed partial class ObvotoDevicePropertiesInputGainControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.ComponentModel.INotifyPropertyChanged
    {
        public ObvotoDevicePropertiesInputGainControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Dependency property registration for "Title".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty TitleProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("Title", typeof(global::System.String), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::System.String), new global::Microsoft.UI.Xaml.PropertyChangedCallback((s, e) =>
        {
            ObvotoDevicePropertiesInputGainControl source = (ObvotoDevicePropertiesInputGainControl)s;
            if (source.InputGainControl is not null) { source.InputGainControl.Title = ((global::System.String)e.NewValue ?? string.Empty); }
        })));


        /// <summary>
        /// Gets or sets the Title property. This dependency property 
        /// indicates Title
        /// </summary>
        public global::System.String Title
        {
            get
            {
                return (global::System.String)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }
        /// <summary>
        /// Dependency property registration for "ShowGainAsPercentage".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ShowGainAsPercentageProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("ShowGainAsPercentage", typeof(global::System.Boolean), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), new global::Microsoft.UI.Xaml.PropertyMetadata(false, new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnEffectiveGainInputChanged)));



        /// <summary>
        /// Gets or sets the ShowGainAsPercentage property. This dependency property 
        /// indicates ShowGainAsPercentage
        /// </summary>
        public global::System.Boolean ShowGainAsPercentage
        {
            get
            {
                return (global::System.Boolean)GetValue(ShowGainAsPercentageProperty);
            }
            set
            {
                SetValue(ShowGainAsPercentageProperty, value);
            }
        }
        /// <summary>
        /// Dependency property registration for "InputDecibelLookupTable".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty InputDecibelLookupTableProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("InputDecibelLookupTable", typeof(global::System.Collections.Generic.IReadOnlyList<global::System.ValueTuple<double, double>>), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::System.Collections.Generic.IReadOnlyList<global::System.ValueTuple<double, double>>), new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnEffectiveGainInputChanged)));



        /// <summary>
        /// Gets or sets the InputDecibelLookupTable property. This dependency property 
        /// indicates InputDecibelLookupTable
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::System.ValueTuple<double, double>> InputDecibelLookupTable
        {
            get
            {
                return (global::System.Collections.Generic.IReadOnlyList<global::System.ValueTuple<double, double>>)GetValue(InputDecibelLookupTableProperty);
            }
            set
            {
                SetValue(InputDecibelLookupTableProperty, value);
            }
        }
        /// <summary>
        /// Dependency property registration for "GainDecibelMaxValue".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty GainDecibelMaxValueProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("GainDecibelMaxValue", typeof(global::System.Double), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::System.Double), new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnEffectiveGainInputChanged)));



        /// <summary>
        /// Gets or sets the GainDecibelMaxValue property. This dependency property 
        /// indicates GainDecibelMaxValue
        /// </summary>
        public global::System.Double GainDecibelMaxValue
        {
            get
            {
                return (global::System.Double)GetValue(GainDecibelMaxValueProperty);
            }
            set
            {
                SetValue(GainDecibelMaxValueProperty, value);
            }
        }
        /// <summary>
        /// Dependency property registration for "GainDecibelMinValue".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty GainDecibelMinValueProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("GainDecibelMinValue", typeof(global::System.Double), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::System.Double), new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnEffectiveGainInputChanged)));



        /// <summary>
        /// Gets or sets the GainDecibelMinValue property. This dependency property 
        /// indicates GainDecibelMinValue
        /// </summary>
        public global::System.Double GainDecibelMinValue
        {
            get
            {
                return (global::System.Double)GetValue(GainDecibelMinValueProperty);
            }
            set
            {
                SetValue(GainDecibelMinValueProperty, value);
            }
        }
        /// <summary>
        /// Dependency property registration for "Gain".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty GainProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("Gain", typeof(global::System.Single), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::System.Single), new global::Microsoft.UI.Xaml.PropertyChangedCallback(OnEffectiveGainInputChanged)));



        /// <summary>
        /// Gets or sets the Gain property. This dependency property 
        /// indicates Gain
        /// </summary>
        public global::System.Single Gain
        {
            get
            {
                return (global::System.Single)GetValue(GainProperty);
            }
            set
            {
                SetValue(GainProperty, value);
            }
        }

        private readonly global::Obvoto.WaveLink.Views.Resources.Converters.NormalizedToDecibelConverter _normalizedToDecibelConverter = new global::Obvoto.WaveLink.Views.Resources.Converters.NormalizedToDecibelConverter();

        private readonly global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.DecibelToStringConverter _decibelToStringConverter = new global::Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.DecibelToStringConverter();

        /// <summary>
        /// EffectiveSliderStyle Style.
        /// </summary>
        public global::Microsoft.UI.Xaml.Style EffectiveSliderStyle => this.ShowGainAsPercentage ? (global::Microsoft.UI.Xaml.Style)global::Microsoft.UI.Xaml.Application.Current.Resources["NormalizedSlider"] : (global::Microsoft.UI.Xaml.Style)global::Microsoft.UI.Xaml.Application.Current.Resources["DecibelSlider"];

        /// <summary>
        /// EffectiveSliderMinimum Double.
        /// </summary>
        public double EffectiveSliderMinimum => this.ShowGainAsPercentage ? 0.0 : this.GainDecibelMinValue;

        /// <summary>
        /// EffectiveSliderMaximum Double.
        /// </summary>
        public double EffectiveSliderMaximum => this.ShowGainAsPercentage ? 1.0 : this.GainDecibelMaxValue;

        /// <summary>
        /// EffectiveValue Double.
        /// </summary>
        public double EffectiveValue
        {
            get
            {
                if (this.ShowGainAsPercentage)
                    return this.Gain;
                this._normalizedToDecibelConverter.LookupTable = this.InputDecibelLookupTable ?? global::System.Array.Empty<global::System.ValueTuple<double, double>>();
                return (double)this._normalizedToDecibelConverter.Convert(this.Gain, typeof(double), null, null);
            }
            set
            {
                if (this.ShowGainAsPercentage)
                    this.Gain = (float) value;
                else
                {
                    this._normalizedToDecibelConverter.LookupTable = this.InputDecibelLookupTable ?? global::System.Array.Empty<global::System.ValueTuple<double, double>>();
                    this.Gain = (float)this._normalizedToDecibelConverter.ConvertBack(value, typeof(float), null, null);
                }
            }
        }

        /// <summary>
        /// EffectiveValueText String.
        /// </summary>
        public string EffectiveValueText
        {
            get
            {
                if (this.ShowGainAsPercentage)
                    return Obvoto.BaseClasses.WinUI.Ui.Resources.Converters.PercentageStringConverter.Convert(this.Gain);
                this._normalizedToDecibelConverter.LookupTable = this.InputDecibelLookupTable ?? global::System.Array.Empty<global::System.ValueTuple<double, double>>();
                return (string)this._decibelToStringConverter.Convert(this._normalizedToDecibelConverter.Convert(this.Gain, typeof(double), null, null), typeof(string), null, null);
            }
        }

        /// <summary>
        /// Invoked when any of the related input properties change.
        /// </summary>
        private static void OnEffectiveGainInputChanged(global::Microsoft.UI.Xaml.DependencyObject d, global::Microsoft.UI.Xaml.DependencyPropertyChangedEventArgs e)
        {
            ObvotoDevicePropertiesInputGainControl control = (ObvotoDevicePropertiesInputGainControl)d;

            // Notify bindings about dependend properties
            control.PropertyChanged?.Invoke(control, new System.ComponentModel.PropertyChangedEventArgs(nameof(control.EffectiveSliderStyle)));
            control.PropertyChanged?.Invoke(control, new System.ComponentModel.PropertyChangedEventArgs(nameof(control.EffectiveSliderMinimum)));
            control.PropertyChanged?.Invoke(control, new System.ComponentModel.PropertyChangedEventArgs(nameof(control.EffectiveSliderMaximum)));
            control.PropertyChanged?.Invoke(control, new System.ComponentModel.PropertyChangedEventArgs(nameof(control.EffectiveValue)));
            control.PropertyChanged?.Invoke(control, new System.ComponentModel.PropertyChangedEventArgs(nameof(control.EffectiveValueText)));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Dependency property registration for "RequestStartAutoGainWizardCommand".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty RequestStartAutoGainWizardCommandProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("RequestStartAutoGainWizardCommand", typeof(global::System.Windows.Input.ICommand), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), null);
        public global::System.Windows.Input.ICommand RequestStartAutoGainWizardCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)GetValue(RequestStartAutoGainWizardCommandProperty);
            }
            set
            {
                SetValue(RequestStartAutoGainWizardCommandProperty, value);
            }
        }
        /// <summary>
        /// Dependency property registration for "ShowAutoGain".
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ShowAutoGainProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("ShowAutoGain", typeof(global::System.Boolean), typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDevicePropertiesInputGainControl), null);



        /// <summary>
        /// Gets or sets the ShowAutoGain property. This dependency property 
        /// indicates ShowAutoGain
        /// </summary>
        public global::System.Boolean ShowAutoGain
        {
            get
            {
                return (global::System.Boolean)GetValue(ShowAutoGainProperty);
            }
            set
            {
                SetValue(ShowAutoGainProperty, value);
            }
        }
    }
}
