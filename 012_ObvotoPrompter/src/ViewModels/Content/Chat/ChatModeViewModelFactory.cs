/*
 * Creates a new ChatModeViewModel on each call. It combines app-wide services, received once
 * through its constructor, with the per-window controller and device scope key passed to Create.
 * The logger factory is passed on so the built view model can create loggers for its children.
 * Each returned instance is owned by the caller, which must dispose it.
 */
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
/// DI-backed creator for per-window <see cref="ChatModeViewModel"/> instances.
/// </summary>
internal class ChatModeViewModelFactory : IChatModeViewModelFactory
{
    private readonly IDispatcherQueueWrapper _dispatcherQueue;
    private readonly ISettingsService _settingsService;
    private readonly IChatService _chatService;
    private readonly IDebouncerFactory _debouncerFactory;
    private readonly IEventTrackerService _eventTrackerService;
    private readonly ILauncherWrapper _launcher;
    private readonly ILocalizationManager _localizationManager;
    /// <summary>
    /// Used only to derive the app version in Create; it is not passed to the view model.
    /// </summary>
    private readonly IApplicationConfiguration _applicationConfiguration;
    private readonly ILoggerFactory _loggerFactory;

    public ChatModeViewModelFactory(
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ISettingsService settingsService,
        IChatService chatService,
        IDebouncerFactory debouncerFactory,
        IEventTrackerService eventTrackerService,
        ILauncherWrapper launcher,
        ILocalizationManager localizationManager,
        IApplicationConfiguration applicationConfiguration,
        ILoggerFactory loggerFactory)
    {
        _dispatcherQueue = dispatcherQueueWrapper;
        _settingsService = settingsService;
        _chatService = chatService;
        _debouncerFactory = debouncerFactory;
        _eventTrackerService = eventTrackerService;
        _launcher = launcher;
        _localizationManager = localizationManager;
        _applicationConfiguration = applicationConfiguration;
        _loggerFactory = loggerFactory;
    }

    /// <summary>
    /// Nothing is cached: two calls with the same controller return two independent view models,
    /// and each subscribes to that controller's ApiReady. The app version string is derived from
    /// the configuration on every call through PartnerIdentification.AppVersion.
    /// </summary>
    public ChatModeViewModel Create(
        PrompterContentController prompterContentController,
        string deviceScopeKey)
    {
        return new ChatModeViewModel(
            prompterContentController,
            _dispatcherQueue,
            _settingsService,
            deviceScopeKey,
            _chatService,
            _debouncerFactory,
            _eventTrackerService,
            _launcher,
            _localizationManager,
            PartnerIdentification.AppVersion(_applicationConfiguration),
            _loggerFactory);
    }
}
