using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.ViewModels.Devices;

internal interface IPrompterViewModelFactory
{
    /// <summary>
    /// deviceInformation is null for prompters created without enumerated device information.
    /// </summary>
    Task<BasePrompterViewModel> CreateAsync(IPrompterDisplay prompterDisplay, PrompterDeviceInformation deviceInformation = null);

    /// <summary>
    /// Reloads a persisted virtual prompter record.
    /// </summary>
    Task<BasePrompterViewModel> ReloadVirtualAsync(PrompterRecord record);
}
