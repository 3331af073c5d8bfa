using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Chat;

/// <summary>
/// In-card sign-in surface. Hosts the shared <see cref="ChatSignInButtons"/> directly and passes
/// its <see cref="ViewModel"/> on to them.
/// </summary>
public sealed partial class ChatLoginControl : UserControl
{
    /// <summary>
    /// Dependency property so the OneWay x:Bind in XAML passes each new view model to the sign-in
    /// buttons; null until the host assigns one.
    /// </summary>
    public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
        nameof(ViewModel), typeof(ChatSettingsViewModel), typeof(ChatLoginControl), new PropertyMetadata(null));

    internal ChatSettingsViewModel? ViewModel
    {
        get => (ChatSettingsViewModel?)GetValue(ViewModelProperty);
        set => SetValue(ViewModelProperty, value);
    }

    public ChatLoginControl()
    {
        InitializeComponent();
    }
}
