/*
 * WinUI user control that exposes a virtual prompter view model as a bindable dependency property
 * and loads its XAML layout when constructed.
 */
namespace Obvoto.Prompter.Views.Onboarding.VirtualPrompter
{
    internal sealed partial class WizardNotchPreviewControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// The default is null, so ViewModel stays null until a binding or caller sets it. No
        /// change callback is registered, so this code does not react to updates.
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register("ViewModel", typeof(global::Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel), typeof(global::Obvoto.Prompter.Views.Onboarding.VirtualPrompter.WizardNotchPreviewControl), new global::Microsoft.UI.Xaml.PropertyMetadata(null));
        
        public global::Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel ViewModel
        {
            get
            {
                // Reads through the dependency property store, so values from bindings are
                // returned.
                return (global::Obvoto.Prompter.ViewModels.Devices.VirtualPrompterViewModel)this.GetValue(ViewModelProperty);
            }
            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }
        
        public WizardNotchPreviewControl()
        {
            // Builds the visual tree declared in the control's XAML.
            this.InitializeComponent();
        }
    }
}
