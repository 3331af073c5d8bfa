using Obvoto.Prompter.Controller;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;

namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Per-device construction of a license-locked virtual prompter's
/// <see cref="VirtualPrompterLicensingViewModel"/>.
/// </summary>
internal interface IVirtualPrompterLicensingViewModelFactory
{
    /// <param name="serialNumber">
    /// The prompter's serial number.
    /// </param>
    VirtualPrompterLicensingViewModel Create(
        string serialNumber,
        PrompterContentController contentController,
        ScriptModeViewModel scriptMode,
        DisplaySettingsViewModel displaySettings,
        bool isOnboardingPending);
}
