using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveCast.ViewModels;

namespace Obvoto.WaveCast.Views;

/// <summary>
/// The engine settings: network adapter, automatic connect and buffer latency.
/// </summary>
public sealed partial class AdvancedSettingsView : UserControl
{
    public AdvancedSettingsViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<AdvancedSettingsViewModel>();

    public AdvancedSettingsView()
    {
        InitializeComponent();
    }
}
