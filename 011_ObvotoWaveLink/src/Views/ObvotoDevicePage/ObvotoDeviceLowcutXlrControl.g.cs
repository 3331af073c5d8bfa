namespace Obvoto.WaveLink.Views.ObvotoDevicePage {
    
    
    /// <summary>
    /// ObvotoDeviceLowcutXlrControl
    /// </summary>
    internal sealed partial class ObvotoDeviceLowcutXlrControl : global::Obvoto.WaveLink.Views.Resources.Properties.PropertyBaseControl {

        /// <summary>
        /// IsLowcutXlrOn Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty IsLowcutXlrOnProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(IsLowcutXlrOn),
                typeof(global::System.Boolean),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((object) default(global::System.Boolean))
            );

        /// <summary>
        /// Gets or sets the IsLowcutXlrOn property.
        /// </summary>
        public bool IsLowcutXlrOn
        {
            get
            {
                return (bool)GetValue(IsLowcutXlrOnProperty);
            }
            set
            {
                SetValue(IsLowcutXlrOnProperty, value);
            }
        }


        /// <summary>
        /// LowcutXlrValues Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty LowcutXlrValuesProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(LowcutXlrValues),
                typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((object) null)
            );

        /// <summary>
        /// Gets or sets the LowcutXlrValues property.
        /// </summary>
        public global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>> LowcutXlrValues
        {
            get
            {
                return (global::System.Collections.ObjectModel.ObservableCollection<global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>>)GetValue(LowcutXlrValuesProperty);
            }
            set
            {
                SetValue(LowcutXlrValuesProperty, value);
            }
        }


        /// <summary>
        /// SelectedLowcutXlrValue Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty SelectedLowcutXlrValueProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(SelectedLowcutXlrValue),
                typeof(global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>),
                typeof(global::Obvoto.WaveLink.Views.ObvotoDevicePage.ObvotoDeviceLowcutXlrControl),
                new global::Microsoft.UI.Xaml.PropertyMetadata((object) null)
            );

        /// <summary>
        /// Gets or sets the SelectedLowcutXlrValue property.
        /// </summary>
        public global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues> SelectedLowcutXlrValue
        {
            get
            {
                return (global::Obvoto.BaseClasses.WinUI.Ui.EnumViewModel<global::Obvoto.WaveLink.ViewModels.ObvotoDevice.LowcutXlrValues>)GetValue(SelectedLowcutXlrValueProperty);
            }
            set
            {
                SetValue(SelectedLowcutXlrValueProperty, value);
            }
        }


        /// <summary>
        /// ObvotoDeviceLowcutXlrControl
        /// </summary>
        public ObvotoDeviceLowcutXlrControl()
        {
            this.InitializeComponent();
        }
    }
}
