using Microsoft.UI.Input;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Windows.Graphics;

namespace Obvoto.BaseClasses.WinUI.Ui.TitleBar;

/// <summary>
/// Puts a window's content into its title bar area: the content's title bar becomes the drag region, its
/// interactive elements stay clickable, its padding columns leave room for the caption buttons, and it is told
/// when the window is activated or deactivated.
/// </summary>
public sealed class CustomTitleBarHandler : IDisposable
{
    private readonly WindowBase _window;
    private IHasCustomTitleBar? _titleBar;

    public CustomTitleBarHandler(WindowBase window)
    {
        _window = window;
        _window.ExtendsContentIntoTitleBar = true;
        _window.Activated += OnWindowActivated;
        _window.TitleBarHandler = this;
    }

    public void Setup(IHasCustomTitleBar titleBar)
    {
        Detach();
        _titleBar = titleBar;
        _window.AppWindow.TitleBar.PreferredHeightOption = titleBar.PreferredTitleBarHeightOption;
        _window.SetTitleBar(titleBar.CustomTitleBar);
        titleBar.CustomTitleBar.SizeChanged += OnLayoutChanged;
        titleBar.CustomTitleBar.Loaded += OnLayoutChanged;
        foreach (var element in titleBar.InteractiveTitleBarElements)
        {
            element.SizeChanged += OnLayoutChanged;
        }
        UpdateLayout();
    }

    /// <summary>Takes the current title bar content off the window; <see cref="Setup"/> can put one on again.</summary>
    public void Reset()
    {
        Detach();
        _window.SetTitleBar(null);
    }

    public void Dispose()
    {
        Detach();
        _window.Activated -= OnWindowActivated;
        if (_window.TitleBarHandler == this)
        {
            _window.TitleBarHandler = null;
        }
    }

    private void Detach()
    {
        if (_titleBar is null)
        {
            return;
        }
        _titleBar.CustomTitleBar.SizeChanged -= OnLayoutChanged;
        _titleBar.CustomTitleBar.Loaded -= OnLayoutChanged;
        foreach (var element in _titleBar.InteractiveTitleBarElements)
        {
            element.SizeChanged -= OnLayoutChanged;
        }
        _titleBar = null;
    }

    private void OnWindowActivated(object sender, WindowActivatedEventArgs args) => _titleBar?.OnWindowActivated(args.WindowActivationState);

    private void OnLayoutChanged(object sender, RoutedEventArgs e) => UpdateLayout();

    /// <summary>Recomputes the caption button columns and the clickable regions of the title bar now.</summary>
    internal void UpdateLayout()
    {
        if (_titleBar is null || _window.AppWindow is null)
        {
            return;
        }
        var scale = _window.DpiScale;
        var appTitleBar = _window.AppWindow.TitleBar;
        // Insets are in physical pixels, the columns in device-independent ones.
        _titleBar.LeftTitleBarPaddingElement.Width = new GridLength(appTitleBar.LeftInset / scale);
        _titleBar.RightTitleBarPaddingElement.Width = new GridLength(appTitleBar.RightInset / scale);

        var passthrough = _titleBar.InteractiveTitleBarElements
            .Where(e => e.Visibility == Visibility.Visible && e.XamlRoot is not null && e.ActualWidth > 0)
            .Select(e =>
            {
                var bounds = e.TransformToVisual(null).TransformBounds(new Windows.Foundation.Rect(0, 0, e.ActualWidth, e.ActualHeight));
                return new RectInt32((int)Math.Round(bounds.X * scale), (int)Math.Round(bounds.Y * scale),
                    (int)Math.Round(bounds.Width * scale), (int)Math.Round(bounds.Height * scale));
            })
            .ToArray();
        InputNonClientPointerSource.GetForWindowId(_window.AppWindow.Id).SetRegionRects(NonClientRegionKind.Passthrough, passthrough);
    }
}
