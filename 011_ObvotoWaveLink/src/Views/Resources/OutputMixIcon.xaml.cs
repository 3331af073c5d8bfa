/*
 * A user control that exposes an output-mix view model as a dependency property, so XAML bindings
 * and styles can set it and the control's own markup can bind to it.
 */
using CommunityToolkit.Mvvm.Input;
using Obvoto.WaveLink.ViewModels.MixingTable;
using Obvoto.WaveLink.Views.Resources.Converters;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.UI;
using DataPackagePropertySet = Windows.ApplicationModel.DataTransfer.DataPackagePropertySet;

namespace Obvoto.WaveLink.Views.Resources;

public sealed partial class OutputMixIcon : UserControl
{
    /// <summary>
    /// Registered with a null default, so the control has no view model until one is assigned or
    /// bound.
    /// </summary>
    public static readonly DependencyProperty OutputMixViewModelProperty =
        DependencyProperty.Register(nameof(OutputMixViewModel), typeof(IMixingTableOutputMixViewModel), typeof(OutputMixIcon), new PropertyMetadata(null));

    public OutputMixIcon()
    {
        InitializeComponent();
    }

    public IMixingTableOutputMixViewModel OutputMixViewModel
    {
        // Returns null while the property is unset, because of the registered default.
        get => (IMixingTableOutputMixViewModel)GetValue(OutputMixViewModelProperty);
        set => SetValue(OutputMixViewModelProperty, value);
    }
}
