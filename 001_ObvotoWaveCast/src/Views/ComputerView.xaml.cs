using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveCast.ViewModels;

namespace Obvoto.WaveCast.Views;

/// <summary>
/// This computer and the remote computers found on the network; the one chosen here is the one a
/// connect goes to.
/// </summary>
public sealed partial class ComputerView : UserControl
{
    public ComputerViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<ComputerViewModel>();

    public ComputerView()
    {
        InitializeComponent();
    }
}
