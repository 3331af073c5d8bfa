namespace Obvoto.Prompter.Views.Content.Chat
{
    internal sealed partial class ChatControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        public Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel)this.GetValue(ViewModelProperty);
            }

            set
            {
                this.SetValue(ViewModelProperty, value);
            }
        }

        public ChatControl()
        {
            this.InitializeComponent();
        }

        private global::Microsoft.UI.Xaml.Visibility IsAnyConnectedInverted(global::System.Collections.ICollection provider, global::System.Collections.ICollection provider2, global::System.Collections.ICollection provider3)
        {
            if (IsAnyConnected(provider, provider2, provider3) != global::Microsoft.UI.Xaml.Visibility.Visible)
            {
                return global::Microsoft.UI.Xaml.Visibility.Visible;
            }
            return global::Microsoft.UI.Xaml.Visibility.Collapsed;
        }

        private global::Microsoft.UI.Xaml.Visibility IsAnyConnected(global::System.Collections.ICollection provider, global::System.Collections.ICollection provider2, global::System.Collections.ICollection provider3)
        {
            if (provider.Count + provider2.Count + provider3.Count <= 0)
            {
                return global::Microsoft.UI.Xaml.Visibility.Collapsed;
            }
            return global::Microsoft.UI.Xaml.Visibility.Visible;
        }

        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                    nameof(ViewModel),
                    typeof(global::Obvoto.Prompter.ViewModels.Content.Chat.ChatSettingsViewModel),
                    typeof(global::Obvoto.Prompter.Views.Content.Chat.ChatControl),
                    new global::Microsoft.UI.Xaml.PropertyMetadata(null));
    }
}
