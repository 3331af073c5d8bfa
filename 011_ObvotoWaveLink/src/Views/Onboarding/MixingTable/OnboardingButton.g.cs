#pragma warning disable CS0105
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.WaveLink.ViewModels;
using Obvoto.WaveLink.ViewModels.Onboarding;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using WinRT;
using global::Obvoto.WaveLink.Views.Resources;

namespace Obvoto.WaveLink.Views.Onboarding.MixingTable
{
    /// <summary>
    /// OnboardingButton.
    /// </summary>
    public sealed partial class OnboardingButton : global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton
    {
        /// <summary>
        /// OnboardingTutorials Dependency Property
        /// </summary>
        public static readonly global::Microsoft.UI.Xaml.DependencyProperty OnboardingTutorialsProperty =
            global::Microsoft.UI.Xaml.DependencyProperty.Register(
                nameof(OnboardingTutorials),
                typeof(global::Obvoto.WaveLink.ViewModels.Onboarding.MixingViewOnboardingViewModel),
                typeof(global::Obvoto.WaveLink.Views.Onboarding.MixingTable.OnboardingButton),
                null
            );

        /// <summary>
        /// Gets or sets the OnboardingTutorials property. This dependency property
        /// holds the view model whose tutorials are listed in the flyout.
        /// </summary>
        public global::Obvoto.WaveLink.ViewModels.Onboarding.MixingViewOnboardingViewModel OnboardingTutorials
        {
            get
            {
                return (global::Obvoto.WaveLink.ViewModels.Onboarding.MixingViewOnboardingViewModel)(global::Obvoto.WaveLink.ViewModels.Onboarding.MixingViewOnboardingViewModel)GetValue(OnboardingTutorialsProperty);
            }
            set
            {
                SetValue(OnboardingTutorialsProperty, value);
            }
        }

        public OnboardingButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Handles the Checked event and shows the flyout.
        /// </summary>
        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            var toggleButton = sender as ToggleButton;
            if (toggleButton == null) return;

            if (toggleButton.IsChecked.HasValue)
            {
                if (toggleButton.IsChecked.Value)
                {
                    CheckedIcon.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
                    UncheckedIcon.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;

                    // Ensure the flyout is attached to the button, then show it
                    if (toggleButton.XamlRoot != null && OnboardingFlyout.XamlRoot != toggleButton.XamlRoot)
                    {
                        OnboardingFlyout.XamlRoot = toggleButton.XamlRoot;
                    }

                    FlyoutBase.ShowAttachedFlyout(toggleButton);
                }
            }
        }

        /// <summary>
        /// Handles the Flyout Closed event and resets the button state.
        /// </summary>
        private void Flyout_Closed(object sender, object e)
        {
            IsChecked = false;
            CheckedIcon.Visibility = Microsoft.UI.Xaml.Visibility.Collapsed;
            UncheckedIcon.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        }

        private void PlayButton_Click(object? sender, RoutedEventArgs e)
        {
            if (sender is not Microsoft.UI.Xaml.Controls.Button button) return;
            if (button.CommandParameter is not Obvoto.WaveLink.ViewModels.Onboarding.ITutorial tutorial) return;

            CommunityToolkit.Mvvm.Messaging.IMessengerExtensions.Send(
                CommunityToolkit.Mvvm.Messaging.WeakReferenceMessenger.Default,
                tutorial
            );
        }

        private async void OnboardingToggleButton_Loaded(object sender, RoutedEventArgs e)
        {
            if (OnboardingTutorials is null) return;

            await Task.Delay(TimeSpan.FromMilliseconds(500));

            if (OnboardingTutorials.IsOpen)
            {
                IsChecked = OnboardingTutorials.IsOpen;
                OnboardingTutorials.IsOpen = false;
                OnboardingTutorials.WasShown = true;
            }
        }

        internal static string GetStartTutorialButtonText(bool isCompleted)
        {
            return LocalizedString.Get(isCompleted ? "Onboarding_Mixer_RestartTutorial" : "Onboarding_Mixer_StartTutorial");
        }

        internal static Microsoft.UI.Xaml.Visibility GetTutorialNumberVisibility(int tutorialNumber)
        {
            if (tutorialNumber <= 0)
            {
                return Microsoft.UI.Xaml.Visibility.Collapsed;
            }
            return Microsoft.UI.Xaml.Visibility.Visible;
        }
    }
}
