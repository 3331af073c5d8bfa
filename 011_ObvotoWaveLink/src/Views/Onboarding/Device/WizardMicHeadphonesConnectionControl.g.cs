#pragma warning disable 1591

namespace Obvoto.WaveLink.Views.Onboarding.Device
{
    public sealed partial class WizardMicHeadphonesConnectionControl : 
        global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public WizardMicHeadphonesConnectionControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// IsConnected Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsConnectedProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "IsConnected", typeof(bool), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(false));

        /// <summary>
        /// ConnectedText Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ConnectedTextProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ConnectedText", typeof(string), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(string.Empty));

        /// <summary>
        /// NotConnectedText Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty NotConnectedTextProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "NotConnectedText", typeof(string), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(string.Empty));

        /// <summary>
        /// ConnectedGlyph Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ConnectedGlyphProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ConnectedGlyph", typeof(string), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(string.Empty));

        /// <summary>
        /// NotConnectedGlyph Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty NotConnectedGlyphProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "NotConnectedGlyph", typeof(string), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(string.Empty));

        /// <summary>
        /// ConnectionBorderStyle Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ConnectionBorderStyleProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ConnectionBorderStyle", typeof(global::Microsoft.UI.Xaml.Style), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// TextFontSize Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty TextFontSizeProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "TextFontSize", typeof(double), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(14d));

        /// <summary>
        /// FontIconStyle Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty FontIconStyleProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "FontIconStyle", typeof(global::Microsoft.UI.Xaml.Style), 
                typeof(global::Obvoto.WaveLink.Views.Onboarding.Device.WizardMicHeadphonesConnectionControl), 
                new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        /// <summary>
        /// IsConnected
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return (bool)(this.GetValue(IsConnectedProperty));
            }
            set
            {
                this.SetValue(IsConnectedProperty, value);
            }
        }

        /// <summary>
        /// ConnectedText
        /// </summary>
        public string ConnectedText
        {
            get
            {
                return (string)(this.GetValue(ConnectedTextProperty));
            }
            set
            {
                this.SetValue(ConnectedTextProperty, value);
            }
        }

        /// <summary>
        /// NotConnectedText
        /// </summary>
        public string NotConnectedText
        {
            get
            {
                return (string)(this.GetValue(NotConnectedTextProperty));
            }
            set
            {
                this.SetValue(NotConnectedTextProperty, value);
            }
        }

        /// <summary>
        /// ConnectedGlyph
        /// </summary>
        public string ConnectedGlyph
        {
            get
            {
                return (string)(this.GetValue(ConnectedGlyphProperty));
            }
            set
            {
                this.SetValue(ConnectedGlyphProperty, value);
            }
        }

        /// <summary>
        /// NotConnectedGlyph
        /// </summary>
        public string NotConnectedGlyph
        {
            get
            {
                return (string)(this.GetValue(NotConnectedGlyphProperty));
            }
            set
            {
                this.SetValue(NotConnectedGlyphProperty, value);
            }
        }

        /// <summary>
        /// ConnectionBorderStyle
        /// </summary>
        public global::Microsoft.UI.Xaml.Style ConnectionBorderStyle
        {
            get
            {
                return (global::Microsoft.UI.Xaml.Style)(this.GetValue(ConnectionBorderStyleProperty));
            }
            set
            {
                this.SetValue(ConnectionBorderStyleProperty, value);
            }
        }

        /// <summary>
        /// TextFontSize
        /// </summary>
        public double TextFontSize
        {
            get
            {
                return (double)(this.GetValue(TextFontSizeProperty));
            }
            set
            {
                this.SetValue(TextFontSizeProperty, value);
            }
        }

        /// <summary>
        /// FontIconStyle
        /// </summary>
        public global::Microsoft.UI.Xaml.Style FontIconStyle
        {
            get
            {
                return (global::Microsoft.UI.Xaml.Style)(this.GetValue(FontIconStyleProperty));
            }
            set
            {
                this.SetValue(FontIconStyleProperty, value);
            }
        }
    }
}

#pragma warning restore 1591
