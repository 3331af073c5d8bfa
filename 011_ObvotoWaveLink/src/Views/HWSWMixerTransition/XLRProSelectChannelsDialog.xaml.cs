using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.ViewModels.HWSWMixerTransition;

namespace Obvoto.WaveLink.Views.HWSWMixerTransition;

/// <summary>
/// Content dialog that lets the user select the PC channels to keep before
/// activating an XLR device. Shows the channel list, the selected count and
/// a warning when more channels are selected than allowed.
/// </summary>
public sealed partial class XLRProSelectChannelsDialog : ContentDialogEx
{
    /// <summary>
    /// Must be assigned before the dialog is shown; the compiled x:Bind bindings read
    /// ViewModel.CanConfirm, Channels and the counts, and null! only silences the nullable warning.
    /// </summary>
    public XLRProSelectChannelsViewModel ViewModel { get; set; } = null!;

    public XLRProSelectChannelsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Called from a OneWay x:Bind, so the text refreshes when SelectedCount changes.
    /// </summary>
    private string FormatSelectedCount(int count) => LocalizedString.GetFormatted("XLRPro_SelectChannels_SelectedCount", count);

    /// <summary>
    /// Bound without OneWay, so the text is computed once and later MaxAllowed changes are not
    /// shown.
    /// </summary>
    private string FormatMaxAllowed(int max) => LocalizedString.GetFormatted("XLRPro_SelectChannels_MaxAllowed", max);
}
