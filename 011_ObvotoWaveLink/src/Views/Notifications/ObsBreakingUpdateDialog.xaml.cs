namespace Obvoto.WaveLink.Views.Notifications
{
    using Obvoto.BaseClasses.WinUI.Ui.Controls;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;

    public sealed partial class ObsBreakingUpdateDialog : ContentDialogEx
    {
        /// <summary>
        /// Nullable to match CheckBox.IsChecked, which is bool?, for the two-way binding. It starts
        /// false, so the box is unchecked until the user ticks it. Callers should treat null the
        /// same as not checked.
        /// </summary>
        public bool? DontUseObsChecked { get; set; } = false;

        public ObsBreakingUpdateDialog()
        {
            this.InitializeComponent();

            // Cap button widths: this dialog has very long title + body copy, so even with
            // DialogMaxWidth bumped, the default Stretch alignment shoves Yes/No/X to opposite
            // edges. MaxWidth pins each button to its current width and lets the StackPanel
            // left-align them with breathing room between.
            this.PrimaryButtonStyle   = CapWidth(this.PrimaryButtonStyle,   maxWidth: 200);
            // Each button gets its own cap, so the primary button may be wider than the secondary
            // one, and the secondary wider than close.
            this.SecondaryButtonStyle = CapWidth(this.SecondaryButtonStyle, maxWidth: 160);
            this.CloseButtonStyle     = CapWidth(this.CloseButtonStyle,     maxWidth: 100);
        }

        /// <summary>
        /// Wraps the existing style through BasedOn instead of replacing it, so the theme setters
        /// still apply. A null baseStyle falls back to the default Button style.
        /// </summary>
        private static Style CapWidth(Style? baseStyle, double maxWidth)
        {
            Style s = new Style(typeof(Button)) { BasedOn = baseStyle };
            s.Setters.Add(new Setter(FrameworkElement.MaxWidthProperty, maxWidth));
            return s;
        }
    }
}
