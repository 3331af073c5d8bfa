/*
 * Contract for showing ContentDialog subclasses, either inside an owner window or hosted in a
 * separate ContentDialogWindow, each in a fire-and-forget and an awaitable form.
 */
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.BaseClasses.WinUI.Ui;

public interface IDialogService
{
    /// <summary>
    /// The optional initAction takes the created dialog as T; behaviors default to None.
    /// </summary>
    void ShowDialog<T>(
        IWindowBase ownerWindow,
        Action<T>? initAction = null,
        DialogBehaviors behaviors = DialogBehaviors.None)
        where T : ContentDialog;

    /// <summary>
    /// The awaitable form yields the dialog's ContentDialogResult.
    /// </summary>
    Task<ContentDialogResult> ShowDialogAsync<T>(
       IWindowBase ownerWindow,
       Action<T>? initAction = null,
       DialogBehaviors behaviors = DialogBehaviors.None)
       where T : ContentDialog;

    /// <summary>
    /// Window forms default to IsModal and also hand the hosting ContentDialogWindow to initAction.
    /// </summary>
    void ShowDialogWindow<T>(
        IWindowBase ownerWindow,
        Action<T, ContentDialogWindow>? initAction = null,
        DialogWindowBehaviors behaviors = DialogWindowBehaviors.IsModal)
        where T : ContentDialog;

    Task<ContentDialogResult> ShowDialogWindowAsync<T>(
        IWindowBase ownerWindow,
        Action<T, ContentDialogWindow>? initAction = null,
        DialogWindowBehaviors behaviors = DialogWindowBehaviors.IsModal)
        where T : ContentDialog;

    void CloseAllDialogs();

    /// <summary>
    /// Returns an owner window suited to the given element, for use as ownerWindow in the calls
    /// above.
    /// </summary>
    IWindowBase GetRecommendedOwnerWindow(FrameworkElement element);
}
