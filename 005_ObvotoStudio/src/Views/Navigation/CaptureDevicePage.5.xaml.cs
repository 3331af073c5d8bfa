/*
 * Declares the capture device page, with a bindable view model property and a constructor that
 * builds its markup-defined UI.
 */
using Windows.UI;
using Obvoto.Studio.ViewModels;
using Obvoto.Studio.ViewModels.Hud;
using Obvoto.Studio.ViewModels.Navigation;
using Obvoto.Studio.ViewModels.Settings;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Composition;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System.Numerics;

namespace Obvoto.Studio.Views.Navigation;

internal sealed partial class CaptureDevicePage : Page
{
    /// <summary>
    /// Registered statically so XAML bindings can target ViewModel; it stays null until assigned.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel),
        typeof(CaptureDevicePageViewModel),
        typeof(CaptureDevicePage),
        new PropertyMetadata(null));

    public CaptureDevicePage()
    {
        // Loads the page's XAML and wires named elements, so it must run before they are used.
        InitializeComponent();
    }
}
