using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.Soundboard;

/// <summary>
/// Reports that a combo is already bound to a soundboard sound.
/// </summary>
public sealed partial class SoundboardHotkeyInUseDialog : ContentDialogEx
{
    public SoundboardHotkeyInUseDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Shows the hotkey and the sound that owns it; a blank owner falls back to the
    /// unnamed-sound label.
    /// </summary>
    public void SetConflict(string hotkeyDisplay, string ownerLabel)
    {
        // Whitespace counts as blank too, so a sound named only with spaces still gets the
        // unnamed-sound label.
        var resolvedOwner = string.IsNullOrWhiteSpace(ownerLabel) ? LocalizedString.Get("Soundboard_Hotkey_DuplicateUnnamedOwner") : ownerLabel;
        MessageText.Text = LocalizedString.GetFormatted("Soundboard_HotkeyInUse_Message", hotkeyDisplay, resolvedOwner);
    }
}
