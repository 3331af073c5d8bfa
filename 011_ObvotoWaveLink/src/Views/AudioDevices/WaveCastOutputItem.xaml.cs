/*
 * Hosts one WaveCast output row in WinUI, exposing its view model as a dependency property so that
 * XAML bindings can supply and read it.
 */
using System.Diagnostics.CodeAnalysis;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources.Converters;
using Obvoto.WaveLink.Views.Resources.Properties;
using Microsoft.UI.Xaml;

namespace Obvoto.WaveLink.Views.AudioDevices;

[SuppressMessage("Performance", "MA0048:File name must match type name", Justification = "Partial class is split into xaml/cs")]
internal sealed partial class WaveCastOutputItem : PropertyBaseControl
{
    /// <summary>
    /// The default is null, so the getter returns null until a view model is bound or set.
    /// </summary>
    public static readonly DependencyProperty WaveCastOutputViewModelProperty = DependencyProperty.Register(
        nameof(WaveCastOutputViewModel),
        typeof(WaveCastOutputRowViewModel),
        typeof(WaveCastOutputItem),
        new PropertyMetadata(null));

    public WaveCastOutputItem()
    {
        InitializeComponent();
    }

    public WaveCastOutputRowViewModel WaveCastOutputViewModel
    {
        // Reads through GetValue, so a value supplied by data binding is seen here.
        get => (WaveCastOutputRowViewModel)GetValue(WaveCastOutputViewModelProperty);
        set => SetValue(WaveCastOutputViewModelProperty, value);
    }
}
