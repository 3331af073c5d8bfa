/*
 * Reports whether a dialog can be shown on a window by checking first that the window has a
 * XamlRoot and then that no content dialog is already open on it.
 */
using System.Linq;
using Obvoto.BaseClasses.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Services;

/// <inheritdoc cref="IDialogReadinessProbe"/>
internal sealed class DialogReadinessProbe : IDialogReadinessProbe
{
    /// <inheritdoc />
    public DialogReadiness Check(IWindowBase owner)
    {
        XamlRoot? root = owner.XamlRoot;
        // The popup scan needs a root, so a missing one is reported first as NoWindow.
        if (root is null)
        {
            return DialogReadiness.NoWindow;
        }

        if (IsDialogOpen(root))
        {
            return DialogReadiness.DialogOpen;
        }

        return DialogReadiness.Ready;
    }

    public static bool IsDialogOpen(XamlRoot root)
    {
        // Only popups on this root are scanned, and one whose child is a ContentDialog counts as
        // an open dialog.
        return VisualTreeHelper.GetOpenPopupsForXamlRoot(root)
            .Any(popup => popup.Child is ContentDialog);
    }
}
