using Obvoto.BaseClasses.WinUI;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.BaseClasses.WinUI.Ui.Resources;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Studio.Ui.Dialogs;

/// <summary>
/// Asks before a window closes while it is recording: the primary button stops the recording and
/// closes, the close button keeps the window open.
/// </summary>
internal sealed partial class RecordingWindowCloseDialog : ContentDialogEx
{
    public RecordingWindowCloseDialog()
    {
        var localization = ApplicationBase.Current.Services.GetRequiredService<ILocalizationManager>();
        HeaderIcon = IconType.Warning;
        Title = localization.Get("RecordingWindowCloseDialog_Title");
        Content = localization.Get("RecordingWindowCloseDialog_Description");
        PrimaryButtonText = localization.Get("RecordingWindowCloseDialog_StopAndClose");
        CloseButtonText = localization.Get("RecordingWindowCloseDialog_KeepRecording");
        DefaultButton = ContentDialogButton.Close;
    }

    /// <summary>
    /// The window the dialog asks about; the dialog is shown over it.
    /// </summary>
    public IWindowBase? ParentWindow { get; set; }
}
