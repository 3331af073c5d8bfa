/*
 * A WinUI user control that stores its view model in a dependency property, so bindings and change
 * notification work through it; the constructor builds the markup-defined content.
 */
using Obvoto.Prompter.ViewModels.Content.Script.VoiceSync;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Obvoto.Prompter.Views.Content.Script.VoiceSync
{
    public sealed partial class VoiceSyncView : UserControl
    {
        /// <summary>
        /// The default is null, so ViewModel reads null until a caller assigns it.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty = DependencyProperty.Register(
            nameof(ViewModel),
            typeof(VoiceSyncViewModel),
            typeof(VoiceSyncView),
            new PropertyMetadata(null));

        internal VoiceSyncViewModel ViewModel
        {
            get
            {
                return (VoiceSyncViewModel)GetValue(ViewModelProperty);
            }
            set
            {
                SetValue(ViewModelProperty, value);
            }
        }

        public VoiceSyncView()
        {
            // Named elements from the markup exist only after this call.
            InitializeComponent();
        }
    }
}
