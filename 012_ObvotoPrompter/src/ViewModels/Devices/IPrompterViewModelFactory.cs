using System.Threading.Tasks;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;

namespace Obvoto.Prompter.ViewModels.Devices;

internal interface IPrompterViewModelFactory
{
    /// <summary>
    /// Reloads a persisted virtual prompter record.
    /// </summary>
    Task<BasePrompterViewModel> ReloadVirtualAsync(PrompterRecord record);

    /// <summary>
    /// Creates and initializes the view model of a virtual prompter display; other display types
    /// throw NotSupportedException.
    /// </summary>
    Task<BasePrompterViewModel> CreateVirtualAsync(IPrompterDisplay prompterDisplay);

    /// <summary>
    /// Creates the view model of a physical prompter. It is not initialized here: that happens
    /// when its display attaches.
    /// </summary>
    ObvotoPrompterViewModel CreatePhysical(IPrompterDisplay prompterDisplay, PrompterDeviceInformation deviceInformation);
}
