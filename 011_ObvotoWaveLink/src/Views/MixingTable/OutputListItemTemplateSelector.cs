using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Obvoto.WaveLink.ViewModels.MixingTable;

namespace Obvoto.WaveLink.Views.MixingTable;

/// <summary>
/// Chooses the Wave Cast template for Wave Cast outputs and the output device template for output devices in a
/// mix's output list.
/// </summary>
public sealed class OutputListItemTemplateSelector : DataTemplateSelector
{
    public DataTemplate WaveCastOutputTemplate { get; set; }
    public DataTemplate OutputDeviceTemplate { get; set; }

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container) => item switch
    {
        WaveCastOutputRowViewModel => WaveCastOutputTemplate,
        IOutputDeviceRowViewModel => OutputDeviceTemplate,
        _ => base.SelectTemplateCore(item, container),
    };
}
