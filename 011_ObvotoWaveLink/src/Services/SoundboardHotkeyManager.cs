/*
 * Routes soundboard keyboard shortcuts to pad triggers in one of two modes chosen by the
 * configuration's GlobalHotkeysEnabled flag. In local mode the root element's KeyDown is matched
 * against a cached snapshot of the pad bindings. In global mode the same bindings become shortcut
 * bindings for the listener: hotkey ids arrive through the message-only window, go to the
 * listener, and return as pad ids. Initialize must run once the main window exists, and
 * binding-change events are ignored until it has. Dispose undoes every subscription and
 * registration.
 */
using Obvoto.BaseClasses.Core.Shortcuts;
using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Shortcuts;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.AppLogic.Services;
using Obvoto.WaveLink.AppLogic.Services.Soundboard;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.System;
using Windows.UI.Core;

namespace Obvoto.WaveLink.Services;

/// <summary>
/// Owns the soundboard's keyboard triggers and the bridge from them to
/// <see cref="ISoundboardService.TriggerPad"/>.
///
/// Two modes: local bindings work while the app's window has the keyboard; in global mode
/// the bindings are registered system-wide instead and the local handler stands aside.
/// </summary>
internal class SoundboardHotkeyManager : IDisposable
{
    private readonly ISoundboardService _soundboardService;
    private readonly IGlobalHotkeyListener _globalHotkeyListener;
    private readonly MessageOnlyWindow _messageOnlyWindow;
    private readonly ILogger<SoundboardHotkeyManager> _logger;
    private UIElement? _rootElement;
    /// <summary>
    /// Only ever replaced with a fresh copy, in Initialize and on every binding change, so
    /// OnAppKeyDown always loops over a complete list.
    /// </summary>
    private List<(Guid Id, HotkeyBinding Binding)> _bindings = new();
    /// <summary>
    /// Mirrors GlobalHotkeysEnabled from the last configuration read; while true, OnAppKeyDown does
    /// nothing.
    /// </summary>
    private bool _globalMode;
    private bool _isInitialized;
    private bool _isDisposed;

    /// <summary>
    /// Whether triggers are currently refused, both local and global.
    /// </summary>
    public bool IsSuppressed { get; set; }

    public SoundboardHotkeyManager(
        ISoundboardService soundboardService,
        IGlobalHotkeyListener globalHotkeyListener,
        MessageOnlyWindow messageOnlyWindow,
        ILogger<SoundboardHotkeyManager> logger)
    {
        _soundboardService = soundboardService;
        _globalHotkeyListener = globalHotkeyListener;
        _messageOnlyWindow = messageOnlyWindow;
        _logger = logger;

        // These subscriptions exist from construction, before Initialize; OnHotkeyBindingsChanged
        // guards on _isInitialized for that reason.
        _messageOnlyWindow.HotkeyPressed += OnMessageOnlyWindowHotkeyPressed;
        _globalHotkeyListener.HotkeyPressed += OnGlobalHotkeyPressed;
        _soundboardService.HotkeyBindingsChanged += OnHotkeyBindingsChanged;
    }
    
    /// <summary>
    /// Wires the manager up once the window exists - the handle the listener needs, the element to listen on, and
    /// the configuration.
    /// </summary>
    public void Initialize(Window mainWindow)
    {
        if (_isInitialized)
        {
            return;
        }

        unsafe
        {
            _globalHotkeyListener.Initialize((nint)_messageOnlyWindow.Hwnd.Value);
        }

        _rootElement = mainWindow.Content;
        // When the window has no Content yet, no KeyDown handler is attached and local bindings
        // stay inactive, since nothing later attaches it.
        if (_rootElement is not null)
        {
            _rootElement.KeyDown += OnAppKeyDown;
        }

        var configuration = _soundboardService.GetConfiguration();
        _globalMode = configuration.GlobalHotkeysEnabled;
        // The collection expression copies the bindings into a new list owned by this manager.
        _bindings = [.. _soundboardService.GetHotkeyBindings()];

        if (_globalMode)
        {
            _globalHotkeyListener.RegisterHotkeys(ToShortcutBindings(_bindings));
        }

        _isInitialized = true;

        _logger.LogInformation("Soundboard: Hotkey manager initialized, global={Global}, bindings={Count}", _globalMode, _bindings.Count);
    }

    private void OnMessageOnlyWindowHotkeyPressed(object? sender, int hotkeyId)
    {
        _globalHotkeyListener.ProcessHotkeyMessage(hotkeyId);
    }

    private void OnGlobalHotkeyPressed(object? sender, string actionId)
    {
        if (IsSuppressed)
        {
            return;
        }

        // An action id that is not a Guid is ignored; ids written by ToShortcutBindings use the
        // "D" format, so they parse back here.
        if (Guid.TryParse(actionId, out var padId))
        {
            _soundboardService.TriggerPad(padId);
        }
    }

