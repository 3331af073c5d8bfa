/*
 * Builds view models for virtual and physical prompters. A single PrompterViewModelServices bundle
 * is made from the constructor dependencies and passed to every view model it creates. The virtual
 * path checks the display type, builds the view model, attaches the preview service and awaits
 * InitializeAsync. The physical path runs synchronously: it resolves a driver update view model
 * and starts a DisplayLink driver check in the background. The still-running task is handed to the
 * view model without being awaited.
 */
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Studio.Common.Services;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Devices;

internal sealed class PrompterViewModelFactory(
    Models.Prompter.Display.IPrompterDisplayFactory prompterDisplayFactory,
    Services.DeviceSupport.IPrompterDeviceSupportService prompterDeviceSupport,
    Controller.IPrompterWindowFactory prompterWindowFactory,
    IDispatcherQueueWrapper dispatcherQueue,
    ILoggerFactory loggerFactory,
    BaseClasses.Core.Settings.ISettingsService settingsService,
    BaseClasses.WinUI.Theme.IAppThemeWatcher appThemeWatcher,
    IServiceProvider serviceProvider,
    IScriptModeViewModelFactory scriptModeViewModelFactory,
    IChatModeViewModelFactory chatModeViewModelFactory,
    IDisplayModeViewModelFactory displayModeViewModelFactory,
    ICameraCrosshairViewModelFactory cameraCrosshairViewModelFactory,
    BaseClasses.Core.Wrapper.ITaskWrapper task,
    BaseClasses.WinUI.Localization.ILocalizationManager localizationManager,
    IEventTrackerService eventTrackerService,
    IVirtualPrompterLicensingViewModelFactory licensingFactory
) : IPrompterViewModelFactory
{
    /// <summary>
    /// These fields keep the parameters used directly by the creation methods. The other
    /// dependencies reach view models only through the shared services bundle.
    /// </summary>
    private Models.Prompter.Display.IPrompterDisplayFactory _prompterDisplayFactory = prompterDisplayFactory;
    private Services.DeviceSupport.IPrompterDeviceSupportService _prompterDeviceSupport = prompterDeviceSupport;
    private IServiceProvider _serviceProvider = serviceProvider;
    private BaseClasses.Core.Wrapper.ITaskWrapper _task = task;
    private IVirtualPrompterLicensingViewModelFactory _licensingFactory = licensingFactory;

    /// <summary>
    /// This one instance is shared by all view models this factory creates.
    /// </summary>
    private readonly PrompterViewModelServices _viewModelServices = new(
        prompterWindowFactory,
        dispatcherQueue,
        loggerFactory,
        settingsService,
        appThemeWatcher,
        scriptModeViewModelFactory,
        chatModeViewModelFactory,
        displayModeViewModelFactory,
        cameraCrosshairViewModelFactory,
        localizationManager,
        eventTrackerService
    );

    public async Task<BasePrompterViewModel> ReloadVirtualAsync(Models.Prompter.Display.PrompterRecord record)
    {
        // Turns the stored record into a display, then follows the same path as
        // CreateVirtualAsync, including its type check.
        var display = _prompterDisplayFactory.LoadVirtualPrompterDisplay(record);
        return await CreateVirtualAsync(display);
    }

    public async Task<BasePrompterViewModel> CreateVirtualAsync(Models.Prompter.Display.IPrompterDisplay prompterDisplay)
    {
        // Any type other than VirtualPrompter throws before a view model is built.
        if (prompterDisplay.Type != Datatypes.Devices.PrompterType.VirtualPrompter)
        {
            throw new NotSupportedException($"Prompter type {prompterDisplay.Type} is not a virtual prompter.");
        }
        var viewModel = new VirtualPrompterViewModel(prompterDisplay, _licensingFactory, _viewModelServices);
        // The preview service is attached before InitializeAsync runs.
        AttachPreviewToPrompter(viewModel);
        await viewModel.InitializeAsync();
        return viewModel;
    }

    /// <summary>
    /// Returns before the DisplayLink check finishes. The view model receives the still-pending
    /// task.
    /// </summary>
    public ObvotoPrompterViewModel CreatePhysical(Models.Prompter.Display.IPrompterDisplay prompterDisplay, Models.Prompter.EGAVDS.PrompterDeviceInformation deviceInformation)
    {
        var (driverUpdateViewModel, driverUpdateModel) = CreateDisplayLinkUpdates(deviceInformation);
        var prompter = new Models.PrompterDeviceModel(
            _viewModelServices.LoggerFactory.CreateLogger<Models.PrompterDeviceModel>(),
            deviceInformation
        );
        var viewModel = new ObvotoPrompterViewModel(
            prompterDisplay,
            prompter,
            driverUpdateViewModel,
            _prompterDeviceSupport,
            _task,
            _viewModelServices,
            driverUpdateModel
        );

        AttachPreviewToPrompter(viewModel);
        return viewModel;
    }

    private void AttachPreviewToPrompter(BasePrompterViewModel viewModel)
    {
        if (viewModel.SupportsCameraPreview)
        {
            // GetService returns null when the service is not registered, so PreviewToPrompter can
            // stay null even for view models that support camera preview.
            viewModel.PreviewToPrompter = _serviceProvider.GetService<IPreviewToPrompterService>();
        }
    }

    /// <summary>
    /// Always resolves a DriverUpdateViewModel with DisplayLink labels. When the device needs no
    /// DisplayLink, the task is already completed with null. Otherwise the operation is built from
    /// resolved services, and GetRequiredService throws if any of them is not registered.
    /// </summary>
    private (BaseClasses.WinUI.DriverUpdate.DriverUpdateViewModel driverUpdateViewModel, Task<BaseClasses.Core.DriverUpdate.IDriverUpdateModel?> driverUpdateModelTask) CreateDisplayLinkUpdates(Models.Prompter.EGAVDS.PrompterDeviceInformation deviceInformation)
    {
        var driverUpdateViewModel = _serviceProvider.GetRequiredService<BaseClasses.WinUI.DriverUpdate.DriverUpdateViewModel>();
        driverUpdateViewModel.Labels = BaseClasses.WinUI.DriverUpdate.DriverUpdateLabelSet.DisplayLink;

        if (!deviceInformation.RequiresDisplayLink)
        {
            return (driverUpdateViewModel, Task.FromResult<BaseClasses.Core.DriverUpdate.IDriverUpdateModel?>(null));
        }

        var displayLinkDriverUpdateModel = _serviceProvider.GetRequiredService<BaseClasses.Core.DriverUpdate.IDriverUpdateModel>();
        var deviceUpdateManager = _serviceProvider.GetRequiredService<BaseClasses.Core.DeviceUpdate.IDeviceUpdateManager>();
        var displayAttachmentSubscriber = _serviceProvider.GetRequiredService<Services.DeviceSupport.IPrompterDisplayAttachmentSubscriber>();
        var windowDefinitionLogger = _serviceProvider.GetRequiredService<BaseClasses.Core.Helper.IFactory<ILogger<BaseClasses.Core.DriverUpdate.DefaultDriverUpdateDefinition>>>();
        var trustedInstallerExecutorFactory = _serviceProvider.GetRequiredService<BaseClasses.Core.Helper.ITrustedInstallerExecutorFactory>();
        var driverUpdateOperation = new Models.DriverUpdate.DisplayLinkDriverUpdateOperation(
            deviceInformation,
            deviceUpdateManager,
            windowDefinitionLogger,
            trustedInstallerExecutorFactory,
            _prompterDeviceSupport,
            displayAttachmentSubscriber,
            _viewModelServices.LoggerFactory.CreateLogger<Models.DriverUpdate.DisplayLinkDriverUpdateOperation>()
        );

        // Calling CheckDisplayLinkDriverAsync here starts the check at once, not when the caller
        // awaits the task.
        return (
            driverUpdateViewModel,
            CheckDisplayLinkDriverAsync(displayLinkDriverUpdateModel, driverUpdateOperation)
        );
    }

    /// <summary>
    /// Initialization runs through the task wrapper's Run. Any exception is logged as a warning and
    /// turned into null, so awaiting the task does not throw for a failed check. A null result
    /// therefore means either no DisplayLink is needed or the check failed.
    /// </summary>
    private async Task<BaseClasses.Core.DriverUpdate.IDriverUpdateModel?> CheckDisplayLinkDriverAsync(
        BaseClasses.Core.DriverUpdate.IDriverUpdateModel driverUpdateModel,
        Models.DriverUpdate.DisplayLinkDriverUpdateOperation driverUpdateOperation
    )
    {
        try
        {
            await _task.Run(() =>
                driverUpdateModel.InitializeAsync(driverUpdateOperation)
            );

            return driverUpdateModel;
        }
        catch (Exception ex)
        {
            _viewModelServices.LoggerFactory
                .CreateLogger<PrompterViewModelFactory>()
                .LogWarning(ex, "Failed to check the DisplayLink driver");

            return null;
        }
    }
}
