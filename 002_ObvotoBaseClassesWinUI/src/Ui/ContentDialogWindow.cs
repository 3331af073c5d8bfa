using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Theme;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Windows.Graphics;
using Windows.Win32;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Obvoto.BaseClasses.WinUI.Ui;

/// <summary>
/// A window of its own that shows one <see cref="ContentDialog"/>, for dialogs shown beside their owner
/// window or without one. The window closes with the dialog.
/// </summary>
public sealed partial class ContentDialogWindow : WindowBase
{
    private const double DefaultWidth = 548;

    private readonly IWindowBase? _owner;
    private readonly DialogWindowBehaviors _behaviors;
    private readonly Grid _root = new();

    public ContentDialogWindow(IAppThemeWatcher appThemeWatcher, ContentDialog dialog, IWindowBase? owner, DialogWindowBehaviors behaviors)
        : base(appThemeWatcher)
    {
        Dialog = dialog;
        _owner = owner;
        _behaviors = behaviors;
        Content = _root;
        ExtendsContentIntoTitleBar = true;
        Title = dialog.Title as string ?? string.Empty;
        if (AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.IsMinimizable = false;
            presenter.IsMaximizable = false;
            presenter.IsResizable = false;
        }
        AppWindow.Closing += OnClosing;
    }

    /// <summary>The dialog the window shows.</summary>
    public ContentDialog Dialog { get; }

    /// <summary>
    /// Opens the window with the dialog in it and completes with the dialog's result once it closes; the
    /// window closes then too.
    /// </summary>
    public async Task<ContentDialogResult> ShowAsync()
    {
        var extended = Dialog as ContentDialogEx;
        var width = (extended is null ? null : ContentDialogEx.GetWidth(extended.RequestedWidth)) ?? DefaultWidth;
        var height = (extended is null ? null : ContentDialogEx.GetHeight(extended.RequestedWindowHeight))
                     ?? ContentDialogEx.GetHeight(ContentDialogExSize.M)!.Value;
        AppWindow.Resize(new SizeInt32((int)(width * DpiScale), (int)(height * DpiScale)));

        var owner = _owner ?? (_behaviors.HasFlag(DialogWindowBehaviors.AppCenterFallback) ? ApplicationBase.Current.MainWindow : null);
        if (_behaviors.HasFlag(DialogWindowBehaviors.IsModal) && _owner is not null && AppWindow.Presenter is OverlappedPresenter presenter)
        {
            // A modal window needs its owner set before it is shown.
            PInvoke.SetWindowLongPtr(Hwnd, WINDOW_LONG_PTR_INDEX.GWLP_HWNDPARENT, _owner.Hwnd);
            presenter.IsModal = true;
        }
        CenterOn(owner);

        var loaded = new TaskCompletionSource();
        _root.Loaded += (_, _) => loaded.TrySetResult();
        Activate();
        await loaded.Task;

        Dialog.XamlRoot = _root.XamlRoot;
        try
        {
            return await Dialog.ShowAsync();
        }
        finally
        {
            AppWindow.Closing -= OnClosing;
            Close();
            _owner?.Activate();
        }
    }

    private void CenterOn(IWindowBase? owner)
    {
        var area = owner is not null
            ? new RectInt32(owner.AppWindow.Position.X, owner.AppWindow.Position.Y, owner.AppWindow.Size.Width, owner.AppWindow.Size.Height)
            : DisplayArea.GetFromWindowId(AppWindow.Id, DisplayAreaFallback.Primary).WorkArea;
        var size = AppWindow.Size;
        AppWindow.Move(new PointInt32(area.X + (area.Width - size.Width) / 2, area.Y + (area.Height - size.Height) / 2));
    }

    private void OnClosing(AppWindow sender, AppWindowClosingEventArgs args)
    {
        if (_behaviors.HasFlag(DialogWindowBehaviors.DisableWindowCloseButton))
        {
            args.Cancel = true;
            return;
        }
        // Closing the window ends the dialog without a button.
        args.Cancel = true;
        Dialog.Hide();
    }
}
