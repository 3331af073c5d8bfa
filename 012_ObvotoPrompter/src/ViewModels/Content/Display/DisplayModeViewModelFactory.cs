/*
 * Builds one DisplayModeViewModel per prompter. It mixes services shared by every instance
 * (display areas, dispatcher, settings, logger factory) with a window placement service created
 * per serial number. The view model owns that placement service and disposes it in its own
 * Dispose, so the factory never keeps or releases it.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Models.Prompter.Display;
using Obvoto.Prompter.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Display;

internal interface IDisplayModeViewModelFactory
{
    DisplayModeViewModel Create(IPrompterDisplay prompterDisplay, string serialNumber, PrompterWindowController prompterWindowController);
}

internal class DisplayModeViewModelFactory : IDisplayModeViewModelFactory
{
    private readonly IDisplayAreaService _displayAreaService;
    private readonly IDispatcherQueueWrapper _dispatcherQueueWrapper;
    private readonly ISettingsService _settingsService;
    private readonly IPrompterWindowPlacementServiceFactory _placementServiceFactory;
    private readonly ILoggerFactory _loggerFactory;

    public DisplayModeViewModelFactory(
        IDisplayAreaService displayAreaService,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ISettingsService settingsService,
        IPrompterWindowPlacementServiceFactory placementServiceFactory,
        ILoggerFactory loggerFactory)
    {
        _displayAreaService = displayAreaService;
        _dispatcherQueueWrapper = dispatcherQueueWrapper;
        _settingsService = settingsService;
        _placementServiceFactory = placementServiceFactory;
        _loggerFactory = loggerFactory;
    }

    public DisplayModeViewModel Create(IPrompterDisplay prompterDisplay, string serialNumber, PrompterWindowController prompterWindowController)
    {
        // A new placement service is created on every call, keyed by the serial number. Two view
        // models made for the same serial therefore get separate placement service instances.
        var placementService = _placementServiceFactory.Create(serialNumber);
        // The constructor takes serialNumber first and prompterDisplay after the controller,
        // unlike Create, so the arguments are reordered here.
        return new DisplayModeViewModel(serialNumber, prompterWindowController, prompterDisplay, _displayAreaService, _dispatcherQueueWrapper, _settingsService, placementService, _loggerFactory.CreateLogger<DisplayModeViewModel>());
    }
}
