/*
 * Shows a loading control that applies the "Compact" or "Normal" visual state from IsCompact when
 * loaded, subscribes to the view model's property changes, and then awaits the view model's
 * initialization. When HasLoadingImage changes to true, it unsubscribes and starts the rotation
 * storyboard. Unloading also removes the subscription.
 */
using Microsoft.Extensions.DependencyInjection;

namespace Obvoto.WaveLink.Views
{
#nullable enable
    internal sealed partial class LoadingContent : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        /// <summary>
        /// Read only in OnLoaded, so changes made after the control loads do not switch the visual
        /// state.
        /// </summary>
        public bool IsCompact { get; set; }

        public LoadingContent()
        {
            InitializeComponent();
            Loaded += OnLoaded;
            Unloaded += OnUnloaded;
        }

        private async void OnLoaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            global::Microsoft.UI.Xaml.VisualStateManager.GoToState(this, IsCompact ? "Compact" : "Normal", false);
            // Subscribing before awaiting InitializeAsync ensures that a HasLoadingImage change
            // raised during initialization is handled.
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
            await ViewModel.InitializeAsync();
        }

        private void OnUnloaded(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }

        private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModels.LoadingViewModel.HasLoadingImage) &&
                ViewModel.HasLoadingImage)
            {
                // Unsubscribing first means later notifications cannot restart the storyboard
                // until the control loads again.
                ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
                RotateImageStoryboard.Begin();
            }
        }
        internal global::Obvoto.WaveLink.ViewModels.LoadingViewModel ViewModel { get; } =
            App.Current.Services.GetRequiredService<ViewModels.LoadingViewModel>();
    }
#nullable restore
}
