using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveCast.ViewModels;

namespace Obvoto.WaveCast.Views;

/// <summary>
/// The choice of the application whose sound is sent.
/// </summary>
public sealed partial class ProcessView : UserControl
{
    public ProcessViewModel ViewModel { get; } = App.Current.Services.GetRequiredService<ProcessViewModel>();

    public ProcessView()
    {
        InitializeComponent();
    }
}
