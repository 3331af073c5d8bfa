/*
 * Builds and initializes prompter view models from a prompter display, picking a virtual or a
 * physical view model by the display's type. Callers either pass a display straight to
 * CreateAsync, or call ReloadVirtualAsync to load a virtual display from a stored record first.
 * For physical prompters, a driver update view model is prepared before the view model is built.
 * When the device needs DisplayLink, a DisplayLink update operation is built from services
 * resolved at that moment, and the update model is initialized through the task wrapper. Each view
 * model from CreateAsync gets its preview service if it supports camera preview, and is
 * initialized before it is returned.
 */
using Obvoto.BaseClasses.Core.DeviceUpdate;
using Obvoto.BaseClasses.Core.DriverUpdate;
using Obvoto.BaseClasses.Core.Helper;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.Wrapper;
using Obvoto.BaseClasses.WinUI.DriverUpdate;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Wrappers;
using static Obvoto.Prompter.Configuration.Settings;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Datatypes.Devices;
using Obvoto.Prompter.Models;
using Obvoto.Prompter.Models.DriverUpdate;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Models.Prompter.EGAVDS;
using Obvoto.Prompter.Services;
using Obvoto.Prompter.Services.DeviceSupport;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services;
using Obvoto.Studio.Common.Services.Devices.PreviewToPrompter;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;


namespace Obvoto.Prompter.ViewModels.Devices;

/// <summary>
/// Factory to create ViewModels.
/// </summary>
internal sealed class PrompterViewModelFactory : IPrompterViewModelFactory
{
    /// <summary>
    /// Collaborators are injected once and shared by every view model this factory builds; the four
    /// content-mode factories are handed unchanged to each view model.
    /// </summary>
    private readonly IPrompterDisplayFactory prompterDisplayFactory;
    private readonly IPrompterWindowFactory prompterWindowFactory;
    private readonly IPrompterDeviceSupportService prompterDeviceSupport;
    private readonly IDispatcherQueueWrapper dispatcherQueue;
    private readonly ILoggerFactory loggerFactory;
    private readonly ISettingsService settingsService;
    private readonly IAppThemeWatcher appThemeWatcher;
    /// <summary>
    /// Used to resolve services per call rather than holding them: the optional preview service and
    /// the services needed only on the DisplayLink path.
    /// </summary>
    private readonly IServiceProvider serviceProvider;
    private readonly IScriptModeViewModelFactory scriptModeViewModelFactory;
    private readonly IChatModeViewModelFactory chatModeViewModelFactory;
    private readonly IDisplayModeViewModelFactory displayModeViewModelFactory;
    private readonly ICameraCrosshairViewModelFactory cameraCrosshairViewModelFactory;
    private readonly ITaskWrapper task;
    private readonly ILocalizationManager localizationManager;
    private readonly IEventTrackerService eventTrackerService;
    private readonly IVirtualPrompterLicensingViewModelFactory licensingFactory;


    public PrompterViewModelFactory(
        IPrompterDisplayFactory prompterDisplayFactory,
        IPrompterDeviceSupportService prompterDeviceSupport,
        IPrompterWindowFactory prompterWindowFactory,
        IDispatcherQueueWrapper dispatcherQueue,
        ILoggerFactory loggerFactory,
        ISettingsService settingsService,
        IAppThemeWatcher appThemeWatcher,
        IServiceProvider serviceProvider,
        IScriptModeViewModelFactory scriptModeViewModelFactory,
        IChatModeViewModelFactory chatModeViewModelFactory,
        IDisplayModeViewModelFactory displayModeViewModelFactory,
        ICameraCrosshairViewModelFactory cameraCrosshairViewModelFactory,
        ITaskWrapper task, ILocalizationManager localizationManager,
        IEventTrackerService eventTrackerService,
        IVirtualPrompterLicensingViewModelFactory licensingFactory)
    {
        this.prompterDisplayFactory = prompterDisplayFactory;
        this.prompterDeviceSupport = prompterDeviceSupport;
        this.prompterWindowFactory = prompterWindowFactory;
        this.dispatcherQueue = dispatcherQueue;
        this.loggerFactory = loggerFactory;
        this.settingsService = settingsService;
        this.appThemeWatcher = appThemeWatcher;
        this.serviceProvider = serviceProvider;
        this.scriptModeViewModelFactory = scriptModeViewModelFactory;
        this.chatModeViewModelFactory = chatModeViewModelFactory;
        this.displayModeViewModelFactory = displayModeViewModelFactory;
        this.cameraCrosshairViewModelFactory = cameraCrosshairViewModelFactory;
        this.task = task;
        this.localizationManager = localizationManager;
        this.eventTrackerService = eventTrackerService;
        this.licensingFactory = licensingFactory;
    }


    /// <inheritdoc/>
    public async Task<BasePrompterViewModel> ReloadVirtualAsync(PrompterRecord record)
    {
        // The loaded display goes through CreateAsync with no device information, so it reaches
        // the virtual branch only if its Type is VirtualPrompter; any other type throws
        // NotSupportedException.
        IPrompterDisplay virtualDisplay = prompterDisplayFactory.LoadVirtualPrompterDisplay(record);

        settingsService.Get<PrompterWindowMode>(Settings.WindowMode.WithScope(record.Id));

        return await CreateAsync(virtualDisplay, null);
    }


