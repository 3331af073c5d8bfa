using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;

namespace Obvoto.Studio.ViewModels.InfoScreens;

/// <summary>
/// Screen shown while the preview is showing on a connected prompter.
/// </summary>
internal partial class PreviewOnPrompterScreenViewModel : ObservableObject
{
    private readonly IPreviewToPrompterService _previewToPrompter;

    /// <summary>
    /// The service is optional; with null, the command still exists but does nothing.
    /// </summary>
    public PreviewOnPrompterScreenViewModel(IPreviewToPrompterService previewToPrompter = null)
    {
        _previewToPrompter = previewToPrompter;
    }

    /// <summary>
    /// Stops showing the preview on the prompter.
    /// </summary>
    [RelayCommand]
    private async Task ShowPreviewHereAsync()
    {
        // Without a service there is nothing to stop, so the command completes at once.
        if (_previewToPrompter != null)
        {
            await _previewToPrompter.StopAsync();
        }
    }
}
