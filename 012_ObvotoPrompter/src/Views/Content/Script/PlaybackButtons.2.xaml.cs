/*
 * A WinUI user control that holds a ScriptModeViewModel in a dependency property and decides
 * whether stop is enabled from whether playback is at the start and whether it is scrolling.
 */
namespace Obvoto.Prompter.Views.Content.Script
{
    public sealed partial class PlaybackButtons : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Stored in ViewModelProperty, whose metadata defaults to null, so the value is null until
        /// something assigns it.
        /// </summary>
        public global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel ViewModel
        {
            get
            {
                return (global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel) base.GetValue(ViewModelProperty);
            }
            set
            {
                base.SetValue(ViewModelProperty, value);
            }
        }

        // Dependency properties
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty ViewModelProperty = global::Microsoft.UI.Xaml.DependencyProperty.Register(
                "ViewModel", typeof(global::Obvoto.Prompter.ViewModels.Content.Script.ScriptModeViewModel), typeof(global::Obvoto.Prompter.Views.Content.Script.PlaybackButtons), new global::Microsoft.UI.Xaml.PropertyMetadata(null));

        public PlaybackButtons()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns false only when at the start and not scrolling; for example, atStart true with
        /// isScrolling false gives false, and any other combination gives true.
        /// </summary>
        private bool IsStopEnabled(bool atStart, bool isScrolling)
        {
            return !atStart | isScrolling;
        }
    }
}
