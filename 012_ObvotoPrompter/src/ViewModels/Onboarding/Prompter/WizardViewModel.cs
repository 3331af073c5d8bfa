using System;
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Ui.DeviceOnboarding;
using Obvoto.BaseClasses.WinUI.ViewModels.Onboarding;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.ViewModels.Devices;
using Obvoto.Prompter.ViewModels.Onboarding.Shared;
using Obvoto.Prompter.Views.Onboarding.Prompter;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.ViewModels.Onboarding.Prompter;

/// <summary>
/// ViewModel for the prompter device onboarding wizard.
/// </summary>
/// <remarks>
/// Configures wizard metadata, registers page types, and coordinates start-mode selection with
/// getting-started script presentation and device onboarding persistence.
/// </remarks>
internal sealed class WizardViewModel
    : ContentModeWizardViewModel<WizardPageKey>, IDisposable
{
    private readonly BasePrompterViewModel _prompterViewModel;
    private readonly ISettingsService _settingsService;

    /// <summary>
    /// Initializes a new instance of the <see cref="WizardViewModel"/> class.
    /// </summary>
    /// <param name="prompterViewModel">The prompter device view model.</param>
    /// <param name="settingsService">Settings service used to persist onboarding state.</param>
    public WizardViewModel(
        BasePrompterViewModel prompterViewModel,
        ISettingsService settingsService)
        : base(prompterViewModel, WizardPageKey.StartMode)
    {
        _prompterViewModel = prompterViewModel;
        _settingsService = settingsService;
        // Pages come from the device configuration, so both wizards list the same pages.
        WizardDeviceInfo = new WizardDeviceConfiguration(prompterViewModel.Name);
        Pages = WizardDeviceInfo.WizardPages;
        // This resolver comes from the static registry, while the virtual prompter wizard has its
        // resolvers passed in.
        PageTypeResolver = WizardPageTypeRegistry.GetPageType;
    }

    /// <summary>
    /// Gets the typed prompter onboarding configuration.
    /// </summary>
    public WizardDeviceConfiguration WizardDeviceInfo { get; }

    /// <inheritdoc />
    public override IWizardDeviceInfo DeviceInfo => WizardDeviceInfo;

    /// <inheritdoc />
    public override bool SkipWelcomePage => true;

    /// <inheritdoc />
    protected override void OnBeforeStartWizard()
    {
        _prompterViewModel.PresentGettingStartedScript();
        _prompterViewModel.SetChatDemoMessagesEnabled(true);
    }

    /// <inheritdoc />
    protected override void OnBeforeSkipWizard() => MarkOnboarded();

    /// <inheritdoc />
    protected override void OnBeforeCloseWizard() => MarkOnboarded();

    /// <inheritdoc />
    public void Dispose() => _prompterViewModel.SetChatDemoMessagesEnabled(false);

    /// <summary>
    /// Turning off demo messages first stops them from continuing after the wizard ends. Onboarded
    /// state is stored per serial number, so each device is onboarded on its own.
    /// </summary>
    private void MarkOnboarded()
    {
        _prompterViewModel.SetChatDemoMessagesEnabled(false);
        _settingsService.SetIsDeviceOnboarded(_prompterViewModel.SerialNumber, true);
    }
}
