using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveCast.ViewModels;

namespace Obvoto.WaveCast.Views;

/// <summary>
/// The licence key entry, or the message while the remote computer is asked for a licence. It is
/// visible only while the licence view model shows it.
/// </summary>
public sealed partial class LicenseView : UserControl
{
    public LicenseViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<LicenseViewModel>();

    public LicenseView()
    {
        InitializeComponent();
    }
}