    /// <summary>
    /// Converts the pad bindings for the global listener; an unbound pad is registered disabled.
    /// </summary>
    private static IEnumerable<ShortcutBinding> ToShortcutBindings(IEnumerable<(Guid Id, HotkeyBinding Binding)> bindings)
    {
        // Each pad id is written in "D" format so OnGlobalHotkeyPressed can parse it back into the
        // pad's Guid.
        return bindings.Select(b => new ShortcutBinding
        {
            ActionId = b.Id.ToString("D"),
            Key = (VirtualKey)b.Binding.Key,
            Ctrl = b.Binding.Ctrl,
            Shift = b.Binding.Shift,
            Alt = b.Binding.Alt,
            Enabled = !b.Binding.IsEmpty
        });
    }

    /// <summary>
    /// Fires local bindings from the root element's <c>KeyDown</c>.
    /// </summary>
    /// <remarks>
    /// Repeats, bare modifier keys, typing into a text field and open dialogs never trigger a pad.
    /// </remarks>
    private void OnAppKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (_globalMode)
        {
            return;
        }

        if (_bindings.Count == 0)
        {
            return;
        }

        if (IsSuppressed)
        {
            return;
        }

        // Holding a key raises repeated KeyDown events with WasKeyDown set; returning here makes a
        // held key fire its pad once.
        if (e.KeyStatus.WasKeyDown)
        {
            return;
        }

        if (e.Key is VirtualKey.Control or VirtualKey.Shift or VirtualKey.Menu
            or VirtualKey.LeftControl or VirtualKey.RightControl
            or VirtualKey.LeftShift or VirtualKey.RightShift
            or VirtualKey.LeftMenu or VirtualKey.RightMenu)
        {
            return;
        }

        // If the root has no XamlRoot, the text-field and dialog checks are skipped and a binding
        // can still fire.
        if (_rootElement?.XamlRoot is { } xamlRoot)
        {
            if (IsTypingTarget(xamlRoot) || DialogReadinessProbe.IsDialogOpen(xamlRoot))
            {
                return;
            }
        }

        // Modifiers are read from the thread's keyboard state using the generic keys, so left and
        // right variants count the same. Example: Ctrl+Shift+F5 gives key F5, ctrl true, shift
        // true, alt false, matching only a binding with exactly those flags and not one for
        // Ctrl+F5.
        var ctrl = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);
        var shift = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift).HasFlag(CoreVirtualKeyStates.Down);
        var alt = InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Menu).HasFlag(CoreVirtualKeyStates.Down);
        var key = (int)e.Key;

        // The first matching binding wins, so if two pads share a combination only the earlier one
        // fires; Handled stops the key from routing further.
        foreach (var (id, binding) in _bindings)
        {
            if (key == binding.Key && ctrl == binding.Ctrl && shift == binding.Shift && alt == binding.Alt)
            {
                _soundboardService.TriggerPad(id);
                e.Handled = true;
                return;
            }
        }
    }

    /// <summary>
    /// Whether the focused element takes text input.
    /// </summary>
    private static bool IsTypingTarget(XamlRoot xamlRoot)
    {
        var focused = FocusManager.GetFocusedElement(xamlRoot);
        return focused is TextBox or RichEditBox or AutoSuggestBox or NumberBox or PasswordBox;
    }

    private void OnHotkeyBindingsChanged(object? sender, HotkeyBindingsChangedEventArgs e)
    {
        if (!_isInitialized)
        {
            return;
        }

        var configuration = _soundboardService.GetConfiguration();
        // The cached list is refreshed in every mode, so local mode picks up the change without
        // any registration.
        _bindings = [.. _soundboardService.GetHotkeyBindings()];

        // Cases: off to on registers, on to off unregisters everything, on to on registers the new
        // list again, and off to off only keeps the refreshed cache.
        if (e.GlobalToggleChanged)
        {
            var wasGlobalMode = _globalMode;
            _globalMode = configuration.GlobalHotkeysEnabled;

            if (_globalMode && !wasGlobalMode)
            {
                _globalHotkeyListener.RegisterHotkeys(ToShortcutBindings(_bindings));
            }
            else if (!_globalMode && wasGlobalMode)
            {
                _globalHotkeyListener.UnregisterAllHotkeys();
            }
            else if (_globalMode)
            {
                _globalHotkeyListener.RegisterHotkeys(ToShortcutBindings(_bindings));
            }
        }
        else if (_globalMode)
        {
            _globalHotkeyListener.RegisterHotkeys(ToShortcutBindings(_bindings));
        }
    }

    public void Dispose()
    {
        // A second Dispose returns here, so unsubscribing and unregistering happen once.
        if (_isDisposed)
        {
            return;
        }

        _isDisposed = true;

        if (_rootElement is not null)
        {
            _rootElement.KeyDown -= OnAppKeyDown;
        }

        // Called whatever the current mode, so it also runs when only local bindings were in use.
        _globalHotkeyListener.UnregisterAllHotkeys();

        _soundboardService.HotkeyBindingsChanged -= OnHotkeyBindingsChanged;
        _globalHotkeyListener.HotkeyPressed -= OnGlobalHotkeyPressed;
        _messageOnlyWindow.HotkeyPressed -= OnMessageOnlyWindowHotkeyPressed;
    }
}
