/*
 * A WinUI user control that keeps a SpeechModelViewModel in a dependency property, so bindings can
 * supply and observe it, and loads its XAML layout when constructed.
 */
namespace Obvoto.Prompter.Views.Content.Script.VoiceSync
{
    /// <summary>
    /// VoiceSyncErrorControl.
    /// </summary>
    public sealed partial class VoiceSyncErrorControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// ViewModel Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                    "ViewModel",
                    typeof(global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.SpeechModelViewModel),
                    typeof(global::Obvoto.Prompter.Views.Content.Script.VoiceSync.VoiceSyncErrorControl),
                    new global::Microsoft.UI.Xaml.PropertyMetadata(default(global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.SpeechModelViewModel)));

        /// <summary>
        /// ViewModel Dependency Property
        /// </summary>
        public global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.SpeechModelViewModel ViewModel
        {
            get
            {
                // Reads through the dependency property system, so until a value is set this
                // returns the default given in the registered metadata.
                return (global::Obvoto.Prompter.ViewModels.Content.Script.VoiceSync.SpeechModelViewModel)this.GetValue(ViewModelProperty);
            }
            set
            {
                // No change callback is registered, so setting the value only stores it and
                // notifies bindings that target this property.
                this.SetValue(ViewModelProperty, value);
            }
        }

        /// <summary>
        /// VoiceSyncErrorControl
        /// </summary>
        public VoiceSyncErrorControl()
        {
            // Loads the markup for this partial class; named XAML elements are unavailable before
            // this call.
            this.InitializeComponent();
        }
    }
}
