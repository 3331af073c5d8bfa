using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveCast.ViewModels;

namespace Obvoto.WaveCast.Views;

/// <summary>
/// The output and input device choice of the side the current mode shows.
/// </summary>
public sealed partial class DeviceView : UserControl
{
    public DeviceViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<DeviceViewModel>();

    public DeviceView()
    {
        InitializeComponent();
    }
}
