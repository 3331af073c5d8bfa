namespace Obvoto.WaveLink.Views.Onboarding.MixingTable
{
    public sealed partial class OnboardingContentPage : global::Microsoft.UI.Xaml.Controls.Page
    {
        public global::Obvoto.WaveLink.ViewModels.Onboarding.TutorialContentViewModel? TutorialContent
        {
            get;
            set;
        }

        public OnboardingContentPage()
        {
            this.InitializeComponent();
        }

        protected override void OnNavigatedTo(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            if (e.Parameter is global::Obvoto.WaveLink.ViewModels.Onboarding.TutorialContentViewModel tutorialvm)
            {
                TutorialContent = tutorialvm;
                TutorialContent.HasBeenVisited = true;
            }
            base.OnNavigatedTo(e);
        }

        protected override void OnNavigatedFrom(global::Microsoft.UI.Xaml.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            TutorialContent = null;
        }

        protected override void OnNavigatingFrom(global::Microsoft.UI.Xaml.Navigation.NavigatingCancelEventArgs e)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Helpers.MediaPlayerHelper.CleanupMediaPlayerElements(this);
        }

        private void OnLoaded(object? sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            global::Obvoto.BaseClasses.WinUI.Ui.Helpers.MediaPlayerHelper.ConfigureMediaPlayerElements(this, true);
        }
    }
}
