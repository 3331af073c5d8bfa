/*
 * Subscribes to AppThemeChanged while the window is open. On each change it queues Update on the
 * window's dispatcher queue, so that Update runs on the window's thread whatever thread raised the
 * event. The constructor does not apply the current theme; the window keeps its own look until
 * Update is first called.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Windows.UI;

namespace Obvoto.BaseClasses.WinUI.Theme;

/// <summary>
/// Keeps a window in the app theme: its content's requested theme and its caption buttons' colours follow
/// <see cref="IAppThemeWatcher.AppTheme"/>.
/// </summary>
public sealed class WindowThemeManager
{
    private readonly Window _window;
    private readonly IAppThemeWatcher _appThemeWatcher;

    public WindowThemeManager(Window window, IAppThemeWatcher appThemeWatcher)
    {
        _window = window;
        _appThemeWatcher = appThemeWatcher;
        _appThemeWatcher.AppThemeChanged += OnAppThemeChanged;
        // Unsubscribing on Closed keeps the watcher's event from updating a closed window or
        // holding a reference to it.
        _window.Closed += (_, _) => _appThemeWatcher.AppThemeChanged -= OnAppThemeChanged;
    }

    /// <summary>Applies the current app theme to the window.</summary>
    public void Update()
    {
        var isDark = _appThemeWatcher.AppTheme == WindowsTheme.Dark;
        // Content that isn't a FrameworkElement is skipped, but the caption buttons are still
        // coloured.
        if (_window.Content is FrameworkElement root)
        {
            root.RequestedTheme = isDark ? ElementTheme.Dark : ElementTheme.Light;
        }

        var titleBar = _window.AppWindow.TitleBar;
        var foreground = isDark ? Colors.White : Colors.Black;
        titleBar.ButtonBackgroundColor = Colors.Transparent;
        titleBar.ButtonInactiveBackgroundColor = Colors.Transparent;
        titleBar.ButtonForegroundColor = foreground;
        titleBar.ButtonHoverForegroundColor = foreground;
        // The hover background is white or black at alpha 0x19 (about 10%), and the inactive
        // foreground is the same colour at alpha 0x80 (about half).
        titleBar.ButtonHoverBackgroundColor = isDark ? Color.FromArgb(0x19, 0xFF, 0xFF, 0xFF) : Color.FromArgb(0x19, 0x00, 0x00, 0x00);
        titleBar.ButtonInactiveForegroundColor = isDark ? Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF) : Color.FromArgb(0x80, 0x00, 0x00, 0x00);
    }

    /// <summary>
    /// The result of TryEnqueue is ignored, so an update that can't be queued is dropped.
    /// </summary>
    private void OnAppThemeChanged(object? sender, WindowsTheme theme) => _window.DispatcherQueue.TryEnqueue(Update);
}
