/*
 * A WinUI control that holds a chat broadcast view model in a bindable dependency property, null
 * until a parent assigns it.
 */
using Obvoto.Prompter.ViewModels.Content.Chat;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Chat.Status
{
    public sealed partial class ChatBroadcastStatusControl : UserControl
    {
        /// <summary>
        /// The dependency property lets XAML bindings set and observe the view model.
        /// </summary>
        public static readonly DependencyProperty ChatBroadcastViewModelProperty = DependencyProperty.Register(
            "ChatBroadcastViewModel",
            typeof(ChatBroadcastViewModel),
            typeof(ChatBroadcastStatusControl),
            new PropertyMetadata(null));

        /// <summary>
        /// Bindings may bypass this wrapper, so logic placed here could be skipped.
        /// </summary>
        public ChatBroadcastViewModel ChatBroadcastViewModel
        {
            get { return (ChatBroadcastViewModel)GetValue(ChatBroadcastViewModelProperty); }
            set { SetValue(ChatBroadcastViewModelProperty, value); }
        }

        public ChatBroadcastStatusControl()
        {
            // Loads the XAML markup before named elements are usable.
            InitializeComponent();
        }
    }
}
