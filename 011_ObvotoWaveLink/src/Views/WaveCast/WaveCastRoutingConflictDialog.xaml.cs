using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.ViewModels.WaveCast;

namespace Obvoto.WaveLink.Views.WaveCast;

/// <summary>
/// Lists the mix routings that differ between this computer and a Wave Cast peer and lets the
/// user apply a choice or disconnect; the prompt service hides it once reconciliation completes.
/// </summary>
public sealed partial class WaveCastRoutingConflictDialog : ContentDialogEx
{
    public WaveCastRoutingConflictDialog()
    {
        InitializeComponent();
    }

    public WaveCastRoutingConflictViewModel? ViewModel
    {
        get => DataContext as WaveCastRoutingConflictViewModel;
        set => DataContext = value;
    }
}
