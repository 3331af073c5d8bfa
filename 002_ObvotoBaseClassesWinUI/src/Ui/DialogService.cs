/*
 * Creates content dialogs through dependency injection and shows them either in an owner window's
 * XAML root or in a separate ContentDialogWindow. Each dialog is tracked in a shared list while
 * its show task runs, which lets CloseAllDialogs hide them all. The fire-and-forget variants pass
 * their tasks to Observe, so failures are logged.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.BaseClasses.WinUI.Theme;
using Windows.Foundation;

namespace Obvoto.BaseClasses.WinUI.Ui;

/// <summary>
/// Shows content dialogs in their owner window or in a <see cref="ContentDialogWindow"/>. Each dialog is
/// created through the services, so its constructor gets what it needs.
/// </summary>
public sealed class DialogService(IServiceProvider services, IAppThemeWatcher appThemeWatcher, ILogger<DialogService> log) : IDialogService
{
    /// <summary>
    /// Entries are removed in finally blocks, so a failed show leaves nothing behind.
    /// </summary>
    private readonly List<ContentDialog> _openDialogs = [];

    public void ShowDialog<T>(IWindowBase ownerWindow, Action<T>? initAction = null, DialogBehaviors behaviors = DialogBehaviors.None)
        where T : ContentDialog => Observe(ShowDialogAsync(ownerWindow, initAction, behaviors));

    public async Task<ContentDialogResult> ShowDialogAsync<T>(IWindowBase ownerWindow, Action<T>? initAction = null, DialogBehaviors behaviors = DialogBehaviors.None)
        where T : ContentDialog
    {
        // Returns a registered T if there is one; otherwise constructs one, filling constructor
        // parameters from the services.
        var dialog = ActivatorUtilities.GetServiceOrCreateInstance<T>(services);
        // The root must be set before ShowAsync, and the owner's content may not be loaded yet.
        dialog.XamlRoot = await GetXamlRootAsync(ownerWindow);
        initAction?.Invoke(dialog);

        TypedEventHandler<AppWindow, AppWindowClosingEventArgs>? keepOpen = null;
        if (behaviors.HasFlag(DialogBehaviors.DisableWindowCloseButton))
        {
            // Cancelling the owner's Closing event keeps the window open while the dialog is up.
            // The finally block removes the handler however the dialog ends.
            keepOpen = (_, args) => args.Cancel = true;
            ownerWindow.AppWindow.Closing += keepOpen;
        }
        _openDialogs.Add(dialog);
        try
        {
            return await dialog.ShowAsync();
        }
        finally
        {
            _openDialogs.Remove(dialog);
            if (keepOpen is not null)
            {
                ownerWindow.AppWindow.Closing -= keepOpen;
            }
        }
    }

    public void ShowDialogWindow<T>(IWindowBase ownerWindow, Action<T, ContentDialogWindow>? initAction = null, DialogWindowBehaviors behaviors = DialogWindowBehaviors.IsModal)
        where T : ContentDialog => Observe(ShowDialogWindowAsync(ownerWindow, initAction, behaviors));

    public async Task<ContentDialogResult> ShowDialogWindowAsync<T>(IWindowBase? ownerWindow, Action<T, ContentDialogWindow>? initAction = null, DialogWindowBehaviors behaviors = DialogWindowBehaviors.IsModal)
        where T : ContentDialog
    {
        if (behaviors.HasFlag(DialogWindowBehaviors.CloseExistingWindowDialogs))
        {
            CloseAllDialogs();
        }
        var dialog = ActivatorUtilities.GetServiceOrCreateInstance<T>(services);
        var window = new ContentDialogWindow(appThemeWatcher, dialog, ownerWindow, behaviors);
        initAction?.Invoke(dialog, window);
        _openDialogs.Add(dialog);
        try
        {
            return await window.ShowAsync();
        }
        finally
        {
            _openDialogs.Remove(dialog);
        }
    }

    public void CloseAllDialogs()
    {
        // Iterates a copy because the show methods' finally blocks remove dialogs from the list as
        // they close.
        foreach (var dialog in _openDialogs.ToList())
        {
            dialog.Hide();
        }
    }

    /// <summary>
    /// Prefers the open window whose XAML root is the element's own instance, then the main window;
    /// throws if neither exists.
    /// </summary>
    public IWindowBase GetRecommendedOwnerWindow(FrameworkElement element) =>
        WindowBase.OpenWindows.FirstOrDefault(window => window.XamlRoot is { } root && ReferenceEquals(root, element.XamlRoot))
        ?? ApplicationBase.Current.MainWindow
        ?? throw new InvalidOperationException("No window is open to own a dialog.");

    /// <summary>The owner's XAML root, once its content is loaded.</summary>
    private static async Task<XamlRoot> GetXamlRootAsync(IWindowBase ownerWindow)
    {
        // Waits for Loaded only while there is no root yet; if the content never loads, this await
        // never completes.
        if (ownerWindow.XamlRoot is null && ownerWindow.Content is FrameworkElement content)
        {
            var loaded = new TaskCompletionSource();
            content.Loaded += (_, _) => loaded.TrySetResult();
            await loaded.Task;
        }
        return ownerWindow.XamlRoot ?? throw new InvalidOperationException("The owner window shows no content.");
    }

    /// <summary>
    /// Awaits the task only so that an exception is logged rather than escaping an async void call.
    /// </summary>
    private async void Observe(Task<ContentDialogResult> dialog)
    {
        try
        {
            await dialog;
        }
        catch (Exception ex)
        {
            log.LogError(ex, "Showing a dialog failed");
        }
    }
}
