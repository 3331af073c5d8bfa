using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.ViewModels.Onboarding.Shared;

/// <summary>
/// Base wizard view model that shares start-mode selection between prompter device types.
/// </summary>
/// <typeparam name="TPageKey">Logical page key type used by the device wizard metadata.</typeparam>
internal abstract partial class ContentModeWizardViewModel<TPageKey>(
    BasePrompterViewModel prompter,
    TPageKey startModePageKey)
    : WizardPageFlowViewModel<TPageKey>, IContentModeWizardViewModel
    where TPageKey : struct, Enum
{
    /// <summary>
    /// Kept for the explicit interface member and for applying the start mode; subclasses keep
    /// their own typed reference.
    /// </summary>
    private readonly BasePrompterViewModel _prompter = prompter;
    private readonly TPageKey _startModePageKey = startModePageKey;

    BasePrompterViewModel IContentModeWizardViewModel.Prompter => _prompter;

    /// <summary>
    /// Gets or sets the content mode selected on the start page.
    /// </summary>
    [ObservableProperty]
    public partial PrompterContentMode? SelectedStartContentMode { get; set; }

    /// <summary>
    /// Applies the selected start-page mode to the prompter before onboarding lifecycle actions run.
    /// </summary>
    /// <param name="value">The newly selected content mode.</param>
    partial void OnSelectedStartContentModeChanged(PrompterContentMode? value)
    {
        // Clearing the selection leaves the prompter's current content mode unchanged.
        if (value is { } mode)
        {
            _prompter.ContentMode = mode;
        }

        // The next button on the start page depends on the selection, so its command state is
        // refreshed on every change.
        NextPageCommand.NotifyCanExecuteChanged();
    }
}
