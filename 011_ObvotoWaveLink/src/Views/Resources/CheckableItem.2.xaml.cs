/*
 * Code-behind for a XAML-defined item that adds a bindable Text string, stored as a dependency
 * property so markup can bind or style it. The constructor loads the markup through
 * InitializeComponent.
 */
using Obvoto.WaveLink.AppLogic.Services;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.WaveLink.Views.Resources;

internal sealed partial class CheckableItem : CheckableGrid
{
    public CheckableItem()
    {
        InitializeComponent();
    }

    public string Text
    {
        get { return (string)GetValue(TextProperty); }
        set { SetValue(TextProperty, value); }
    }

    /// <summary>
    /// The default is null, so an unset Text reads as null rather than an empty string.
    /// </summary>
    public static readonly DependencyProperty TextProperty =
        DependencyProperty.Register("Text", typeof(string), typeof(CheckableItem), new PropertyMetadata(null));

}
