/*
 * A WinUI user control that holds a ChatSettingsViewModel in a dependency property, so a parent's
 * XAML can bind a view model in and the control's markup can bind to it.
 */
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;

namespace Obvoto.Prompter.Views.Content.Chat;

public sealed partial class ChatSignInButtons : UserControl
{
    /// <summary>
    /// The default is null, so ViewModel returns null until a value is set or bound.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register("ViewModel", typeof(ChatSettingsViewModel), typeof(ChatSignInButtons), new PropertyMetadata(null));

    public ChatSettingsViewModel ViewModel
    {
        get => (ChatSettingsViewModel)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    /// <summary>
    /// InitializeComponent loads the control's XAML markup.
    /// </summary>
    public ChatSignInButtons() => InitializeComponent();
}
