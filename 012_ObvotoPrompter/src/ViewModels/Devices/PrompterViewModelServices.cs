/*
 * Bundles eleven services, among them view-model factories for script, chat, display and
 * camera-crosshair content, into one immutable value.
 */
namespace Obvoto.Prompter.ViewModels.Devices;

using Obvoto.Prompter.Controller;
using Obvoto.BaseClasses.Core.Settings;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Wrappers;
using Obvoto.Prompter.ViewModels.Content.Camera;
using Obvoto.Prompter.ViewModels.Content.Chat;
using Obvoto.Prompter.ViewModels.Content.Display;
using Obvoto.Prompter.ViewModels.Content.Script;
using Obvoto.Studio.Common.Services;
using Microsoft.Extensions.Logging;

/// <summary>
/// As a positional record it gets init-only properties, value-based equality and a Deconstruct
/// method from these parameters; no argument is checked for null here.
/// </summary>
internal sealed record PrompterViewModelServices(
    IPrompterWindowFactory WindowFactory,
    IDispatcherQueueWrapper Dispatcher,
    ILoggerFactory LoggerFactory,
    ISettingsService SettingsService,
    IAppThemeWatcher AppThemeWatcher,
    IScriptModeViewModelFactory ScriptModeFactory,
    IChatModeViewModelFactory ChatModeFactory,
    IDisplayModeViewModelFactory DisplayModeFactory,
    ICameraCrosshairViewModelFactory CameraCrosshairFactory,
    ILocalizationManager LocalizationManager,
    IEventTrackerService EventTracker);
