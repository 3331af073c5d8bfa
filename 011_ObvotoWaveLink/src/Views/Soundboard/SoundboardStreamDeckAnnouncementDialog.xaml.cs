/*
 * Fills a title-less content dialog that tells the user about Stream Deck for the soundboard, with
 * a sound demo and text that depends on whether Stream Deck is installed. Initialize stores the
 * view model and sets all texts. Call it before the dialog is used, because the Stream Deck button
 * relies on that stored view model.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;
using Obvoto.WaveLink.ViewModels.Soundboard;
using Microsoft.UI.Xaml;
using AutomationProperties = Microsoft.UI.Xaml.Automation.AutomationProperties;

namespace Obvoto.WaveLink.Views.Soundboard;

internal sealed partial class SoundboardStreamDeckAnnouncementDialog : ContentDialogEx
{
    private SoundboardStreamDeckAnnouncementViewModel? _viewModel;

    public SoundboardStreamDeckAnnouncementDialog()
    {
        InitializeComponent();
    }

    public void Initialize(SoundboardStreamDeckAnnouncementViewModel viewModel)
    {
        _viewModel = viewModel;
        Demo.SetSounds(viewModel.Sounds);

        var installed = viewModel.IsStreamDeckInstalled;

        // Each text comes from a pair of localization keys: the plain keys when Stream Deck is
        // installed, and the "Get" keys when it is not.
        var heading = LocalizedString.Get(installed
            ? "Soundboard_StreamDeckNews_Heading"
            : "Soundboard_StreamDeckNews_GetHeading");
        HeadingText.Text = heading;
        // The heading also becomes the dialog's accessible name, since the dialog has no title.
        AutomationProperties.SetName(this, heading);

        BodyText.Text = LocalizedString.Get(installed
            ? "Soundboard_StreamDeckNews_Body"
            : "Soundboard_StreamDeckNews_GetBody");

        StreamDeckButton.Content = LocalizedString.Get(installed
            ? "Soundboard_StreamDeckNews_OpenStreamDeck"
            : "Soundboard_StreamDeckNews_GetStreamDeck");
    }

    protected override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        // NOTE: This dialog has no title, so the default close button would float empty in the corner.
        if (GetTemplateChild("TitleCloseButton") is UIElement titleCloseButton)
        {
            titleCloseButton.Visibility = Visibility.Collapsed;
        }

        if (GetTemplateChild("Content") is FrameworkElement contentPresenter)
        {
            // With a zero margin, the content presenter fills the dialog edge to edge.
            contentPresenter.Margin = new Thickness(0);
        }
    }

    private void OnGotItClick(object sender, RoutedEventArgs e) => Hide();

    private void OnStreamDeckClick(object sender, RoutedEventArgs e)
    {
        // If Initialize was never called, this click only hides the dialog.
        _viewModel?.OpenStreamDeckCommand.Execute(null);
        Hide();
    }
}
