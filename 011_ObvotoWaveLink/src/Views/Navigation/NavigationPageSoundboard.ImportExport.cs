using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.AppLogic.Models.Soundboard;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Obvoto.WaveLink.Views.Resources;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Obvoto.WaveLink.Views.Navigation;

/// <summary>The soundboard import and zip export buttons of an older page version: no .xaml wires them, and their export helper (_io), ImportSoundsAsync and WindowHelper are declared nowhere.</summary>
internal sealed partial class NavigationPageSoundboard
{
    private void OnImportClick(object sender, RoutedEventArgs e)
        => _ = ImportSoundsAsync();

    /// <summary>Exports the soundboard, through a save dialog only when it cannot all fit beside the app.</summary>
    private async void OnExportClick(object sender, RoutedEventArgs e)
    {
        // The default path is tried only when the app folder is writable. Because of the short
        // circuit, SelectDefaultExportPath never runs otherwise.
        if (_io.AppPathIsWritable && _io.SelectDefaultExportPath())
        {
            _io.ExecuteExport();
            return;
        }

        var picker = new FileSavePicker
        {
            SuggestedFileName = LocalizedString.Get("Soundboard_Export_SuggestedFileName"),
            SuggestedStartLocation = PickerLocationId.DocumentsLibrary
        };
        picker.FileTypeChoices.Add(LocalizedString.Get("Soundboard_Export_FileTypeChoice"), [".zip"]);
        InitializeWithWindow.Initialize(picker, WindowHelper.GetWindowHandle());
        // A cancelled dialog returns null, and then nothing is exported.
        var file = await picker.PickSaveFileAsync();
        if (file != null)
        {
            _io.ExecuteExport(file.Path);
        }
    }
}
