/*
 * Code-behind that loads the control's XAML and exposes a bindable Text string through a
 * dependency property.
 */
using System.CodeDom.Compiler;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Obvoto.WaveLink.Views.Resources;

sealed partial class AdminButton
{
    /// <summary>
    /// Defaults to an empty string, so Text reads as empty, not null, until set.
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text),
        typeof(string),
        typeof(AdminButton),
        new PropertyMetadata(string.Empty)
    );

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public AdminButton()
    {
        InitializeComponent();
    }
}
