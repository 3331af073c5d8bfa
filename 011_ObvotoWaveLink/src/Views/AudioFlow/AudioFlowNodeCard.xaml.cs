/*
 * Shows one audio flow node, supplied through a dependency property, and passes clicks on the card
 * to that node's select action; compiled bindings start on load and stop tracking on unload.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.ViewModels.AudioFlow;

namespace Obvoto.WaveLink.Views.AudioFlow;

public sealed partial class AudioFlowNodeCard : UserControl
{
    public static readonly DependencyProperty NodeViewModelProperty =
        DependencyProperty.Register(nameof(NodeViewModel), typeof(AudioFlowNodeViewModel), typeof(AudioFlowNodeCard),
            new PropertyMetadata(null));

    public AudioFlowNodeViewModel NodeViewModel
    {
        get => (AudioFlowNodeViewModel)GetValue(NodeViewModelProperty);
        set => SetValue(NodeViewModelProperty, value);
    }

    public AudioFlowNodeCard()
    {
        InitializeComponent();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Starts the compiled bindings so they read the current NodeViewModel when the card enters
        // the tree.
        Bindings.Initialize();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        Bindings.StopTracking();
    }

    private void NodeCard_Click(object sender, RoutedEventArgs e)
    {
        // Does nothing if no node has been assigned, which is the default.
        NodeViewModel?.InvokeSelect();
    }
}
