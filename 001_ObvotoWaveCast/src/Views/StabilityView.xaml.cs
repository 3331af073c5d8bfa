using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveCast.ViewModels;

namespace Obvoto.WaveCast.Views;

/// <summary>
/// The connection quality as a signal icon with its level as tool tip.
/// </summary>
public sealed partial class StabilityView : UserControl
{
    public StabilityViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<StabilityViewModel>();

    public StabilityView()
    {
        InitializeComponent();
    }
}
