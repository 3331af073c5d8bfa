/*
 * Code-behind for a dialog shown while switching to software mixing; it only loads its XAML.
 */
using Windows.Foundation;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.WaveLink.Views.HWSWMixerTransition;

public sealed partial class XLRProSwitchingToSoftwareDialog : ContentDialogEx
{
    public XLRProSwitchingToSoftwareDialog()
    {
        InitializeComponent();
    }
}
