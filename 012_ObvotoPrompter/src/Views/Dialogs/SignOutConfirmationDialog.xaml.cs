/*
 * Sign-out confirmation dialog that names the account and the platform. Each property setter
 * stores its value and rebuilds the localized message from both values. So they can be set in
 * either order, and the text is final once both are set.
 */
using Obvoto.BaseClasses.WinUI.Localization;
using Obvoto.BaseClasses.WinUI.Ui.Controls;

namespace Obvoto.Prompter.Views.Dialogs;

internal sealed partial class SignOutConfirmationDialog : ContentDialogEx
{
    private string displayName = string.Empty;
    private string platformName = string.Empty;

    public string DisplayName
    {
        get => this.displayName;
        set
        {
            this.displayName = value;
            this.UpdateMessage();
        }
    }

    public string PlatformName
    {
        get => this.platformName;
        set
        {
            this.platformName = value;
            this.UpdateMessage();
        }
    }

    public SignOutConfirmationDialog()
    {
        this.InitializeComponent();
    }

    private void UpdateMessage()
    {
        var messageTemplate = LocalizedString.Get("PrompterChannels_SignOut_Dialog_Message");
        // PlatformName fills placeholder 0 and DisplayName fills placeholder 1. A value not yet
        // set formats as an empty string.
        this.MessageText.Text = string.Format(messageTemplate, this.PlatformName, this.DisplayName);
    }
}
