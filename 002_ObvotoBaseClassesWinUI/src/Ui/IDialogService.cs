/*
 * Declares how views show ContentDialog subclasses, either inline or hosted in their own
 * ContentDialogWindow, fire-and-forget or awaited for a ContentDialogResult. Each show method
 * takes an owner window, an optional callback that receives the dialog of type T, and a behaviours
 * flags value.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Concurrent;
using Windows.UI.Notifications;
using System.Threading.Tasks;

namespace Obvoto.BaseClasses.WinUI.Ui
{
    /// <summary>
    /// Provides methods to create and close  <see cref="ContentDialog"/> and <see cref="ContentDialogWindow"/> instances.
    /// </summary>
    public interface IDialogService
    {
        void ShowDialog<T>(IWindowBase ownerWindow, Action<T>? initAction = null, DialogBehaviors behaviors = DialogBehaviors.None) where T : ContentDialog;

        Task<ContentDialogResult> ShowDialogAsync<T>(IWindowBase ownerWindow, Action<T>? initAction = null, DialogBehaviors behaviors = DialogBehaviors.None) where T : ContentDialog;

        /// <summary>
        /// The window variants also pass the hosting ContentDialogWindow to the callback and
        /// default to modal behaviour.
        /// </summary>
        void ShowDialogWindow<T>(IWindowBase ownerWindow, Action<T, ContentDialogWindow>? initAction = null, DialogWindowBehaviors behaviors = DialogWindowBehaviors.IsModal) where T : ContentDialog;

        Task<ContentDialogResult> ShowDialogWindowAsync<T>(IWindowBase ownerWindow, Action<T, ContentDialogWindow>? initAction = null, DialogWindowBehaviors behaviors = DialogWindowBehaviors.IsModal) where T : ContentDialog;

        void CloseAllDialogs();

        IWindowBase GetRecommendedOwnerWindow(FrameworkElement element);
    }
}
