namespace Obvoto.WaveLink.Views.Navigation
{
    using Obvoto.WaveLink.ViewModels.WaveCast;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Navigation;

    /// <summary>
    ///     This page shows a remote device's WaveCast mixer configuration and allows the user to disconnect the remote device
    ///     from our WaveLink app.
    /// </summary>
    internal sealed partial class NavigationPageWaveCastRemoteMixer : Page
    {
        public RemoteMixerViewModel RemoteMixerViewModel { get; set; }

        public NavigationPageWaveCastRemoteMixer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///     Takes the <see cref="RemoteMixerViewModel" /> passed as navigation parameter and assigns it to
        ///     <see cref="RemoteMixerViewModel" />.
        /// </summary>
        /// <param name="e">
        ///     The navigation data; its <see cref="NavigationEventArgs.Parameter" /> must be a
        ///     <see cref="RemoteMixerViewModel" />.
        /// </param>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            // Throws InvalidCastException if the parameter is a different type; a null parameter
            // yields a null view model.
            this.RemoteMixerViewModel = (RemoteMixerViewModel)e.Parameter;
            base.OnNavigatedTo(e);
        }

        /// <summary>
        ///     Calls the base implementation first, then clears <see cref="RemoteMixerViewModel" />.
        /// </summary>
        /// <param name="e">The navigation data</param>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Dropping the reference after the base call lets the view model be released once the
            // page is left.
            this.RemoteMixerViewModel = null;
        }

        /// <summary>
        ///     Refreshes the compiled bindings once the page has been loaded.
        /// </summary>
        /// <param name="sender">unused</param>
        /// <param name="e">unused</param>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // x:Bind bindings are evaluated when the page initializes, before OnNavigatedTo has
            // set the view model, so they would stay bound to null without this refresh.
            this.Bindings.Update();
        }

        /// <summary>
        /// Used by the mixing table binding so the table is hidden while IsLoading is true and
        /// shown once loading ends.
        /// </summary>
        internal static Visibility InvertBoolToVisibility(bool value)
        {
            return value ? Visibility.Collapsed : Visibility.Visible;
        }
    }
}
