using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;

namespace Obvoto.Prompter.ViewModels.Onboarding.Shared;

/// <summary>
/// Exposes the parent prompter and editable content-mode selection for wizard pages.
/// </summary>
internal interface IContentModeWizardViewModel : System.ComponentModel.INotifyPropertyChanged
{
    BasePrompterViewModel Prompter { get; }

    /// <summary>
    /// Wizard pages can set this as well as read it. Null is a valid value, and changes reach
    /// bindings through PropertyChanged.
    /// </summary>
    PrompterContentMode? SelectedStartContentMode { get; set; }
}
