using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Bcx = Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.Settings;

/// <summary>
/// Confirmation dialog for Backup &amp; Restore actions.
/// </summary>
public sealed partial class BackupRestoreConfirmDialog : Bcx.ContentDialogEx
{
    public BackupRestoreConfirmDialog()
    {
        // BodyTextBlock exists only after this call, which SetContent relies on.
        InitializeComponent();
    }

    /// <summary>
    /// Populates the dialog before it is shown.
    /// </summary>
    public void SetContent(string title, string body, string primaryButtonText, string? closeButtonText)
    {
        Title = title;
        BodyTextBlock.Text = body;
        // A null label becomes empty, so the primary button shows no text instead of failing.
        PrimaryButtonText = primaryButtonText ?? string.Empty;
        // A null or empty label leaves the dialog without a close button.
        CloseButtonText = closeButtonText;
    }
}
