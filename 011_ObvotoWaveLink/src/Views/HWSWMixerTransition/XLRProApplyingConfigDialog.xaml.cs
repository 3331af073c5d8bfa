using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.HWSWMixerTransition;

/// <summary>
/// A step of the XLR Pro hardware/software mixer transition; its content comes from the XAML.
/// </summary>
public sealed partial class XLRProApplyingConfigDialog : ContentDialogEx
{
    public XLRProApplyingConfigDialog()
    {
        InitializeComponent();
    }
}
