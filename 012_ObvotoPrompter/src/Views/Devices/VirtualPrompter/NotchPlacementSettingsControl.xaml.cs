/*
 * A WinUI user control that holds a notch settings view model in a dependency property, so
 * bindings can supply or read it, and loads its XAML layout when constructed.
 */
namespace Obvoto.Prompter.Views.Devices.VirtualPrompter {
    internal sealed partial class NotchPlacementSettingsControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Registered with a null default and no change callback, so assigning a view model only
        /// stores it; nothing in this class reacts to the change.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("ViewModel", typeof(global::Obvoto.Prompter.ViewModels.Content.Display.NotchSettingsViewModel), typeof(global::Obvoto.Prompter.Views.Devices.VirtualPrompter.NotchPlacementSettingsControl), new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.Prompter.ViewModels.Content.Display.NotchSettingsViewModel)));

        public global::Obvoto.Prompter.ViewModels.Content.Display.NotchSettingsViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Content.Display.NotchSettingsViewModel)this.GetValue(ViewModelProperty);
            }

            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }

        public NotchPlacementSettingsControl()
        {
            // Builds the visual tree from the control's XAML; it must run in the constructor
            // before the control is shown.
            this.InitializeComponent();
        }
    }
}
