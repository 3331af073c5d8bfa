/*
 * Builds and owns the chat panel's appearance, controls and settings view models for one window.
 * All three get the same controller and dispatcher, and the first two also share the settings
 * service and device scope key. It also listens for the controller's ApiReady event and answers by
 * sending localized chat strings to the controller. Dispose detaches that handler and disposes
 * each child, so the owner must call it once.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.Core.WindowsShell;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.Configuration;
using Obvoto.Prompter.Controller;
using Obvoto.Prompter.Helpers;
using Obvoto.Prompter.Rendering;
using Obvoto.Prompter.Services.Chat;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

namespace Obvoto.Prompter.ViewModels.Content.Chat;

/// <summary>
/// Per-window owner of the chat panel's appearance, controls and settings ViewModels.
/// </summary>
public sealed class ChatModeViewModel : ObservableObject, IDisposable
{
    private readonly PrompterContentController _prompterContentController;
    private readonly IDispatcherQueueWrapper _dispatcher;
    private readonly ILocalizationManager _localizationManager;

    public ChatAppearanceViewModel ChatAppearanceViewModel { get; }

    public ChatControlsViewModel ChatControlsViewModel { get; }

    public ChatSettingsViewModel ChatSettingsViewModel { get; }

    internal ChatModeViewModel(
        PrompterContentController prompterContentController,
        IDispatcherQueueWrapper dispatcherQueueWrapper,
        ISettingsService settingsService,
        string deviceScopeKey,
        IChatService chatService,
        IDebouncerFactory debouncerFactory,
        IEventTrackerService eventTrackerService,
        ILauncherWrapper launcher,
        ILocalizationManager localizationManager,
        string appVersion,
        ILoggerFactory loggerFactory)
    {
        _prompterContentController = prompterContentController;
        _dispatcher = dispatcherQueueWrapper;
        _localizationManager = localizationManager;

        ChatControlsViewModel = new ChatControlsViewModel(
            prompterContentController,
            dispatcherQueueWrapper,
            settingsService,
            deviceScopeKey,
            debouncerFactory,
            appVersion);
        ChatAppearanceViewModel = new ChatAppearanceViewModel(
            prompterContentController,
            dispatcherQueueWrapper,
            settingsService,
            deviceScopeKey,
            debouncerFactory);
        ChatSettingsViewModel = new ChatSettingsViewModel(
            dispatcherQueueWrapper,
            prompterContentController,
            chatService,
            eventTrackerService,
            launcher,
            loggerFactory.CreateLogger<ChatSettingsViewModel>());

        // Subscribed after the children exist. The handler runs on every ApiReady, so the strings
        // are sent again each time the controller raises it, not just once.
        _prompterContentController.ApiReady += OnApiReady;
    }

    private void OnApiReady(object? sender, EventArgs e)
    {
        // Fire-and-forget the localized-strings handoff to the teleprompter engine.
        _ = _dispatcher.EnqueueAsync(async () =>
        {
            await _prompterContentController.SetValue(PrompterChatCommand.Strings,
                LocalizedPrompterChatStrings.Create(_localizationManager));
        }, Microsoft.UI.Dispatching.DispatcherQueuePriority.Normal);
    }

    internal void SetDemoMessagesEnabled(bool enabled)
    {
        // Forwards the toggle to the controls view model, which holds the ShowDemo state.
        ChatControlsViewModel.ShowDemo = enabled;
    }

    public void Dispose()
    {
        _prompterContentController.ApiReady -= OnApiReady;
        ChatAppearanceViewModel.Dispose();
        ChatControlsViewModel.Dispose();
        ChatSettingsViewModel.Dispose();
    }
}