    /// <inheritdoc/>
    public async Task<BasePrompterViewModel> CreateAsync(IPrompterDisplay prompterDisplay, PrompterDeviceInformation? deviceInformation = null)
    {
        // The physical arm matches only when device information is supplied. A PhysicalPrompter
        // display with null device information falls to the default arm and throws
        // NotSupportedException, as does any unknown type. For example,
        // CreateAsync(physicalDisplay) with no second argument throws.
        BasePrompterViewModel viewModel = prompterDisplay.Type switch
        {
            PrompterType.PhysicalPrompter when deviceInformation != null => await CreatePhysicalPrompterViewModelAsync(prompterDisplay, deviceInformation),
            PrompterType.VirtualPrompter => new VirtualPrompterViewModel(
                prompterDisplay, prompterWindowFactory, dispatcherQueue, loggerFactory, settingsService, appThemeWatcher,
                scriptModeViewModelFactory, chatModeViewModelFactory, displayModeViewModelFactory, cameraCrosshairViewModelFactory,
                localizationManager, eventTrackerService, licensingFactory),
            _ => throw new NotSupportedException($"Prompter type {prompterDisplay.Type} is not supported.")
        };

        // GetService returns null when IPreviewToPrompterService is not registered, so
        // PreviewToPrompter can stay null even on a view model that supports preview; it is
        // assigned before InitializeAsync runs.
        if (viewModel.SupportsCameraPreview)
        {
            viewModel.PreviewToPrompter = serviceProvider.GetService<IPreviewToPrompterService>();
        }

        // The view model is handed back only after InitializeAsync completes; an exception there
        // propagates to the caller and no view model is returned.
        await viewModel.InitializeAsync();

        return viewModel;
    }


    /// <summary>
    /// The DisplayLink update view model is prepared first. The device information is then wrapped
    /// in a device model with its own logger, and both are passed into the physical prompter view
    /// model.
    /// </summary>
    private async Task<ObvotoPrompterViewModel> CreatePhysicalPrompterViewModelAsync(IPrompterDisplay prompterDisplay, PrompterDeviceInformation deviceInformation)
    {
        (DriverUpdateViewModel update, DisplayLinkDriverUpdateOperation? operation) = await CreateDisplayLinkUpdatesAsync(deviceInformation);

        var prompterDeviceModel = new PrompterDeviceModel(loggerFactory.CreateLogger<PrompterDeviceModel>(), deviceInformation, null);

        return new ObvotoPrompterViewModel(
            prompterDisplay, prompterDeviceModel, update, prompterDeviceSupport, prompterWindowFactory, dispatcherQueue,
            loggerFactory, settingsService, appThemeWatcher, scriptModeViewModelFactory, chatModeViewModelFactory,
            displayModeViewModelFactory, cameraCrosshairViewModelFactory, localizationManager, eventTrackerService, task);
    }


    /// <summary>
    /// The returned update view model always carries the DisplayLink labels. The operation is null
    /// when the device does not require DisplayLink, and in that case the update model is never
    /// resolved, initialized or bound.
    /// </summary>
    private async Task<(DriverUpdateViewModel update, DisplayLinkDriverUpdateOperation? operation)> CreateDisplayLinkUpdatesAsync(PrompterDeviceInformation deviceInformation)
    {
        // GetRequiredService throws InvalidOperationException when DriverUpdateViewModel is not
        // registered; this happens for every physical prompter, whether or not it needs
        // DisplayLink.
        DriverUpdateViewModel displayLinkUpdates = serviceProvider.GetRequiredService<DriverUpdateViewModel>();
        displayLinkUpdates.Labels = DriverUpdateLabelSet.DisplayLink;

        if (!deviceInformation.RequiresDisplayLink)
        {
            return (update: displayLinkUpdates, operation: null);
        }

        // These services are resolved only on the DisplayLink path, so the container must provide
        // them only when some device requires DisplayLink; any missing one throws here.
        IDriverUpdateModel driverUpdateModel = serviceProvider.GetRequiredService<IDriverUpdateModel>();
        IDeviceUpdateManager deviceUpdateManager = serviceProvider.GetRequiredService<IDeviceUpdateManager>();
        IDisplayAreaService displayAreaService = serviceProvider.GetRequiredService<IDisplayAreaService>();
        IPrompterDisplayAttachmentSubscriber attachmentSubscriber = serviceProvider.GetRequiredService<IPrompterDisplayAttachmentSubscriber>();
        IFactory<ILogger<DefaultDriverUpdateDefinition>> driverUpdateDefinitionLogger = serviceProvider.GetRequiredService<IFactory<ILogger<DefaultDriverUpdateDefinition>>>();
        ITrustedInstallerExecutorFactory trustedInstallerExecutorFactory = serviceProvider.GetRequiredService<ITrustedInstallerExecutorFactory>();

        var operation = new DisplayLinkDriverUpdateOperation(deviceInformation, deviceUpdateManager, driverUpdateDefinitionLogger, trustedInstallerExecutorFactory, prompterDeviceSupport, displayAreaService, attachmentSubscriber, loggerFactory.CreateLogger<DisplayLinkDriverUpdateOperation>());

        // The update model is initialized with the operation through the task wrapper, and this is
        // awaited before the update view model is bound to the model.
        await task.Run(() => driverUpdateModel.InitializeAsync(operation));

        // Binding happens only after the model has finished initializing with the operation, so
        // the view model is attached to a model that already knows its operation.
        displayLinkUpdates.Initialize(driverUpdateModel);

        return (update: displayLinkUpdates, operation: operation);
    }
}
